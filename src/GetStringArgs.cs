/*
 * Input to the service's Get call: a key, a language, a default-language fallback flag and a
 * default value.
 */
namespace Dordenor.ResourceStrings.Contracts
{
    public class GetStringArgs
    {
        #region Properties
        public string Key { get; set; }
        public string Language { get; set; }
        public bool FallbackToDefaultLanguage { get; set; }
        public string DefaultValue { get; set; }
        #endregion
    }
}
