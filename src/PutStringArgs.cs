/*
 * Input to the service's Put call: a key, a language, the value text and a group codename.
 */
namespace Dordenor.ResourceStrings.Contracts
{
    public class PutStringArgs
    {
        #region Properties
        public string Key { get; set; }
        public string Language { get; set; }
        public string Value { get; set; }
        public string GroupCodename { get; set; }
        #endregion
    }
}
