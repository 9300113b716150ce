/*
 * Tests ResourceStringsService through small helpers that build the argument objects. xUnit
 * creates a new instance for each test, so every test starts from the same three seeded strings.
 */
namespace Dordenor.ResourceStrings.Tests
{
    using System.Collections.Generic;
    using System.Linq;

    using Dordenor.ResourceStrings;
    using Dordenor.ResourceStrings.Contracts;
    using Xunit;

    public class ResourceStringsServiceTests
    {
        #region Fields

        private readonly ResourceStringsService service = new ResourceStringsService("en");

        #endregion

        public ResourceStringsServiceTests()
        {
            // The seed data is two "Hello" strings in "en" and "de" and one "Save" string in "en".
            // The default language is "en".
            this.Put("Hello", "en", "Hello", "common");
            this.Put("Hello", "de", "Hallo", "common");
            this.Put("Save", "en", "Save", "buttons");
        }

        #region Public methods

        [Fact]
        public void PutThenGetReturnsTheStringOfThatKeyAndLanguage()
        {
            // Putting the same Key and Language replaces the whole entry, group included. So "de"
            // lists only "greetings", not "common".
            this.Put("Hello", "de", "Guten Tag", "greetings");

            Assert.Equal("Guten Tag", this.Get("Hello", "de", false, null).Value);
            Assert.Equal("Hello", this.Get("Hello", "en", false, null).Value);
            Assert.Equal(new[] { "greetings" }, this.List(new List<string> { "de" }, null).Select(s => s.GroupCodename));
        }

        [Fact]
        public void GetFallsBackToTheDefaultLanguageOnlyWhenAskedThenToDefaultValue()
        {
            var fallback = this.Get("Save", "de", true, "none");
            // The fallback reports the language it found, "en", not the "de" that was asked for.
            Assert.Equal(("Save", "Save", "en"), (fallback.Key, fallback.Value, fallback.Language));

            Assert.Equal("none", this.Get("Save", "de", false, "none").Value);
            // Neither "de" nor "en" has Cancel, so even with the fallback the DefaultValue is
            // returned.
            var missing = this.Get("Cancel", "de", true, "none");
            Assert.Equal(("Cancel", "none"), (missing.Key, missing.Value));
        }

        [Fact]
        public void PutWithAnEmptyKeyIsRefusedAndStoresNothing()
        {
            var result = this.service.Put(new PutStringArgs { Key = "", Language = "fr", Value = "Salut" });

            Assert.False(result.Success);
            Assert.False(string.IsNullOrEmpty(result.Message));
            // Nothing was ever stored in "fr", so an empty list shows that the refused Put stored
            // nothing.
            Assert.Empty(this.List(new List<string> { "fr" }, null));
        }

        [Fact]
        public void ListFiltersByLanguageAndByGroup()
        {
            Assert.Equal(new[] { "Hallo" }, this.List(new List<string> { "de" }, null).Select(s => s.ResourceString));
            // The empty Languages list does not filter, so only the group filter counts.
            Assert.Equal(new[] { "Save" }, this.List(new List<string>(), new List<string> { "buttons" }).Select(s => s.Key));
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Seeding asserts Success, so a refused seed fails the test that uses it.
        /// </summary>
        private void Put(string key, string language, string value, string group)
        {
            Assert.True(this.service.Put(new PutStringArgs { Key = key, Language = language, Value = value, GroupCodename = group }).Success);
        }

        private GetStringResult Get(string key, string language, bool fallback, string defaultValue)
        {
            return this.service.Get(new GetStringArgs { Key = key, Language = language, FallbackToDefaultLanguage = fallback, DefaultValue = defaultValue });
        }

        private List<ResourceStringResult> List(List<string> languages, List<string> groups)
        {
            return this.service.List(new GetListStringArgs { Languages = languages, GroupCodenames = groups }).Strings;
        }

        #endregion
    }
}
