/*
 * Builds the return-to-work update form in code and binds its radio buttons, date pickers and
 * editors to the view model. The Yes and No answers show or hide the follow-up sections, and the
 * cancel and submit buttons run view-model commands.
 */
using Microsoft.Maui.Graphics;
using System.Diagnostics.CodeAnalysis;
using Pelraro.Common.Mobile.Controls;
using Pelraro.Jalmenia.Mobile.Models;
using Pelraro.Jalmenia.Mobile.Views.BasePages;
using Pelraro.Jalmenia.Mobile.Helpers;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.ViewModels.ContactUs;

namespace Pelraro.Jalmenia.Mobile.Views.ContactUs;

public partial class UpdateUsReturnToWorkPage : BaseNavbarPage
{
    /// <summary>
    /// These attributes tell nullable analysis that the six fields are set once this method
    /// returns, because later bindings use them as sources.
    /// </summary>
    [MemberNotNull(nameof(RadioButtonHaveYouReturnedToWorkYes))]
    [MemberNotNull(nameof(RadioButtonHaveYouReturnedToWorkNo))]
    [MemberNotNull(nameof(RadioButtonTellUsDutiesModifiedDuties))]
    [MemberNotNull(nameof(RadioButtonTellUsHoursReducedHours))]
    [MemberNotNull(nameof(RadioButtonHaveYouTalkedToYourEmployerYes))]
    [MemberNotNull(nameof(WhenDoYouExpectUnknownCheckBox))]
    void InitializeComponent()
    {
        Resources ??= [];
        Resources.Add("VerticalPageLayout", Application.Current!.Resources["VerticalPageLayout"]);
        Resources.Add("BorderContentBox", Application.Current!.Resources["BorderContentBox"]);
        Resources.Add("VerticalContentLayout", Application.Current!.Resources["VerticalContentLayout"]);
        Resources.Add("CenteredSubHeadingLabel", Application.Current!.Resources["CenteredSubHeadingLabel"]);
        Resources.Add("VerticalDataFieldLayout", Application.Current!.Resources["VerticalDataFieldLayout"]);
        Resources.Add("BoldLabel", Application.Current!.Resources["BoldLabel"]);
        Resources.Add("ErrorMessageLabel", Application.Current!.Resources["ErrorMessageLabel"]);
        Resources.Add("CheckBoxLabelStyle", Application.Current!.Resources["CheckBoxLabelStyle"]);
        Resources.Add("RegularLabel", Application.Current!.Resources["RegularLabel"]);
        Resources.Add("OppositeLongTextButton", Application.Current!.Resources["OppositeLongTextButton"]);
        Resources.Add("RegularLongTextButton", Application.Current!.Resources["RegularLongTextButton"]);

        var backButtonBehavior = new BackButtonBehavior();
        backButtonBehavior.SetBinding(BackButtonBehavior.CommandProperty, nameof(UpdateUsReturnToWorkViewModel.CancelCommand));
        Shell.SetBackButtonBehavior(this, backButtonBehavior);

        // Add Border and inner VerticalStackLayout to manage the large screens block
        Border contentBox = new()
        {
            Style = (Style)Resources["BorderContentBox"],
            HorizontalOptions = LayoutOptions.Fill,
            VerticalOptions = LayoutOptions.Fill
        };
        VerticalStackLayout verticalLayoutContent = new()
        {
            Style = (Style)Resources["VerticalPageLayout"]
        };
        VerticalStackLayout verticalLayoutPageInner = new()
        {
            Style = (Style)Resources["VerticalContentLayout"],
            HorizontalOptions = LayoutOptions.Fill
        };

        // Description
        var pageDescriptionLabel = new Label()
        {
            Style = (Style)Resources["CenteredSubHeadingLabel"],
            Margin = new Thickness(0),
            Text = GarvorioResources.UpdateUs_Category_ReturnToWork
        };
        verticalLayoutPageInner.Children.Add(pageDescriptionLabel);

        // Questions
        VerticalStackLayout verticalLayoutQuestions = new VerticalStackLayout { Style = (Style)Resources["VerticalContentLayout"] };

        // Have You Returned To Work - UI
        VerticalStackLayout verticalLayoutHaveYouReturnedToWorkInner = new VerticalStackLayout { Style = (Style)Resources["VerticalDataFieldLayout"] };
        Label haveYouReturnedToWorkTitleLabel = new Label()
        {
            Style = (Style)Resources["BoldLabel"],
            Text = GarvorioResources.UpdateUs_ReturnToWork_Question_HaveYouReturnedToWork
        };
        verticalLayoutHaveYouReturnedToWorkInner.Children.Add(haveYouReturnedToWorkTitleLabel);

        var pageHaveYouReturnedToWorkGrid = new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection {
                new ColumnDefinition(new GridLength(75)),
                new ColumnDefinition(new GridLength(75))
            },
            ColumnSpacing = 20
        };

        RadioButtonHaveYouReturnedToWorkYes = new RadioButton
        {
            Content = GarvorioResources.UpdateUs_RadioButtonOptions_Yes,
            GroupName = "HaveYouReturnedToWork"
        };
        RadioButtonHaveYouReturnedToWorkYes.SetBinding(RadioButton.IsCheckedProperty, new Binding(nameof(UpdateUsReturnToWorkViewModel.HaveYouReturnedToWorkYesChecked)));
        Grid.SetColumn(RadioButtonHaveYouReturnedToWorkYes, 0);
        pageHaveYouReturnedToWorkGrid.Children.Add(RadioButtonHaveYouReturnedToWorkYes);

        RadioButtonHaveYouReturnedToWorkNo = new RadioButton
        {
            Content = GarvorioResources.UpdateUs_RadioButtonOptions_No,
            GroupName = "HaveYouReturnedToWork"
        };
        RadioButtonHaveYouReturnedToWorkNo.SetBinding(RadioButton.IsCheckedProperty, new Binding(nameof(UpdateUsReturnToWorkViewModel.HaveYouReturnedToWorkNoChecked)));
        Grid.SetColumn(RadioButtonHaveYouReturnedToWorkNo, 1);
        pageHaveYouReturnedToWorkGrid.Children.Add(RadioButtonHaveYouReturnedToWorkNo);

        verticalLayoutHaveYouReturnedToWorkInner.Children.Add(pageHaveYouReturnedToWorkGrid);

        var haveYouReturnedToWorkSelectionErrorMessageLabel = new Label();
        haveYouReturnedToWorkSelectionErrorMessageLabel.SetBinding(Label.TextProperty, nameof(UpdateUsReturnToWorkViewModel.HaveYouReturnedToWorkSelectionErrorMessage));
        haveYouReturnedToWorkSelectionErrorMessageLabel.Style = (Style)Resources["ErrorMessageLabel"];
        haveYouReturnedToWorkSelectionErrorMessageLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(UpdateUsReturnToWorkViewModel.IsHaveYouReturnedToWorkSelectionErrorMessageVisible));
        verticalLayoutHaveYouReturnedToWorkInner.Children.Add(haveYouReturnedToWorkSelectionErrorMessageLabel);

        verticalLayoutQuestions.Children.Add(verticalLayoutHaveYouReturnedToWorkInner);

        // Returned to work - shown if HaveYouReturnedToWorkYes is checked
        VerticalStackLayout verticalLayoutReturnedToWork = new VerticalStackLayout { Style = (Style)Resources["VerticalDataFieldLayout"] };
        verticalLayoutReturnedToWork.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(RadioButton.IsChecked), source: RadioButtonHaveYouReturnedToWorkYes));

        MaterialDatePicker haveYouReturnedToWorkReturnDateInput = new()
        {
            Label = GarvorioResources.UpdateUs_ReturnToWork_PlaceHolder_Return_Date
        };
        haveYouReturnedToWorkReturnDateInput.SetBinding(MaterialDatePicker.DateProperty, nameof(UpdateUsReturnToWorkViewModel.HaveYouReturnedToWorkReturnDate));
        verticalLayoutReturnedToWork.Children.Add(haveYouReturnedToWorkReturnDateInput);

        var haveYouReturnedToWorkReturnDateErrorMessageLabel = new Label();
        haveYouReturnedToWorkReturnDateErrorMessageLabel.SetBinding(Label.TextProperty, nameof(UpdateUsReturnToWorkViewModel.HaveYouReturnedToWorkReturnDateErrorMessage));
        haveYouReturnedToWorkReturnDateErrorMessageLabel.Style = (Style)Resources["ErrorMessageLabel"];
        haveYouReturnedToWorkReturnDateErrorMessageLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(UpdateUsReturnToWorkViewModel.IsHaveYouReturnedToWorkReturnDateErrorMessageVisible));
        verticalLayoutReturnedToWork.Children.Add(haveYouReturnedToWorkReturnDateErrorMessageLabel);

        // Tell us about your duties - UI
        Label tellUsDutiesTitleLabel = new Label()
        {
            Style = (Style)Resources["BoldLabel"],
            Text = GarvorioResources.UpdateUs_ReturnToWork_Question_TellUsDuties
        };
        verticalLayoutReturnedToWork.Children.Add(tellUsDutiesTitleLabel);

        var pageTellUsDutiesGrid = new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection {
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Star)
            }
        };

        var radioButtonTellUsDutiesRegularDuties = new RadioButton
        {
            Content = GarvorioResources.UpdateUs_RadioButtonOptions_RegularDuties,
            GroupName = "TellUsDuties"
        };
        radioButtonTellUsDutiesRegularDuties.SetBinding(RadioButton.IsCheckedProperty, new Binding(nameof(UpdateUsReturnToWorkViewModel.TellUsDutiesRegularDutiesChecked)));
        Grid.SetColumn(radioButtonTellUsDutiesRegularDuties, 0);
        pageTellUsDutiesGrid.Children.Add(radioButtonTellUsDutiesRegularDuties);

        RadioButtonTellUsDutiesModifiedDuties = new RadioButton
        {
            Content = GarvorioResources.UpdateUs_RadioButtonOptions_ModifiedDuties,
            GroupName = "TellUsDuties"
        };
        RadioButtonTellUsDutiesModifiedDuties.SetBinding(RadioButton.IsCheckedProperty, new Binding(nameof(UpdateUsReturnToWorkViewModel.TellUsDutiesModifiedDutiesChecked)));
        Grid.SetColumn(RadioButtonTellUsDutiesModifiedDuties, 1);
        pageTellUsDutiesGrid.Children.Add(RadioButtonTellUsDutiesModifiedDuties);

        verticalLayoutReturnedToWork.Children.Add(pageTellUsDutiesGrid);

        var tellUsDutiesSelectionErrorMessageLabel = new Label();
        tellUsDutiesSelectionErrorMessageLabel.SetBinding(Label.TextProperty, nameof(UpdateUsReturnToWorkViewModel.TellUsDutiesSelectionErrorMessage));
        tellUsDutiesSelectionErrorMessageLabel.Style = (Style)Resources["ErrorMessageLabel"];
        tellUsDutiesSelectionErrorMessageLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(UpdateUsReturnToWorkViewModel.IsTellUsDutiesSelectionErrorMessageVisible));
        verticalLayoutReturnedToWork.Children.Add(tellUsDutiesSelectionErrorMessageLabel);

        var tellUsDutiesModifiedDutiesDescriptionInput = new MaterialEditor();
        tellUsDutiesModifiedDutiesDescriptionInput.SetBinding(MaterialEditor.TextProperty, nameof(UpdateUsReturnToWorkViewModel.TellUsDutiesModifiedDutiesDescription));
        tellUsDutiesModifiedDutiesDescriptionInput.MaxLength = 1002;
        tellUsDutiesModifiedDutiesDescriptionInput.Placeholder = GarvorioResources.UpdateUs_ReturnToWork_PlaceHolder_ModifiedDutiesDescription;
        tellUsDutiesModifiedDutiesDescriptionInput.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(RadioButton.IsChecked), source: RadioButtonTellUsDutiesModifiedDuties));
        verticalLayoutReturnedToWork.Children.Add(tellUsDutiesModifiedDutiesDescriptionInput);

        var tellUsDutiesModifiedDutiesDescriptionErrorMessageLabel = new Label();
        tellUsDutiesModifiedDutiesDescriptionErrorMessageLabel.SetBinding(Label.TextProperty, nameof(UpdateUsReturnToWorkViewModel.TellUsDutiesModifiedDutiesDescriptionErrorMessage));
        tellUsDutiesModifiedDutiesDescriptionErrorMessageLabel.Style = (Style)Resources["ErrorMessageLabel"];
        tellUsDutiesModifiedDutiesDescriptionErrorMessageLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(UpdateUsReturnToWorkViewModel.IsTellUsDutiesModifiedDutiesDescriptionErrorMessageVisible));
        verticalLayoutReturnedToWork.Children.Add(tellUsDutiesModifiedDutiesDescriptionErrorMessageLabel);

        // Tell us about your hours - UI
        Label tellUsHoursTitleLabel = new Label()
        {
            Style = (Style)Resources["BoldLabel"],
            Text = GarvorioResources.UpdateUs_ReturnToWork_Question_TellUsHours
        };
        verticalLayoutReturnedToWork.Children.Add(tellUsHoursTitleLabel);

        var pageTellUsHoursGrid = new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection {
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Star)
            }
        };

        var radioButtonTellUsHoursFullHours = new RadioButton
        {
            Content = GarvorioResources.UpdateUs_RadioButtonOptions_FullHours,
            GroupName = "TellUsHours"
        };
        radioButtonTellUsHoursFullHours.SetBinding(RadioButton.IsCheckedProperty, new Binding(nameof(UpdateUsReturnToWorkViewModel.TellUsHoursFullHoursChecked)));
        Grid.SetColumn(radioButtonTellUsHoursFullHours, 0);
        pageTellUsHoursGrid.Children.Add(radioButtonTellUsHoursFullHours);

        RadioButtonTellUsHoursReducedHours = new RadioButton
        {
            Content = GarvorioResources.UpdateUs_RadioButtonOptions_ReducedHours,
            GroupName = "TellUsHours"
        };
        RadioButtonTellUsHoursReducedHours.SetBinding(RadioButton.IsCheckedProperty, new Binding(nameof(UpdateUsReturnToWorkViewModel.TellUsHoursReducedHoursChecked)));
        Grid.SetColumn(RadioButtonTellUsHoursReducedHours, 1);
        pageTellUsHoursGrid.Children.Add(RadioButtonTellUsHoursReducedHours);

        verticalLayoutReturnedToWork.Children.Add(pageTellUsHoursGrid);

        var tellUsHoursSelectionErrorMessageLabel = new Label();
        tellUsHoursSelectionErrorMessageLabel.SetBinding(Label.TextProperty, nameof(UpdateUsReturnToWorkViewModel.TellUsHoursSelectionErrorMessage));
        tellUsHoursSelectionErrorMessageLabel.Style = (Style)Resources["ErrorMessageLabel"];
        tellUsHoursSelectionErrorMessageLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(UpdateUsReturnToWorkViewModel.IsTellUsHoursSelectionErrorMessageVisible));
        verticalLayoutReturnedToWork.Children.Add(tellUsHoursSelectionErrorMessageLabel);

        var tellUsHoursReducedHoursDescriptionInput = new MaterialEditor();
        tellUsHoursReducedHoursDescriptionInput.SetBinding(MaterialEditor.TextProperty, nameof(UpdateUsReturnToWorkViewModel.TellUsHoursReducedHoursDescription));
        tellUsHoursReducedHoursDescriptionInput.MaxLength = 1002;
        tellUsHoursReducedHoursDescriptionInput.Placeholder = GarvorioResources.UpdateUs_ReturnToWork_PlaceHolder_ReducedHoursDescription;
        tellUsHoursReducedHoursDescriptionInput.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(RadioButton.IsChecked), source: RadioButtonTellUsHoursReducedHours));
        verticalLayoutReturnedToWork.Children.Add(tellUsHoursReducedHoursDescriptionInput);

        var tellUsHoursReducedHoursDescriptionErrorMessageLabel = new Label();
        tellUsHoursReducedHoursDescriptionErrorMessageLabel.SetBinding(Label.TextProperty, nameof(UpdateUsReturnToWorkViewModel.TellUsHoursReducedHoursDescriptionErrorMessage));
        tellUsHoursReducedHoursDescriptionErrorMessageLabel.Style = (Style)Resources["ErrorMessageLabel"];
        tellUsHoursReducedHoursDescriptionErrorMessageLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(UpdateUsReturnToWorkViewModel.IsTellUsHoursReducedHoursDescriptionErrorMessageVisible));
        verticalLayoutReturnedToWork.Children.Add(tellUsHoursReducedHoursDescriptionErrorMessageLabel);

        verticalLayoutQuestions.Children.Add(verticalLayoutReturnedToWork);

        // Not returned to work - shown if HaveYouReturnedToWorkNo is checked
        VerticalStackLayout verticalLayoutHaveYouTalkedToYourEmployer = new VerticalStackLayout { Style = (Style)Resources["VerticalDataFieldLayout"] };
        verticalLayoutHaveYouTalkedToYourEmployer.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(RadioButton.IsChecked), source: RadioButtonHaveYouReturnedToWorkNo));

        // Have you talked to your employer - UI
        Label haveYouTalkedToYourEmployerTitleLabel = new Label()
        {
            Style = (Style)Resources["BoldLabel"],
            Text = GarvorioResources.UpdateUs_ReturnToWork_Question_HaveYouTalkedToYourEmployer
        };
        verticalLayoutHaveYouTalkedToYourEmployer.Children.Add(haveYouTalkedToYourEmployerTitleLabel);

        var pageHaveYouTalkedToYourEmployerGrid = new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection {
                new ColumnDefinition(new GridLength(75)),
                new ColumnDefinition(new GridLength(75))
            },
            ColumnSpacing = 20
        };

        RadioButtonHaveYouTalkedToYourEmployerYes = new RadioButton
        {
            Content = GarvorioResources.UpdateUs_RadioButtonOptions_Yes,
            GroupName = "HaveYouTalkedToYourEmployer"
        };
        RadioButtonHaveYouTalkedToYourEmployerYes.SetBinding(RadioButton.IsCheckedProperty, new Binding(nameof(UpdateUsReturnToWorkViewModel.HaveYouTalkedToYourEmployerYesChecked)));
        Grid.SetColumn(RadioButtonHaveYouTalkedToYourEmployerYes, 0);
        pageHaveYouTalkedToYourEmployerGrid.Children.Add(RadioButtonHaveYouTalkedToYourEmployerYes);

        var radioButtonHaveYouTalkedToYourEmployerNo = new RadioButton
        {
            Content = GarvorioResources.UpdateUs_RadioButtonOptions_No,
            GroupName = "HaveYouTalkedToYourEmployer"
        };
        radioButtonHaveYouTalkedToYourEmployerNo.SetBinding(RadioButton.IsCheckedProperty, new Binding(nameof(UpdateUsReturnToWorkViewModel.HaveYouTalkedToYourEmployerNoChecked)));
        Grid.SetColumn(radioButtonHaveYouTalkedToYourEmployerNo, 1);
        pageHaveYouTalkedToYourEmployerGrid.Children.Add(radioButtonHaveYouTalkedToYourEmployerNo);

        verticalLayoutHaveYouTalkedToYourEmployer.Children.Add(pageHaveYouTalkedToYourEmployerGrid);

        var haveYouTalkedToYourEmployerSelectionErrorMessageLabel = new Label();
        haveYouTalkedToYourEmployerSelectionErrorMessageLabel.SetBinding(Label.TextProperty, nameof(UpdateUsReturnToWorkViewModel.HaveYouTalkedToYourEmployerSelectionErrorMessage));
        haveYouTalkedToYourEmployerSelectionErrorMessageLabel.Style = (Style)Resources["ErrorMessageLabel"];
        haveYouTalkedToYourEmployerSelectionErrorMessageLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(UpdateUsReturnToWorkViewModel.IsHaveYouTalkedToYourEmployerSelectionErrorMessageVisible));
        verticalLayoutHaveYouTalkedToYourEmployer.Children.Add(haveYouTalkedToYourEmployerSelectionErrorMessageLabel);

        // When do you expect to return to your normal duties and hours fields - UI
        VerticalStackLayout verticalLayoutWhenDoYouExpectInner = new VerticalStackLayout { Style = (Style)Resources["VerticalDataFieldLayout"] };
        Label whenDoYouExpectTitleLabel = new Label()
        {
            Style = (Style)Resources["BoldLabel"],
            Text = GarvorioResources.UpdateUs_ReturnToWork_Question_HaveYouTalkedToYourEmployer_WhenDoYou
        };
        verticalLayoutWhenDoYouExpectInner.Children.Add(whenDoYouExpectTitleLabel);

        HorizontalStackLayout horizontalLayoutWhenDoYouExpect = new HorizontalStackLayout { Spacing = 20 };
        WhenDoYouExpectUnknownCheckBox = new CheckBox();
        WhenDoYouExpectUnknownCheckBox.SetBinding(CheckBox.IsCheckedProperty, new Binding(nameof(UpdateUsReturnToWorkViewModel.WhenDoYouExpectUnknownCheckBoxChecked)));
        horizontalLayoutWhenDoYouExpect.Children.Add(WhenDoYouExpectUnknownCheckBox);

        var whenDoYouExpectUnknownCheckBoxLabel = new Label
        {
            Style = (Style)Resources["CheckBoxLabelStyle"],
            Text = GarvorioResources.UpdateUs_CheckboxText_Unknown
        };
        horizontalLayoutWhenDoYouExpect.Children.Add(whenDoYouExpectUnknownCheckBoxLabel);

        verticalLayoutWhenDoYouExpectInner.Children.Add(horizontalLayoutWhenDoYouExpect);

        MaterialDatePicker whenDoYouExpectReturnDateInput = new()
        {
            Label = GarvorioResources.UpdateUs_ReturnToWork_PlaceHolder_Return_Date
        };
        whenDoYouExpectReturnDateInput.SetBinding(MaterialDatePicker.DateProperty, nameof(UpdateUsReturnToWorkViewModel.WhenDoYouExpectReturnDate));
        verticalLayoutWhenDoYouExpectInner.Children.Add(whenDoYouExpectReturnDateInput);

        var whenDoYouExpectReturnDateErrorMessageLabel = new Label();
        whenDoYouExpectReturnDateErrorMessageLabel.SetBinding(Label.TextProperty, nameof(UpdateUsReturnToWorkViewModel.WhenDoYouExpectReturnDateErrorMessage));
        whenDoYouExpectReturnDateErrorMessageLabel.Style = (Style)Resources["ErrorMessageLabel"];
        whenDoYouExpectReturnDateErrorMessageLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(UpdateUsReturnToWorkViewModel.IsWhenDoYouExpectReturnDateErrorMessageVisible));
        verticalLayoutWhenDoYouExpectInner.Children.Add(whenDoYouExpectReturnDateErrorMessageLabel);

        verticalLayoutHaveYouTalkedToYourEmployer.Children.Add(verticalLayoutWhenDoYouExpectInner);

        verticalLayoutQuestions.Children.Add(verticalLayoutHaveYouTalkedToYourEmployer);

        // Detail/Notes - UI
        var additionalDetailsInput = new MaterialEditor();
        additionalDetailsInput.SetBinding(MaterialEditor.TextProperty, nameof(UpdateUsReturnToWorkViewModel.AdditionalDetails));
        additionalDetailsInput.MaxLength = 1002;
        additionalDetailsInput.Placeholder = GarvorioResources.UpdateUs_ReturnToWork_PlaceHolder_Additional_Details;

        additionalDetailsInput.SetBinding(VisualElement.IsVisibleProperty, nameof(UpdateUsReturnToWorkViewModel.IsAdditionalDetialsVisible));

        verticalLayoutQuestions.Children.Add(additionalDetailsInput);

        verticalLayoutPageInner.Children.Add(verticalLayoutQuestions);

        // Contact details/Send update - UI
        Label contactMessageLabel = new Label { Style = (Style)Resources["RegularLabel"], VerticalOptions = LayoutOptions.Center };
        FormattedString contactFormattedString = new FormattedString();
        Span contactMessageSpanElement = new Span { Text = GarvorioResources.UpdateUs_ReturnToWork_ContactMessage };
        var contactMessageSpanLinkElement = new Span { Text = ContactInfo.TollFreeCAContact, Style = (Style)Resources["RegularLabel"], TextColor = (Color)Application.Current!.Resources["JalmeniaBlueColor"] };
        TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
        tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, nameof(UpdateUsReturnToWorkViewModel.DialPhoneNumberCommand));
        tapGestureRecognizer.SetValue(TapGestureRecognizer.CommandParameterProperty, ContactInfo.TollFreeCAContact);
        contactMessageSpanLinkElement.GestureRecognizers.Add(tapGestureRecognizer);
        contactFormattedString.Spans.Add(contactMessageSpanElement);
        contactFormattedString.Spans.Add(contactMessageSpanLinkElement);
        contactMessageLabel.FormattedText = contactFormattedString;
        verticalLayoutPageInner.Children.Add(contactMessageLabel);

        Grid buttonContainer = new Grid { ColumnSpacing = 10 };
        buttonContainer.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
        buttonContainer.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

        var sendUpdateCancelButton = new Button { Text = GarvorioResources.SendUpdate_CancelButtonText };
        Grid.SetColumn(sendUpdateCancelButton, 0);
        sendUpdateCancelButton.Style = (Style)Resources["OppositeLongTextButton"];
        sendUpdateCancelButton.SetBinding(Button.CommandProperty, nameof(UpdateUsReturnToWorkViewModel.CancelCommand));
        buttonContainer.Children.Add(sendUpdateCancelButton);

        var sendUpdateSubmitButton = new Button { Text = GarvorioResources.SendUpdate_SubmitUpdateButton };
        Grid.SetColumn(sendUpdateSubmitButton, 1);
        sendUpdateSubmitButton.Style = (Style)Resources["RegularLongTextButton"];
        sendUpdateSubmitButton.SetBinding(Button.CommandProperty, nameof(UpdateUsReturnToWorkViewModel.SendUpdateCommand));
        buttonContainer.Children.Add(sendUpdateSubmitButton);

        verticalLayoutPageInner.Children.Add(buttonContainer);

        // Finalize by adding to main vertical stack layout and then parent ScrollView
        contentBox.Content = verticalLayoutPageInner;
        verticalLayoutContent.Children.Add(contentBox);
        this.Content = new ScrollView
        {
            Content = verticalLayoutContent
        };
    }
}
