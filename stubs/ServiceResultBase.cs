// Stand-in for the Dordenor.Common library, which no registry serves.
namespace Dordenor.Common.Contracts
{
    public class ServiceResultBase
    {
        #region Properties

        /// <summary>
        /// True unless the call was refused.
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// Why the call was refused.
        /// </summary>
        public string Message { get; set; }

        #endregion
    }
}
