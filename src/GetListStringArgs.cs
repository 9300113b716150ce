/*
 * Carries two string lists, languages and group codenames, as input to the service's List call.
 */
using System.Collections.Generic;

namespace Dordenor.ResourceStrings.Contracts
{
    public class GetListStringArgs
    {
        #region Properties
        public List<string> Languages { get; set; }
        public List<string> GroupCodenames { get; set; } 
        #endregion
    }
}
