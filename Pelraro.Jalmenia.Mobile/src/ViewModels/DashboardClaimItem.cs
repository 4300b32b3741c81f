/*
 * Wraps a dashboard claim for the home page carousel and builds the label and value rows its card
 * shows each time VisibleFields is read.
 */
using Pelraro.Common.Mobile.Helpers;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.SecureProxy.Api.Models;

namespace Pelraro.Jalmenia.Mobile.ViewModels;

/// <summary>
/// A claim of the home page's carousel with the fields its card lists.
/// </summary>
public class DashboardClaimItem : DashboardClaim
{
    /// <summary>
    /// Copies the claim and the weekly compensation rate, the two values VisibleFields reads.
    /// </summary>
    public DashboardClaimItem(DashboardClaim dashboardClaim)
    {
        Claim = dashboardClaim.Claim;
        WeeklyCompensationRate = dashboardClaim.WeeklyCompensationRate;
    }

    /// <summary>
    /// Returns a new list on every get, in this order. The claim number always comes first, with a
    /// null value when Claim is null. Then the status when Decision has text, the accident date as
    /// full month name, day and four-digit year, and the rate as currency when one is present.
    /// </summary>
    public List<LabelValueModel> VisibleFields
    {
        get
        {
            var fields = new List<LabelValueModel>
            {
                new() { Label = GarvorioResources.Dashboard_ClaimText, Value = Claim?.ClaimNumber },
            };
            if (!string.IsNullOrEmpty(Claim?.Decision))
                fields.Add(new() { Label = GarvorioResources.Dashboard_StatusText, Value = Claim.Decision });
            if (Claim != null)
                fields.Add(new() { Label = GarvorioResources.Dashboard_DateOfAccidentText, Value = Claim.AccidentDate.ToString("MMMM d, yyyy") });
            if (WeeklyCompensationRate.HasValue)
                fields.Add(new() { Label = GarvorioResources.Dashboard_CompRateText, Value = WeeklyCompensationRate.Value.ToCurrencyString() });
            return fields;
        }
    }
}
