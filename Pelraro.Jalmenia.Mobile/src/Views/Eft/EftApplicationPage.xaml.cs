/*
 * Builds the EFT banking form in code rather than XAML. InitializeComponent creates the named
 * entries, then nests a scroll view, page grid, border and vertical stack. The stack holds a
 * feature-locked notice, heading, cheque image, info row, three number entries, confirmation
 * instructions, three confirm entries, a page-level error grid and the cancel and next buttons.
 * Every entry comes from CreateEntryField, which wires its value binding, limits, digit masking,
 * validation on unfocus, hint text and error label. Bindings without an explicit source resolve
 * against the page's binding context.
 */
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Pelraro.Common.Mobile.Behaviors;
using Pelraro.Common.Mobile.Controls;
using Pelraro.Jalmenia.Mobile.ContentBehavior;
using Pelraro.Jalmenia.Mobile.ContentViews;
using Pelraro.Jalmenia.Mobile.CustomRenderers;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.Eft;

public partial class EftApplicationPage : BaseTemplatedPage
{
    // The elements InitializeComponent names, as the page's XAML would (x:Name): the page itself,
    // the six entries and the page-level error.
    private EftApplicationPage Page;
    private NoClipboardEntry BranchNumberNoClipboardEntry;
    private NoClipboardEntry EftApplicationPageBankId;
    private NoClipboardEntry BankAccountNumber;
    private NoClipboardEntry BranchNumber;
    private NoClipboardEntry BankId;
    private NoClipboardEntry AccountNumber;
    private Grid errorMessageStackLayout;

    /// <summary>
    /// The view-model constructor chains here first, so the whole visual tree exists before
    /// BaseViewModel is assigned.
    /// </summary>
    public EftApplicationPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The page with its view model, which its bindings resolve against.
    /// </summary>
    public EftApplicationPage(ViewModels.Eft.EftApplicationViewModel eftApplicationViewModel)
        : this()
    {
        BaseViewModel = eftApplicationViewModel;
    }

    /// <summary>
    /// Every named entry is created before the CreateEntryField calls below; passing a field that
    /// is still null would throw at its first SetValue.
    /// </summary>
    private void InitializeComponent()
    {
        Page = this;
        BranchNumberNoClipboardEntry = new NoClipboardEntry();
        EftApplicationPageBankId = new NoClipboardEntry();
        BankAccountNumber = new NoClipboardEntry();
        BranchNumber = new NoClipboardEntry();
        BankId = new NoClipboardEntry();
        AccountNumber = new NoClipboardEntry();
        errorMessageStackLayout = new Grid();

        AutomationId = "ContentPage_EftApplicationPage";

        var backButtonBehavior = new BackButtonBehavior();
        backButtonBehavior.SetBinding(BackButtonBehavior.CommandProperty, new Binding("BackCommand"));
        SetValue(Shell.BackButtonBehaviorProperty, backButtonBehavior);

        var scrollView = new ScrollView();
        var scrollDownIndicatorBehavior = new ScrollDownIndicatorBehavior();
        scrollDownIndicatorBehavior.SetBinding(ScrollDownIndicatorBehavior.IndicatorProperty, new Binding("Indicator", source: this));
        scrollView.Behaviors.Add(scrollDownIndicatorBehavior);

        var pageGrid = new Grid { Style = (Style)GetResource("GridPageLayout") };
        var border = new Border { Style = (Style)GetResource("BorderContentBox") };
        var contentLayout = new VerticalStackLayout { Style = (Style)GetResource("VerticalContentLayout") };

        var featureLockedView = new FeatureLockedView();
        featureLockedView.SetBinding(VisualElement.IsVisibleProperty, new Binding("FeatureAvailable", converter: (IValueConverter)GetResource("InverseBooleanValueConverter")));
        featureLockedView.SetBinding(FeatureLockedView.MessageProperty, new Binding("FeatureLockedEFTMessage"));
        contentLayout.Children.Add(featureLockedView);

        contentLayout.Children.Add(new Label
        {
            Style = (Style)GetResource("ContentHeadingLabel"),
            VerticalOptions = LayoutOptions.Center,
            VerticalTextAlignment = TextAlignment.Center,
            HorizontalOptions = LayoutOptions.Center,
            Text = GarvorioResources.EFT_BankingInformation_Label
        });

        contentLayout.Children.Add(new Image
        {
            Source = ImageSource.FromFile("cheque_info_modal"),
            Aspect = Aspect.AspectFit,
            HorizontalOptions = LayoutOptions.Fill,
            VerticalOptions = LayoutOptions.Center
        });

        var infoLayout = new HorizontalStackLayout
        {
            Spacing = 6.0,
            HorizontalOptions = LayoutOptions.Center
        };
        infoLayout.Children.Add(new Label
        {
            Style = (Style)GetResource("RegularLabel"),
            VerticalOptions = LayoutOptions.Center,
            HorizontalOptions = LayoutOptions.Center,
            VerticalTextAlignment = TextAlignment.Center,
            Text = GarvorioResources.EFT_InfoLabel
        });
        var infoButton = new ImageButton
        {
            BackgroundColor = Colors.Transparent,
            HeightRequest = 20.0,
            WidthRequest = 20.0,
            VerticalOptions = LayoutOptions.Center,
            HorizontalOptions = LayoutOptions.Center,
            Source = ImageSource.FromFile("info_icon")
        };
        infoButton.SetBinding(ImageButton.CommandProperty, new Binding("MessagePopupCommand"));
        infoLayout.Children.Add(infoButton);
        contentLayout.Children.Add(infoLayout);

        contentLayout.Children.Add(CreateEntryField(
            BranchNumberNoClipboardEntry,
            GarvorioResources.EFT_BranchNumberLabel,
            true,
            "BranchNumber.Value",
            5,
            "Entry_EftApplicationPage_BranchNumber",
            "ValidateBranchNumberCommand",
            GarvorioResources.EFT_BranchNumberOuterLabel,
            "BranchNumberErrorMessage",
            "IsBranchNumberErrorMessageVisible",
            "Label_EftApplicationPage_ErrorMessage_BranchNumber"));

        contentLayout.Children.Add(CreateEntryField(
            EftApplicationPageBankId,
            GarvorioResources.EFT_BankIdLabel,
            true,
            "BankId.Value",
            3,
            "Entry_EftApplicationPage_BankId",
            "ValidateBankIdCommand",
            GarvorioResources.EFT_BankIdOuterLabel,
            "BankIdErrorMessage",
            "IsBankIdErrorMessageVisible",
            "Label_EftApplicationPage_ErrorMessage_BankId"));

        contentLayout.Children.Add(CreateEntryField(
            BankAccountNumber,
            GarvorioResources.EFT_AccountNumberLabel,
            false,
            "BankAccountNumber.Value",
            12,
            "Entry_EftApplicationPage_BankAccountNumber",
            "ValidateBankAccountNumberCommand",
            GarvorioResources.EFT_AccountNumberOuterLabel,
            "BankAccountNumberErrorMessage",
            "IsBankAccountNumberErrorMessageVisible",
            "Label_EftApplicationPage_ErrorMessage_BankAccountNumber"));

        contentLayout.Children.Add(new Label
        {
            Style = (Style)GetResource("RegularLabel"),
            Margin = new Thickness(0.0, 25.0, 0.0, 0.0),
            VerticalOptions = LayoutOptions.Center,
            VerticalTextAlignment = TextAlignment.Center,
            Text = GarvorioResources.EFT_ConfirmationInstructionsText
        });

        contentLayout.Children.Add(CreateEntryField(
            BranchNumber,
            GarvorioResources.EFT_BranchNumberLabel,
            true,
            "ConfirmBranchNumber.Value",
            5,
            "Entry_EftApplicationPage_ConfirmBranchNumber",
            "ValidateConfirmBranchNumberCommand",
            GarvorioResources.EFT_BranchNumberOuterLabel,
            "ConfirmBranchNumberErrorMessage",
            "IsConfirmBranchNumberErrorMessageVisible",
            "Label_EftApplicationPage_ErrorMessage_ConfirmBranchNumber"));

        contentLayout.Children.Add(CreateEntryField(
            BankId,
            GarvorioResources.EFT_BankIdLabel,
            true,
            "ConfirmBankId.Value",
            3,
            "Entry_EftApplicationPage_ConfirmBankId",
            "ValidateConfirmBankIdCommand",
            GarvorioResources.EFT_BankIdOuterLabel,
            "ConfirmBankIdErrorMessage",
            "IsConfirmBankIdErrorMessageVisible",
            "Label_EftApplicationPage_ErrorMessage_ConfirmBankId"));

        contentLayout.Children.Add(CreateEntryField(
            AccountNumber,
            GarvorioResources.EFT_AccountNumberLabel,
            false,
            "ConfirmBankAccountNumber.Value",
            12,
            "Entry_EftApplicationPage_ConfirmBankAccountNumber",
            "ValidateConfirmBankAccountNumberCommand",
            GarvorioResources.EFT_AccountNumberOuterLabel,
            "ConfirmBankAccountNumberErrorMessage",
            "IsConfirmBankAccountNumberErrorMessageVisible",
            "Label_EftApplicationPage_ErrorMessage_ConfirmBankAccountNumber"));

        errorMessageStackLayout.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsPageValidationErrorVisible"));
        errorMessageStackLayout.Children.Add(new PageLevelValidationErrorView());
        contentLayout.Children.Add(errorMessageStackLayout);

        contentLayout.Children.Add(new Label
        {
            Style = (Style)GetResource("RegularLabel"),
            FontAttributes = FontAttributes.Bold,
            Text = GarvorioResources.EFT_ConfirmInfo_Label
        });

        var buttonGrid = new Grid
        {
            Padding = new Thickness(0.0),
            Margin = new Thickness(0.0, 25.0, 0.0, 0.0),
            ColumnSpacing = 20.0
        };
        buttonGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
        buttonGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

        var cancelButton = new Microsoft.Maui.Controls.Button
        {
            Text = GarvorioResources.Global_CancelButton,
            Style = (Style)GetResource("OppositeButton"),
            AutomationId = "Button_EftApplicationPage_Cancel"
        };
        Grid.SetColumn(cancelButton, 0);
        cancelButton.SetBinding(Microsoft.Maui.Controls.Button.CommandProperty, new Binding("CancelCommand"));
        cancelButton.SetBinding(VisualElement.IsEnabledProperty, new Binding("FeatureAvailable"));
        buttonGrid.Children.Add(cancelButton);

        var nextButton = new Microsoft.Maui.Controls.Button
        {
            Text = GarvorioResources.EFT_NextButton,
            Style = (Style)GetResource("RegularButton"),
            AutomationId = "Button_EftApplicationPage_Next"
        };
        Grid.SetColumn(nextButton, 1);
        nextButton.SetBinding(Microsoft.Maui.Controls.Button.CommandProperty, new Binding("NextCommand"));
        nextButton.SetBinding(VisualElement.IsEnabledProperty, new Binding("FeatureAvailable"));
        buttonGrid.Children.Add(nextButton);

        contentLayout.Children.Add(buttonGrid);

        border.Content = contentLayout;
        pageGrid.Children.Add(border);
        scrollView.Content = pageGrid;
        Content = scrollView;
    }

    /// <summary>
    /// The confirm fields reuse the same paths with a Confirm prefix, so each pair is validated by
    /// its own command.
    /// </summary>
    private VerticalStackLayout CreateEntryField(
        NoClipboardEntry entry,
        string placeholder,
        bool fillHorizontally,
        string valuePath,
        int maxLength,
        string entryAutomationId,
        string validateCommandPath,
        string outerLabelText,
        string errorMessagePath,
        string errorMessageVisiblePath,
        string errorMessageAutomationId)
    {
        var layout = new VerticalStackLayout { Spacing = 3.0 };

        entry.SetValue(MaterialEntry.PlaceholderProperty, placeholder);
        // The branch and bank id fields pass true and fill the row; both account number fields
        // pass false and keep their default horizontal options.
        if (fillHorizontally)
        {
            entry.HorizontalOptions = LayoutOptions.Fill;
        }

        // Two-way, so the digits typed reach the view model's value that the validate command
        // checks.
        entry.SetBinding(MaterialEntry.TextProperty, new Binding(valuePath, BindingMode.TwoWay));
        // Limits per call: 5 for branch number, 3 for bank id and 12 for account number; each
        // confirm field passes the same limit as the field it repeats.
        entry.SetValue(MaterialEntry.MaxLengthProperty, maxLength);
        entry.SetValue(MaterialEntry.KeyboardProperty, Keyboard.Numeric);
        entry.AutomationId = entryAutomationId;
        entry.SetBinding(VisualElement.IsEnabledProperty, new Binding("FeatureAvailable"));
        // Digits-only masking is added before the unfocus behavior; the numeric keyboard alone
        // does not stop other characters.
        entry.Behaviors.Add(new InputMaskDigitsOnlyBehavior());

        // Fires on the entry's EntryUnfocused event, so the validate command runs only once the
        // user leaves the field.
        var eventToCommandBehavior = new EventToCommandBehavior { EventName = "EntryUnfocused" };
        // The behavior's BindingContext is bound to the entry's own, so the validate command
        // resolves against the page's view model and follows it when it changes.
        eventToCommandBehavior.SetBinding(BindableObject.BindingContextProperty, new Binding("BindingContext", source: entry));
        eventToCommandBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding(validateCommandPath));
        entry.Behaviors.Add(eventToCommandBehavior);
        layout.Children.Add(entry);

        // Added between the entry and its error label, so each field reads entry, hint, then error
        // from top to bottom.
        layout.Children.Add(new Label
        {
            Style = (Style)GetResource("SmallExplanatoryText"),
            Text = outerLabelText
        });

        var errorLabel = new Label
        {
            Style = (Style)GetResource("ErrorMessageLabel"),
            AutomationId = errorMessageAutomationId
        };
        errorLabel.SetBinding(Label.TextProperty, new Binding(errorMessagePath));
        // Text and visibility are bound to separate paths, so the view model decides when an error
        // message shows.
        errorLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding(errorMessageVisiblePath));
        layout.Children.Add(errorLabel);

        return layout;
    }

    /// <summary>
    /// Looks in the page's resources first, then the application's; a key missing from both throws
    /// from the application dictionary.
    /// </summary>
    private object GetResource(string key) =>
        Resources.TryGetValue(key, out var value) ? value : Application.Current!.Resources[key];
}
