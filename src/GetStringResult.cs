/*
 * Output of the service's Get call; extends ServiceResultBase with the key, the language and the
 * string value.
 */
namespace Dordenor.ResourceStrings.Contracts
{
    using Dordenor.Common.Contracts;
    
    public class GetStringResult : ServiceResultBase
    {
        #region Properties
        public string Key { get; set; }
        public string Language { get; set; }
        public string Value { get; set; }
        #endregion
    }
}
