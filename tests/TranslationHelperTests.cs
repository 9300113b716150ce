/*
 * Tests Translate on a TranslationDictionary. The result depends on the static
 * EnableMassagesTranslation flag and the thread's UI culture. Both are saved before the test and
 * restored in finally, so other tests see their first values even if an assertion fails.
 */
namespace Dordenor.ResourceStrings.Tests
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Threading;

    using Dordenor.ResourceStrings.Contracts;
    using Xunit;

    /// <summary>
    /// Every test that switches the process-wide EnableMassagesTranslation stays in this class.
    /// </summary>
    public class TranslationHelperTests
    {
        #region Public methods

        [Fact]
        public void TranslateFindsTheTwoLetterLanguageOnlyWhenEnabled()
        {
            var translation = TranslationDictionary.FromDictionary(new Dictionary<string, Dictionary<string, string>>
            {
                ["de"] = new Dictionary<string, string> { ["Name"] = "Tisch" },
            });
            var culture = Thread.CurrentThread.CurrentUICulture;
            var enabled = TranslationHelper.EnableMassagesTranslation;
            try
            {
                // "de-DE" must match the dictionary's two-letter "de" key.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
                TranslationHelper.EnableMassagesTranslation = true;
                Assert.Equal("Tisch", translation.Translate("Name", "Table"));
                // "Title" has no entry in "de", so the passed value comes back.
                Assert.Equal("Desk", translation.Translate("Title", "Desk"));

                TranslationHelper.EnableMassagesTranslation = false;
                // With the flag off, the stored "de" text is ignored even though it is present.
                Assert.Equal("Table", translation.Translate("Name", "Table"));
            }
            finally
            {
                TranslationHelper.EnableMassagesTranslation = enabled;
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        #endregion
    }
}
