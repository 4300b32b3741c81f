/*
 * Runs the expense submission flow through the app and checks both the printed screens and the
 * expense records saved on the sample user. StartSubmission gets past the opening pages and
 * accepts the terms without picking a claim. Day builds dates relative to today, so the date
 * checks hold on any run date. The tests cover two expenses submitted with and without a receipt
 * photo, and a refused empty amount and future date. They also cover an edit from the review page,
 * and a claim's history starting a new submission.
 */
using Pelraro.Tests.TestSupport;

namespace Pelraro.Tests.App;

/// <summary>Expense submission: claim, eligible expenses, terms, expense type, add/edit, review and submit, history.</summary>
public class ExpenseTests
{
    const string User = "avery.lindqvist@example.com";
    /// <summary>
    /// Automation ids of the date picker and cost entry that every expense page uses.
    /// </summary>
    const string Date = "DatePicker_ExpenseSubmissionDateView_ExpenseDate";
    const string Cost = "Entry_ExpenseSubmissionCostView_ExpenseCost";

    static readonly string[] SignIn =
    {
        "tap NextButton", "tap NextButton", "tap NextButton", "tap SignInButton",
        $"type UserNameEntry {User}", "type PasswordEntry Spruce-Trail-42", "tap LoginButton",
    };

    // Avery's last expense is more than a year old, so the eligible expenses show first; then the
    // claim, and the terms accepted with Next.
    static readonly string[] StartSubmission = { "tap Expenses", "tap Close", "tap Next", "tap Next" };

    /// <summary>
    /// Formats a date offset from today as yyyy-MM-dd for the date command, e.g. Day(-3) is three
    /// days ago and Day(1) is tomorrow.
    /// </summary>
    static string Day(int daysFromToday) => DateTime.Today.AddDays(daysFromToday).ToString("yyyy-MM-dd");

    [Fact]
    public async Task A_parking_and_a_taxi_expense_are_submitted_against_the_chosen_claim_and_the_history_lists_both()
    {
        await using var phone = await Phone.StartAsync();
        // Picks claim 4795530 explicitly, then adds a parking expense with a library photo and a
        // taxi expense without one.
        var output = await phone.RunAsync(SignIn.Concat(new[]
        {
            "tap Expenses", "show", "tap Close", "pick \"Select a claim\" 4795530", "tap Next", "tap Next",
            "tap Parking", "type ProviderName City Hospital Parkade", $"date {Date} {Day(-3)}", $"type {Cost} 12.50",
            "tap \"Add photo\"", "answer \"Choose from library\"", "tap Next",
            "tap \"Add another expense\"", "tap Taxi", "type ExpenseProviderName Prairie Cabs", $"date {Date} {Day(-2)}", $"type {Cost} 23.75", "tap Next",
            "show", "tap Submit", "answer Done", "tap Expenses", "tap \"Expense history\"", "show",
        }).ToArray());
        Assert.Contains("page: Eligible expenses", output);
        // Slices from the review page header to the end, so the review checks skip the earlier
        // pages.
        var review = output[output.IndexOf("page: Review your expenses\n  ")..];
        Assert.Contains("City Hospital Parkade", review);
        Assert.Contains("photo-library-1.png", review);
        Assert.Contains("Prairie Cabs", review);
        Assert.Contains("[Alert] Your expenses have been submitted.", output);

        var history = output[output.LastIndexOf("> show")..];
        // The user starts with two expenses (see the count check below), so adding two gives the
        // four items listed.
        Assert.Contains("[CollectionView] 4 items", history);
        Assert.Contains("- Travel - 4795530", history);
        Assert.Contains("$12.50", history);
        Assert.Contains("$23.75", history);

        var submitted = phone.Store.FindUser(User).Expenses.Where(e => e.History.ClaimNumber == "4795530" && e.History.ExpenseType == "Travel").ToList();
        // Filters to the new travel expenses of claim 4795530. They keep submission order, parking
        // 12.50 then taxi 23.75, and their amounts are stored as strings.
        Assert.Equal(new[] { "12.50", "23.75" }, submitted.Select(e => e.History.ExpenseAmount));
        Assert.Equal(DateTime.Today.AddDays(-3), submitted[0].History.ExpenseDate);
        var receipt = submitted[0].PaymentRequest.PaymentDetails.Single().Receipt;
        // Choosing from the library saves the receipt with source Gallery and non-empty data. The
        // taxi had no photo, so its receipt is null.
        Assert.Equal("Gallery", receipt.Source);
        Assert.NotEmpty(receipt.Data);
        Assert.Null(submitted[1].PaymentRequest.PaymentDetails.Single().Receipt);
    }

    [Fact]
    public async Task An_expense_with_an_empty_amount_or_a_future_date_stays_on_its_page_with_the_messages()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(SignIn.Concat(StartSubmission).Concat(new[]
        {
            "tap Parking", "type ProviderName City Hospital Parkade", $"date {Date} {Day(1)}", "tap Next", "show",
        }).ToArray());
        // A date one day ahead is refused with a message naming it, and the picker stays at
        // "(none)", so the page also asks for the service date.
        Assert.Contains($"{Day(1)} is outside", output);
        var page = output[output.LastIndexOf("> show")..];
        Assert.Contains("Parking expense", page);
        Assert.Contains("Service date = (none)", page);
        Assert.Contains("Please enter the service date.", page);
        Assert.Contains("Please enter a valid amount.", page);
        // The count stays at the two starting expenses, so nothing was submitted.
        Assert.Equal(2, phone.Store.FindUser(User).Expenses.Count);
    }

    [Fact]
    public async Task An_added_expense_edited_from_the_review_is_submitted_as_saved()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(SignIn.Concat(StartSubmission).Concat(new[]
        {
            "tap \"Other medical\"", "show", "type ExpenseDescription Knee brace", $"date {Date} {Day(-5)}", $"type {Cost} 40", "tap Next",
            "tap Edit", $"type {Cost} 45.60", "tap Save", "show", "tap Submit", "answer Done",
        }).ToArray());
        Assert.Contains("Other medical expense", output);
        Assert.Contains("$45.60", output[output.LastIndexOf("> show")..]);
        var submitted = phone.Store.FindUser(User).Expenses.Last();
        // No claim was picked, so the expense goes to 4820117. Other medical is saved as "Non
        // Travel", and the edited 45.60 replaces the 40 typed first.
        Assert.Equal(("Non Travel", "4820117", "45.60"), (submitted.History.ExpenseType, submitted.History.ClaimNumber, submitted.History.ExpenseAmount));
        Assert.Equal("Knee brace", submitted.PaymentRequest.PaymentDetails.Single().AdditionalDetail);
    }

    [Fact]
    public async Task The_history_of_a_claim_lists_its_expenses_and_a_new_submission_from_it_starts_on_that_claim()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(SignIn.Concat(new[]
        {
            "tap \"All claims\"", "tap 4795530", "tap \"Expense history\"", "show", "tap ButtonLabel", "tap Close", "show",
        }).ToArray());
        // The slice runs from the history header up to the last show, which keeps the history dump
        // apart from the submission page opened after it. If the header is missing, IndexOf gives
        // -1 and the range throws.
        var history = output[output.IndexOf("page: Expense history\n  ")..output.LastIndexOf("> show")];
        Assert.Contains("[CollectionView] 1 item", history);
        Assert.Contains("- Non Travel - 4795530", history);
        Assert.Contains("$312.00", history);
        Assert.Contains("Payment issued", history);
        // Starting a submission from the claim's history puts that claim in the new submission's
        // claim picker.
        Assert.Contains("Select a claim = \"4795530", output[output.LastIndexOf("> show")..]);
    }
}
