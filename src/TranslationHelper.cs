/*
 * Extension method that picks a field's translated value for the current thread's UI language. It
 * falls back to the given original value when no match exists, and a global static switch turns it
 * on or off.
 */
namespace Dordenor.ResourceStrings.Contracts
{
    using System.Threading;

    public static class TranslationHelper
    {
        #region Properties

        /// <summary>
        /// Process-wide flag shared by all threads; while it is false, Translate always returns
        /// originalValue.
        /// </summary>
        public static bool EnableMassagesTranslation { get; set; }

        #endregion

        #region Public methods

        public static string Translate(this TranslationDictionary translation, string sourceFieldName, string originalValue)
        {
            var currentUiCulture = Thread.CurrentThread.CurrentUICulture;
            // The lookup key is the culture's two-letter ISO code, so a de-DE culture looks up the
            // key de.
            if (EnableMassagesTranslation && currentUiCulture != null && translation != null && translation.ContainsKey(currentUiCulture.TwoLetterISOLanguageName))
            {
                if (translation[currentUiCulture.TwoLetterISOLanguageName].ContainsKey(sourceFieldName))
                {
                    return translation[currentUiCulture.TwoLetterISOLanguageName][sourceFieldName];
                }

                return originalValue;
            }
            else
            {
                return originalValue;
            }
        }

        #endregion
    }
}
