using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.SecureProxy.Api.Models;

namespace Pelraro.Jalmenia.Mobile.ViewModels;

/// <summary>
/// One treatment plan as its card shows it: the plan, the colour of its status, and what was
/// approved.
/// </summary>
public class TreatmentPlanListViewModel
{
    public TreatmentPlanListViewModel(TreatmentPlan treatmentPlan)
    {
        TreatmentPlan = treatmentPlan;
    }

    public TreatmentPlan TreatmentPlan { get; }

    public Color StatusColour => TreatmentPlan.Status switch
    {
        TreatmentPlanStatus.Active => FindColour("GreenColor"),
        TreatmentPlanStatus.Pending => FindColour("YellowNotificationColor"),
        _ => FindColour("DarkGreyTextColor"),
    };

    /// <summary>
    /// The provider and end date of an approved (active or complete) plan; empty while pending.
    /// </summary>
    public string ApprovalMessage => TreatmentPlan.Status is TreatmentPlanStatus.Active or TreatmentPlanStatus.Complete
        ? string.Format(GarvorioResources.TreatmentPlans_ApprovalMessage, TreatmentPlan.ProviderName, TreatmentPlan.EndDate?.ToString("MMMM d, yyyy"))
        : string.Empty;

    private static Color FindColour(string key)
    {
        return Application.Current?.Resources.TryGetValue(key, out var value) == true ? value as Color : null;
    }
}
