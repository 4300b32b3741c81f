using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Models.ExpenseSubmission;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.ExpenseSubmission;
using ColResources = Pelraro.Jalmenia.Mobile.resx.GarvorioResources;

namespace Pelraro.Jalmenia.Mobile.ViewModels.ExpenseSubmission.AddEditExpense;

/// <summary>
/// One expense being added to the submission, or one of its expenses being edited (passed as
/// "Expense"): its name, date, cost and receipt photo, and the check of what was entered. The
/// first error found is kept in FirstErrorMessage, so the page can scroll to it.
/// </summary>
[QueryProperty(nameof(ExpenseToEdit), "Expense")]
public abstract partial class BaseExpenseSubmissionAddEditViewModel : ExpenseSubmissionBaseViewModel
{
    // The submission's expense being edited; null while a new expense is added.
    private Expense _expenseToEdit;

    [ObservableProperty]
    private Expense _expense;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CancelButtonText))]
    private DateTime? _selectedDate;

    public bool IsDateErrorMessageVisible => !string.IsNullOrEmpty(DateErrorMessage);

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsDateErrorMessageVisible))]
    private string _dateErrorMessage;

    public bool IsCostErrorMessageVisible => !string.IsNullOrEmpty(CostErrorMessage);

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsCostErrorMessageVisible))]
    private string _costErrorMessage;

    public bool IsProviderNameErrorMessageVisible => !string.IsNullOrEmpty(ProviderNameErrorMessage);

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsProviderNameErrorMessageVisible))]
    private string _providerNameErrorMessage;

    protected BaseExpenseSubmissionAddEditViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        Expense = new Expense
        {
            Claim = ExpenseSubmissionData.ExpenseSubmissionClaim,
            ExpenseType = ExpenseSubmissionData.PreviousExpenseType,
        };
        Commands.AddRange(
            new List<IAsyncRelayCommand>()
            {
                AddExpenseCommand,
                SaveExpenseCommand,
                ReturnCommand,
                AddPhotoCommand,
            });
    }

    /// <summary>
    /// The expense to edit: the page works on a copy, which Save puts in its place.
    /// </summary>
    public Expense ExpenseToEdit
    {
        get => _expenseToEdit;
        set
        {
            _expenseToEdit = value;
            Expense = Copy(value);
            SelectedDate = value.Date;
            OnPropertyChanged(nameof(IsNewExpense));
            OnPropertyChanged(nameof(CancelButtonText));
        }
    }

    public bool IsNewExpense => _expenseToEdit == null;

    /// <summary>
    /// The first error message of the last check, top of the page first; null when none.
    /// </summary>
    public string FirstErrorMessage { get; private set; }

    public DateTime MaximumDate => DateTime.Today;

    public abstract string ExpenseSubmissionDatePlaceholder { get; }

    protected abstract string RequiredDateErrorMessage { get; }

    public virtual string ReceiptTooltipText => ColResources.ExpenseReceipt_Tootip_Text;

    /// <summary>
    /// A new expense nothing was entered for is left with Back; otherwise leaving it is Cancel.
    /// </summary>
    public string CancelButtonText => IsNewExpense && IsFormEmpty
        ? ColResources.ExpenseSubmission_BackButton
        : ColResources.ExpenseSubmission_CancelButton;

    private bool IsFormEmpty =>
        string.IsNullOrWhiteSpace(Expense.ProviderName)
        && string.IsNullOrWhiteSpace(Expense.Description)
        && string.IsNullOrWhiteSpace(Expense.Cost)
        && SelectedDate == null
        && Expense.ImageSource == null;

    /// <summary>
    /// Checks the expense's name or description and sets its error message; returns the message,
    /// empty when it is right.
    /// </summary>
    protected abstract string ValidateName();

    protected string ValidateProviderName(string errorMessage)
    {
        return ProviderNameErrorMessage = string.IsNullOrWhiteSpace(Expense.ProviderName) ? errorMessage : string.Empty;
    }

    private bool Validate()
    {
        var errorMessages = new[]
        {
            ValidateName(),
            // The date picker offers no day after MaximumDate, so a chosen day is a valid one.
            DateErrorMessage = SelectedDate == null ? RequiredDateErrorMessage : string.Empty,
            CostErrorMessage = decimal.TryParse(Expense.Cost, NumberStyles.Currency, CultureInfo.CurrentCulture, out var cost) && cost > 0
                ? string.Empty
                : ColResources.ExpenseSubmission_Error_Cost,
        };
        FirstErrorMessage = errorMessages.FirstOrDefault(message => !string.IsNullOrEmpty(message));
        return FirstErrorMessage == null;
    }

    [RelayCommand]
    private void CheckFormEmpty()
    {
        OnPropertyChanged(nameof(CancelButtonText));
    }

    /// <summary>
    /// Adds the expense to the submission. The first one opens the review of the submission;
    /// another one returns to it, past the choice of its type.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task AddExpense()
    {
        if (!Validate())
        {
            return;
        }

        try
        {
            await SetIsSubmitting(true);

            Expense.Date = SelectedDate.Value;
            bool isAnotherExpense = ExpenseSubmissionData.ExpenseData.Count > 0;
            ExpenseSubmissionData.ExpenseData.Add(Expense);
            if (isAnotherExpense)
            {
                await NavigationService.ShellPopAsync(2);
            }
            else
            {
                await NavigationService.ShellPushAsync<ExpenseSubmissionReviewPage>();
            }
        }
        catch (Exception e)
        {
            OnApplicationErrorOccurred(e);
        }
        finally
        {
            await SetIsSubmitting(false);
        }
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task SaveExpense()
    {
        if (!Validate())
        {
            return;
        }

        try
        {
            await SetIsSubmitting(true);

            Expense.Date = SelectedDate.Value;
            var expenses = ExpenseSubmissionData.ExpenseData;
            expenses[expenses.IndexOf(_expenseToEdit)] = Expense;
            await NavigationService.ShellPopAsync();
        }
        catch (Exception e)
        {
            OnApplicationErrorOccurred(e);
        }
        finally
        {
            await SetIsSubmitting(false);
        }
    }

    /// <summary>
    /// Leaves the page; what was entered is lost, so the user confirms first unless nothing was.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Return()
    {
        try
        {
            await SetIsSubmitting(true);

            if (!IsNewExpense || !IsFormEmpty)
            {
                bool shouldLeave = await Shell.Current.DisplayAlert(
                    title: IsNewExpense ? ColResources.ExpenseSubmission_CancelExpenseTitle : ColResources.ExpenseSubmission_CancelEditTitle,
                    message: IsNewExpense ? ColResources.ExpenseSubmission_CancelExpenseMessage : ColResources.ExpenseSubmission_CancelEditMessage,
                    accept: IsNewExpense ? ColResources.ExpenseSubmission_CancelExpensePositive : ColResources.ExpenseSubmission_CancelEditPositive,
                    cancel: ColResources.ExpenseSubmission_CancelExpenseNegative);
                if (!shouldLeave)
                {
                    return;
                }
            }

            await NavigationService.ShellPopAsync();
        }
        catch (Exception e)
        {
            OnApplicationErrorOccurred(e);
        }
        finally
        {
            await SetIsSubmitting(false);
        }
    }

    /// <summary>
    /// The receipt photo, taken with the camera or chosen from the library.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task AddPhoto()
    {
        var takePhoto = ColResources.ExpenseSubmission_TakePhotoOption;
        var selectPhoto = ColResources.ExpenseSubmission_SelectPhotoOption;
        string choice = null;
        try
        {
            await SetIsSubmitting(true);

            choice = await Shell.Current.DisplayActionSheet(
                ColResources.ExpenseSubmission_ChoosePhotoMethodOption,
                ColResources.ExpenseSubmission_CancelButton,
                null,
                takePhoto,
                selectPhoto);
            var photo = choice == takePhoto ? await MediaPicker.Default.CapturePhotoAsync()
                : choice == selectPhoto ? await MediaPicker.Default.PickPhotoAsync()
                : null;
            if (photo == null)
            {
                return;
            }

            Expense.PhotoName = photo.FileName;
            Expense.ImageSource = ImageSource.FromFile(photo.FullPath);
            Expense.ImageSourceType = choice == takePhoto ? "Camera" : "Gallery";
            OnPropertyChanged(nameof(Expense));
            OnPropertyChanged(nameof(CancelButtonText));
        }
        catch (PermissionException)
        {
            await Shell.Current.DisplayAlert(
                choice == takePhoto ? ColResources.Error_NeedCameraPermissionTitle : ColResources.Error_NeedPhotoPermissionTitle,
                choice == takePhoto ? ColResources.Error_NeedCameraPermissionMessage : ColResources.Error_NeedPhotoPerrmissionMessage,
                ColResources.ExpenseSubmission_Close);
        }
        catch (Exception e)
        {
            OnApplicationErrorOccurred(e);
        }
        finally
        {
            await SetIsSubmitting(false);
        }
    }

    private static Expense Copy(Expense expense) => new()
    {
        Claim = expense.Claim,
        ExpenseType = expense.ExpenseType,
        ProviderName = expense.ProviderName,
        Description = expense.Description,
        AcademicDescription = expense.AcademicDescription,
        Date = expense.Date,
        Cost = expense.Cost,
        PhotoName = expense.PhotoName,
        ImageSource = expense.ImageSource,
        ImageSourceType = expense.ImageSourceType,
        IsPrescriptionExpenseAdditionInfoVisible = expense.IsPrescriptionExpenseAdditionInfoVisible,
        IsTaxiExpenseAdditionInfoVisible = expense.IsTaxiExpenseAdditionInfoVisible,
    };
}
