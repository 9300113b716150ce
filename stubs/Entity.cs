// Stand-in for the Dordenor.Common library, which no registry serves.
namespace Dordenor.Common.Data.Contracts.Storage
{
    public abstract class Entity
    {
        #region Properties
        public int Id { get; set; }
        #endregion
    }
}
