/*
 * Builds the EFT application form in code rather than XAML, as a vertical stack of a back button,
 * a locked-feature message and six validated text entries. Every binding is a property-name path
 * resolved against the BindingContext the controls inherit from the page. Each entry goes through
 * one shared helper that wires its value, its enabled state, validation on focus loss, and an
 * error label beneath it. The single FeatureAvailable flag drives both the message's visibility
 * and whether the entries accept input.
 */
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Converters;
using Microsoft.Maui.Controls;
using Pelraro.Jalmenia.Mobile.CustomRenderers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.ViewModels.Eft;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.Eft;

public partial class EftApplicationPage : BaseTemplatedPage
{
        private View CreateEftFormContent()
        {
            // Children render top to bottom in the order they are added, so the three confirm
            // fields appear after all three primary fields.
            var layout = new VerticalStackLayout();

            var backButton = new Button { Text = "Back" };
            backButton.SetBinding(Button.CommandProperty, nameof(EftApplicationViewModel.BackCommand));
            layout.Add(backButton);

            var featureLockedLabel = new Label();
            // The converter flips FeatureAvailable: when it is false, the label becomes visible,
            // and when it is true, the label is hidden.
            featureLockedLabel.SetBinding(VisualElement.IsVisibleProperty, nameof(EftApplicationViewModel.FeatureAvailable), BindingMode.Default, new InvertedBoolConverter());
            featureLockedLabel.SetBinding(Label.TextProperty, nameof(EftApplicationViewModel.FeatureLockedEFTMessage), BindingMode.TwoWay);
            var messageTap = new TapGestureRecognizer();
            messageTap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(EftApplicationViewModel.MessagePopupCommand));
            featureLockedLabel.GestureRecognizers.Add(messageTap);
            layout.Add(featureLockedLabel);

            // The three primary entries are kept in page members. The confirm entries are created
            // inline and can only be reached through the layout.
            BranchNumber = new NoClipboardEntry();
            AddValidatedField(layout, BranchNumber,
                nameof(EftApplicationViewModel.BranchNumber),
                nameof(EftApplicationViewModel.ValidateBranchNumberCommand),
                nameof(EftApplicationViewModel.BranchNumberErrorMessage),
                nameof(EftApplicationViewModel.IsBranchNumberErrorMessageVisible));

            BankId = new NoClipboardEntry();
            AddValidatedField(layout, BankId,
                nameof(EftApplicationViewModel.BankId),
                nameof(EftApplicationViewModel.ValidateBankIdCommand),
                nameof(EftApplicationViewModel.BankIdErrorMessage),
                nameof(EftApplicationViewModel.IsBankIdErrorMessageVisible));

            BankAccountNumber = new NoClipboardEntry();
            AddValidatedField(layout, BankAccountNumber,
                nameof(EftApplicationViewModel.BankAccountNumber),
                nameof(EftApplicationViewModel.ValidateBankAccountNumberCommand),
                nameof(EftApplicationViewModel.BankAccountNumberErrorMessage),
                nameof(EftApplicationViewModel.IsBankAccountNumberErrorMessageVisible));

            AddValidatedField(layout, new NoClipboardEntry(),
                nameof(EftApplicationViewModel.ConfirmBranchNumber),
                nameof(EftApplicationViewModel.ValidateConfirmBranchNumberCommand),
                nameof(EftApplicationViewModel.ConfirmBranchNumberErrorMessage),
                nameof(EftApplicationViewModel.IsConfirmBranchNumberErrorMessageVisible));

            AddValidatedField(layout, new NoClipboardEntry(),
                nameof(EftApplicationViewModel.ConfirmBankId),
                nameof(EftApplicationViewModel.ValidateConfirmBankIdCommand),
                nameof(EftApplicationViewModel.ConfirmBankIdErrorMessage),
                nameof(EftApplicationViewModel.IsConfirmBankIdErrorMessageVisible));

            AddValidatedField(layout, new NoClipboardEntry(),
                nameof(EftApplicationViewModel.ConfirmBankAccountNumber),
                nameof(EftApplicationViewModel.ValidateConfirmBankAccountNumberCommand),
                nameof(EftApplicationViewModel.ConfirmBankAccountNumberErrorMessage),
                nameof(EftApplicationViewModel.IsConfirmBankAccountNumberErrorMessageVisible));

            return layout;
        }

        private static void AddValidatedField(Layout layout, NoClipboardEntry entry, string valueSource, string validateCommand, string errorMessage, string errorMessageVisible)
        {
            // ".Value" is appended to the name. For example, "BankId" becomes the path
            // "BankId.Value", so the entry binds to the Value of the object held in that
            // view-model property, not to the property itself.
            entry.SetBinding(Entry.TextProperty, valueSource + ".Value", BindingMode.TwoWay);
            // This is the same flag that hides the locked message, so the fields are enabled
            // exactly when that message is hidden.
            entry.SetBinding(VisualElement.IsEnabledProperty, nameof(EftApplicationViewModel.FeatureAvailable));

            // Validation fires when the entry loses focus, not on each keystroke. No command
            // parameter is set, so the bound command receives none.
            var validateBehavior = new EventToCommandBehavior { EventName = nameof(VisualElement.Unfocused) };
            validateBehavior.SetBinding(EventToCommandBehavior.CommandProperty, validateCommand);
            entry.Behaviors.Add(validateBehavior);

            var errorLabel = new Label();
            errorLabel.SetBinding(Label.TextProperty, errorMessage, BindingMode.TwoWay);
            errorLabel.SetBinding(VisualElement.IsVisibleProperty, errorMessageVisible);

            // The entry is added before its label so each error message sits directly below its
            // own field.
            layout.Add(entry);
            layout.Add(errorLabel);
        }
}
