/*
 * Test entity whose type name, "Product", keys its translations.
 */
namespace Dordenor.ResourceStrings.Tests
{
    using Dordenor.Common.Data.Contracts.Storage;

    public class Product : Entity
    {
        #region Properties
        public string Name { get; set; }
        #endregion
    }
}
