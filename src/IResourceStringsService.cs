/*
 * Contract for the resource string service: Put takes PutStringArgs, Get returns one string, and
 * List returns a list.
 */
namespace Dordenor.ResourceStrings.Contracts
{
    using Dordenor.Common.Contracts;
    
    public interface IResourceStringsService
    {
        ServiceResultBase Put (PutStringArgs args);

        GetStringResult Get(GetStringArgs args);

        GetListStringResult List(GetListStringArgs args);
    }
}
