// Stand-in for the Dordenor.Common library, which no registry serves.
namespace Dordenor.Common
{
    using Dordenor.Common.Contracts;

    /// <summary>
    /// The same status as ServiceResultBase under its other name.
    /// </summary>
    public class ServiceResponse : ServiceResultBase
    {
    }
}
