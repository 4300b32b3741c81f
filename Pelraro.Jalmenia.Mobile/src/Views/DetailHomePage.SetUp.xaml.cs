/*
 * Partial class for the home page that builds its view model, sets up navigation routes and
 * creates the page's sections in code. The constructor loads the XAML, assigns a fresh
 * DetailHomeViewModel as the binding context and then runs the set-up step. Set-up resets
 * unread-announcement data, routes back to the login page and data requests to the network data
 * page, and tries the app notification screen only when the internet is reported available.
 * BuildHomeSections returns a vertical stack whose controls all bind by property path to the view
 * model they inherit as binding context.
 */
using CommunityToolkit.Maui.Views;
using Pelraro.Jalmenia.Mobile.ViewModels;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views;

public partial class DetailHomePage : BaseNavbarPage
{
	/// <summary>
	/// InitializeComponent runs first so the XAML-declared elements exist before the binding
	/// context is assigned and set-up runs.
	/// </summary>
	public DetailHomePage()
	{
		InitializeComponent();
		BindingContext = new DetailHomeViewModel();
		SetUpHomePage();
	}

	/// <summary>
	/// The home page's set-up, done by either constructor.
	/// </summary>
	private void SetUpHomePage()
	{
		// The command is executed with a null parameter, so it must not depend on one.
		UnreadAnnouncementsViewModel.GetInstance().ResetDataCommand.Execute(null);
        // Routes are recorded as page types, not route strings.
        SetPreviousRouteSegment(typeof(LoginPage));
        OnDataRequestRouteSegment = typeof(NetworkDataPage);
        
        // Connectivity is checked once, at construction; a later change in availability does not
        // trigger this call again.
        if (NetworkInfoViewModel.GetInstance().IsInternetAvailable)
        {
            NetworkDataPage.TryAppNotificationScreen();
        }
	}

    /// <summary>
    /// No control here is given an explicit source, so every path resolves against the binding
    /// context the returned view inherits once it is added to the page; nameof keeps most paths in
    /// step with renamed view model properties.
    /// </summary>
    private View BuildHomeSections()
    {
        var dismissableActions = new CollectionView();
        dismissableActions.SetBinding(ItemsView.ItemsSourceProperty, nameof(DetailHomeViewModel.DismissableActions));
        dismissableActions.SetBinding(VisualElement.IsVisibleProperty, nameof(DetailHomeViewModel.HasDismissableActions));

        var requiredActionsSection = new VerticalStackLayout();
        requiredActionsSection.SetBinding(VisualElement.IsVisibleProperty, nameof(DetailHomeViewModel.HasRequiredActions));

        var requiredActionsExpander = new Expander();
        requiredActionsExpander.SetBinding(Expander.IsExpandedProperty, nameof(DetailHomeViewModel.IsRequiredActionsExpanded));

        var requiredActionsCount = new Label();
        // This nested path is a plain string, so renaming RequiredActions is not caught at compile
        // time and the label would then show nothing.
        requiredActionsCount.SetBinding(Label.TextProperty, "RequiredActions.Count");

        var requiredActionsCountBadge = new Label();
        requiredActionsCountBadge.SetBinding(Label.TextProperty, "RequiredActions.Count");

        var requiredActions = new CollectionView();
        requiredActions.SetBinding(ItemsView.ItemsSourceProperty, nameof(DetailHomeViewModel.RequiredActions));

        // The two count labels form the expander's header, and the required-actions list is the
        // content it shows or hides.
        requiredActionsExpander.Header = new HorizontalStackLayout { requiredActionsCount, requiredActionsCountBadge };
        requiredActionsExpander.Content = requiredActions;
        requiredActionsSection.Add(requiredActionsExpander);

        var injuryReportButton = new Button();
        injuryReportButton.SetBinding(VisualElement.IsVisibleProperty, nameof(DetailHomeViewModel.IsVerifiedUser));
        // Every vertical menu button takes its height from the same view model value, so changing
        // that one value resizes them together.
        injuryReportButton.SetBinding(VisualElement.HeightRequestProperty, nameof(DetailHomeViewModel.VerticalMenuButtonHeight));
        injuryReportButton.SetBinding(Button.CommandProperty, nameof(DetailHomeViewModel.InjuryReportCommand));

        var findProviderButton = new Button();
        findProviderButton.SetBinding(VisualElement.HeightRequestProperty, nameof(DetailHomeViewModel.VerticalMenuButtonHeight));
        findProviderButton.SetBinding(Button.CommandProperty, nameof(DetailHomeViewModel.GoToFindProviderCommand));

        var secondInjuryReportButton = new Button();
        secondInjuryReportButton.SetBinding(VisualElement.IsVisibleProperty, nameof(DetailHomeViewModel.IsVerifiedUser));
        secondInjuryReportButton.SetBinding(VisualElement.HeightRequestProperty, nameof(DetailHomeViewModel.VerticalMenuButtonHeight));
        secondInjuryReportButton.SetBinding(Button.CommandProperty, nameof(DetailHomeViewModel.InjuryReportCommand));

        var paymentsButton = new Button();
        paymentsButton.SetBinding(VisualElement.HeightRequestProperty, nameof(DetailHomeViewModel.VerticalMenuButtonHeight));
        paymentsButton.SetBinding(Button.CommandProperty, nameof(DetailHomeViewModel.GoToPaymentsCommand));

        var expenseButton = new Button();
        expenseButton.SetBinding(VisualElement.HeightRequestProperty, nameof(DetailHomeViewModel.VerticalMenuButtonHeight));
        expenseButton.SetBinding(Button.CommandProperty, nameof(DetailHomeViewModel.ExpenseCommand));

        // The carousel's visibility comes from its own flag, separate from the claims button's
        // IsVerifiedUser flag, so either can show without the other.
        var claimsCarousel = new CarouselView();
        claimsCarousel.SetBinding(ItemsView.ItemsSourceProperty, nameof(DetailHomeViewModel.Claims));
        claimsCarousel.SetBinding(VisualElement.IsVisibleProperty, nameof(DetailHomeViewModel.ShowClaimsCarousel));

        var claimsButton = new Button();
        claimsButton.SetBinding(VisualElement.IsVisibleProperty, nameof(DetailHomeViewModel.IsVerifiedUser));
        claimsButton.SetBinding(Button.CommandProperty, nameof(DetailHomeViewModel.GoToClaimsCommand));

        var returnToWorkSeparator = new BoxView();
        // The separator and the footer share the IsReturnToWorkVisible flag, so they always appear
        // and disappear together.
        returnToWorkSeparator.SetBinding(VisualElement.IsVisibleProperty, nameof(DetailHomeViewModel.IsReturnToWorkVisible));

        var lettersSubLabel = new Label();
        lettersSubLabel.SetBinding(Label.TextProperty, nameof(DetailHomeViewModel.LettersSubLabel));

        var lettersButton = new Button();
        lettersButton.SetBinding(Button.CommandProperty, nameof(DetailHomeViewModel.GoToLettersCommand));

        // Binding visibility on the tile hides its sub-label and button together, without a
        // binding on each child.
        var treatmentPlansTile = new VerticalStackLayout();
        treatmentPlansTile.SetBinding(VisualElement.IsVisibleProperty, nameof(DetailHomeViewModel.IsVerifiedUser));

        var treatmentPlanSubLabel = new Label();
        treatmentPlanSubLabel.SetBinding(Label.TextProperty, nameof(DetailHomeViewModel.TreatmentPlanSubLabel));

        var treatmentPlansButton = new Button();
        treatmentPlansButton.SetBinding(Button.CommandProperty, nameof(DetailHomeViewModel.TreatmentPlansCommand));

        treatmentPlansTile.Add(treatmentPlanSubLabel);
        treatmentPlansTile.Add(treatmentPlansButton);

        var modifiedWorkButton = new Button();
        modifiedWorkButton.SetBinding(VisualElement.IsVisibleProperty, nameof(DetailHomeViewModel.IsVerifiedUser));
        modifiedWorkButton.SetBinding(Button.CommandProperty, nameof(DetailHomeViewModel.ModifiedWorkCommand));

        var returnToWorkFooter = new BoxView();
        returnToWorkFooter.SetBinding(VisualElement.IsVisibleProperty, nameof(DetailHomeViewModel.IsReturnToWorkVisible));

        // Children are listed in display order, from top to bottom.
        return new VerticalStackLayout
        {
            dismissableActions,
            requiredActionsSection,
            injuryReportButton,
            findProviderButton,
            secondInjuryReportButton,
            paymentsButton,
            expenseButton,
            claimsCarousel,
            claimsButton,
            returnToWorkSeparator,
            lettersSubLabel,
            lettersButton,
            treatmentPlansTile,
            modifiedWorkButton,
            returnToWorkFooter
        };
    }
}
