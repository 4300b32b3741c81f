/*
 * Adds lookups by name over the flag and info lists inherited by a dashboard response.
 */
using System.Linq;

using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace Pelraro.Jalmenia.Mobile.Models.Dashboard
{
    public class DashboardResponse : DashboardGetDashboardResponse
    {
        public bool GetFlag(string flagName)
        {
            // A null list or unknown name gives false; duplicate names make SingleOrDefault throw.
            return Flags?.SingleOrDefault(f => f.FlagName.Equals(flagName))?.Value ?? false;
        }

        public string? GetInfo(string itemName)
        {
            return AdditionalInfo?.SingleOrDefault(i => i.ItemName.Equals(itemName))?.Value;
        }
    }
}
