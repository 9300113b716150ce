namespace Dordenor.ResourceStrings.Contracts
{
    using System.Collections.Generic;

    /// <summary>
    /// Словарь со структурой
    /// Язык -> Наименование свойства -> Значение свойства на указанном языке
    /// </summary>
    public class TranslationDictionary : Dictionary<string, Dictionary<string, string>>
    {
        public static TranslationDictionary FromDictionary(Dictionary<string, Dictionary<string, string>> source)
        {
            var dict = new TranslationDictionary();
            foreach (var entry in source)
            {
                // Shares each inner dictionary with the source rather than copying it; a duplicate
                // key cannot occur since the source is itself a dictionary, and a null source
                // throws.
                dict.Add(entry.Key, entry.Value);
            }

            return dict;
        }
    }
}
