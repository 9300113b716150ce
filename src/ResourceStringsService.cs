namespace Dordenor.ResourceStrings
{
    using System.Collections.Generic;
    using System.Linq;

    using Dordenor.Common.Contracts;
    using Dordenor.ResourceStrings.Contracts;

    /// <summary>
    /// Keeps resource strings in memory for its own lifetime, one per Key and Language.
    /// </summary>
    public class ResourceStringsService : IResourceStringsService
    {
        #region Fields

        private readonly string defaultLanguage;

        private readonly Dictionary<(string Key, string Language), ResourceStringResult> strings =
            new Dictionary<(string Key, string Language), ResourceStringResult>();

        #endregion

        public ResourceStringsService(string defaultLanguage)
        {
            this.defaultLanguage = defaultLanguage;
        }

        #region Public methods

        /// <summary>
        /// Stores Value under Key, Language and GroupCodename, replacing any string of the same
        /// Key and Language; refuses a call with an empty Key or Language.
        /// </summary>
        public ServiceResultBase Put(PutStringArgs args)
        {
            if (string.IsNullOrEmpty(args.Key) || string.IsNullOrEmpty(args.Language))
            {
                return new ServiceResultBase { Success = false, Message = "Key and Language are required." };
            }

            this.strings[(args.Key, args.Language)] = new ResourceStringResult
            {
                GroupCodename = args.GroupCodename,
                Language = args.Language,
                Key = args.Key,
                ResourceString = args.Value,
            };
            return new ServiceResultBase { Success = true };
        }

        public GetStringResult Get(GetStringArgs args)
        {
            var result = new GetStringResult { Success = true, Key = args.Key, Language = args.Language, Value = args.DefaultValue };
            if (this.strings.TryGetValue((args.Key, args.Language), out var found)
                || (args.FallbackToDefaultLanguage && this.strings.TryGetValue((args.Key, this.defaultLanguage), out found)))
            {
                result.Language = found.Language;
                result.Value = found.ResourceString;
            }

            return result;
        }

        /// <summary>
        /// Lists the strings whose Language and GroupCodename are among those asked; a null or
        /// empty list does not filter.
        /// </summary>
        public GetListStringResult List(GetListStringArgs args)
        {
            var strings = this.strings.Values
                .Where(s => args.Languages == null || args.Languages.Count == 0 || args.Languages.Contains(s.Language))
                .Where(s => args.GroupCodenames == null || args.GroupCodenames.Count == 0 || args.GroupCodenames.Contains(s.GroupCodename))
                .ToList();
            return new GetListStringResult { Success = true, Strings = strings };
        }

        #endregion
    }
}
