/*
 * Response of the service's List call; extends ServiceResponse with a list of ResourceStringResult
 * entries.
 */
namespace Dordenor.ResourceStrings.Contracts
{
    using System.Collections.Generic;
    using Dordenor.Common;

    public class GetListStringResult : ServiceResponse
    {
        #region Properties
        
        public List<ResourceStringResult> Strings { get; set; }

        #endregion
    }
}
