/*
 * Holds the display state of one claim row in a list (the claim, whether the row is expanded, and
 * a treatment-plans message with its visibility flag), raising change notifications so bound views
 * update.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Pelraro.Jalmenia.SecureProxy.Api.Models;

namespace Pelraro.Jalmenia.Mobile.ViewModels;

public class ClaimListItemViewModel : ObservableObject
{
    private Claim _claim;
    private bool _expanded;
    private string _activeTreatmentPlansMessage;
    private bool _showTreatmentPlansMessage;

    public Claim Claim
    {
        get
        {
            return _claim;
        }

        set
        {
            // SetProperty notifies only when the new value differs from the stored one under
            // default equality, so reassigning an equal Claim raises nothing.
            SetProperty(ref _claim, value);
        }
    }

    public bool Expanded
    {
        get
        {
            return _expanded;
        }

        set
        {
            SetProperty(ref _expanded, value);
        }
    }

    public string ActiveTreatmentPlansMessage
    {
        get
        {
            return _activeTreatmentPlansMessage;
        }

        set
        {
            SetProperty(ref _activeTreatmentPlansMessage, value);
        }
    }

    /// <summary>
    /// Nothing ties this flag to the message, so a set message can stay hidden.
    /// </summary>
    public bool ShowTreatmentPlansMessage
    {
        get
        {
            return _showTreatmentPlansMessage;
        }

        set
        {
            SetProperty(ref _showTreatmentPlansMessage, value);
        }
    }
}
