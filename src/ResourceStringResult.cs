/*
 * One entry of GetListStringResult.Strings, pairing a group codename, language and key with the
 * string text.
 */
namespace Dordenor.ResourceStrings.Contracts
{
    public class ResourceStringResult
    {
        #region Properties
        public string GroupCodename { get; set; }
        public string Language { get; set; }
        public string Key { get; set; }
        public string ResourceString { get; set; } 
        #endregion
    }
}
