/*
 * Tests TranslationService's string, expression and bulk overloads against a single table entity
 * with Id 1. xUnit creates a new instance for each test, so every test starts with an empty
 * service whose default language is "en".
 */
namespace Dordenor.ResourceStrings.Tests
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Threading;

    using Dordenor.ResourceStrings;
    using Xunit;

    public class TranslationServiceTests
    {
        #region Fields

        private readonly TranslationService service = new TranslationService("en");

        private readonly Product table = new Product { Id = 1, Name = "Table" };

        #endregion

        #region Public methods

        [Fact]
        public void SetAndGetByFieldNameWithDefaultValueWhenNothingIsStored()
        {
            this.service.Set(this.table, "Name", "de", "Tisch");

            Assert.Equal("Tisch", this.service.Get(this.table, "Name", "de"));
            // "Product" must match typeof(Product).Name, which is the key the generic Set stored
            // under.
            Assert.Equal("Tisch", this.service.Get("Product", 1, "Name", "de"));
            Assert.Equal("none", this.service.Get(this.table, "Name", "fr", "none"));
        }

        [Fact]
        public void ExpressionSetReturnsTheOldValueAndGetByIdFindsIt()
        {
            Assert.Null(this.service.Set(this.table, p => p.Name, "de", "Tisch"));
            // The expression Set by id returns the previous text, Tisch, while storing
            // Schreibtisch.
            Assert.Equal("Tisch", this.service.Set<Product>(1, p => p.Name, "de", "Schreibtisch"));

            Assert.Equal("Schreibtisch", this.service.Get<Product>(1, p => p.Name, "de"));
            // The by-id Get has no entity to fall back to, so a miss is null.
            Assert.Null(this.service.Get<Product>(1, p => p.Name, "fr"));
        }

        [Fact]
        public void ExpressionGetWithNoLanguageUsesTheUiCultureThenTheEntityValue()
        {
            this.service.Set(this.table, p => p.Name, "de", "Tisch");
            var culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-AT");
                // "de-AT" becomes "de", which finds Tisch.
                Assert.Equal("Tisch", this.service.Get(this.table, p => p.Name));

                Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr-FR");
                // "fr" has no text, so the entity's own Name, Table, is returned.
                Assert.Equal("Table", this.service.Get(this.table, p => p.Name));
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        [Fact]
        public void GetAllLeavesOutTheDefaultLanguageUnlessAskedAndIdsWithoutTranslations()
        {
            this.service.Set(this.table, p => p.Name, "en", "Table");
            this.service.Set(this.table, p => p.Name, "de", "Tisch");

            var all = this.service.GetAll<Product>(new List<int> { 1, 2 });
            // Id 2 has no translations and is absent from the result.
            Assert.Equal(new[] { 1 }, all.Keys);
            Assert.Equal(new[] { "de" }, all[1].Keys);
            Assert.Equal("Tisch", all[1]["de"]["Name"]);

            var withDefault = this.service.GetAll<Product>(new List<int> { 1, 2 }, true);
            // With includeDefault set, "en" is kept alongside "de".
            Assert.Equal(new[] { "en", "de" }, withDefault[1].Keys);
        }

        #endregion
    }
}
