/*
 * Shows both in-memory services in use, printing each result to the console.
 * ResourceStringsService stores strings by Key and Language, falls back to the default language
 * when asked, and lists by language or group. TranslationService stores per-entity field texts,
 * each set returning the text it replaced. The results of GetAll are then passed to Translate,
 * after the static flag and the thread's UI culture have been set.
 */
namespace Dordenor.ResourceStrings.Example
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Threading;

    using Dordenor.Common.Data.Contracts.Storage;
    using Dordenor.ResourceStrings;
    using Dordenor.ResourceStrings.Contracts;

    /// <summary>
    /// Entity whose type name, "Product", is the first half of its translation key.
    /// </summary>
    public class Product : Entity
    {
        #region Properties
        public string Name { get; set; }
        #endregion
    }

    public static class Program
    {
        #region Public methods

        public static void Main()
        {
            var strings = new ResourceStringsService("en");
            strings.Put(new PutStringArgs { Key = "Hello", Language = "en", Value = "Hello", GroupCodename = "common" });
            strings.Put(new PutStringArgs { Key = "Hello", Language = "de", Value = "Hallo", GroupCodename = "common" });
            strings.Put(new PutStringArgs { Key = "Save", Language = "en", Value = "Save", GroupCodename = "buttons" });
            // The refused Put stores nothing, so the later lists never show "Leer".
            Console.WriteLine("Put with an empty Key: " + strings.Put(new PutStringArgs { Key = "", Language = "de", Value = "Leer" }).Message);

            Print(strings.Get(new GetStringArgs { Key = "Hello", Language = "de" }));
            // There is no "de" string for Save, so the fallback finds the "en" one and prints
            // Language en and Value Save.
            Print(strings.Get(new GetStringArgs { Key = "Save", Language = "de", FallbackToDefaultLanguage = true }));
            // There is no fallback here, so the line prints the asked language "de" with the
            // DefaultValue "(missing)".
            Print(strings.Get(new GetStringArgs { Key = "Cancel", Language = "de", DefaultValue = "(missing)" }));
            Print("List of de", strings.List(new GetListStringArgs { Languages = new List<string> { "de" } }));
            // Only the "buttons" group passes the filter, and the Languages list is null, so the
            // "en" Save string is printed.
            Print("List of buttons", strings.List(new GetListStringArgs { GroupCodenames = new List<string> { "buttons" } }));

            var translations = new TranslationService("en");
            var table = new Product { Id = 1, Name = "Table" };
            var chair = new Product { Id = 2, Name = "Chair" };
            translations.Set(table, "Name", "de", "Tisch");
            translations.Set(chair, "Name", "fr", "Chaise");
            // Prints Tisch, the value stored by the first Set for the table in "de".
            Console.WriteLine("Set returns the old value: " + translations.Set(table, p => p.Name, "de", "Schreibtisch"));
            // Sets the text by id alone; the chair object itself is not needed.
            translations.Set<Product>(2, p => p.Name, "de", "Stuhl");
            Console.WriteLine("Get by field name: " + translations.Get(table, "Name", "de"));
            Console.WriteLine("Get by expression: " + translations.Get(chair, p => p.Name, "fr"));
            Console.WriteLine("Get by id: " + translations.Get<Product>(2, p => p.Name, "de"));

            // Neither product has "en" text, so excluding the default language drops nothing. The
            // table has "de" and the chair has "fr" and "de".
            var all = translations.GetAll<Product>(new List<int> { 1, 2 });
            foreach (var entry in all)
            {
                foreach (var language in entry.Value)
                {
                    // Every stored language here holds a "Name" field, so the indexer finds one
                    // each time.
                    Console.WriteLine($"GetAll: {entry.Key} {language.Key} Name = {language.Value["Name"]}");
                }
            }

            // Translate reads this static flag and the UI culture, so both are set before the
            // call. With "de-DE", the chair's "de" entry, Stuhl, is the expected output.
            TranslationHelper.EnableMassagesTranslation = true;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
            Console.WriteLine($"Translate {chair.Name}: {all[chair.Id].Translate("Name", chair.Name)}");
        }

        #endregion

        #region Private methods

        private static void Print(GetStringResult result)
        {
            Console.WriteLine($"Get {result.Key}: {result.Language} {result.Value}");
        }

        /// <summary>
        /// Prints one line per string, in the order that List returns them.
        /// </summary>
        private static void Print(string title, GetListStringResult result)
        {
            foreach (var s in result.Strings)
            {
                Console.WriteLine($"{title}: {s.GroupCodename} {s.Language} {s.Key} = {s.ResourceString}");
            }
        }

        #endregion
    }
}
