using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.ExpenseSubmission.AddEditExpense;

/// <summary>
/// The page of one expense: when its check finds an error, the page scrolls to the message.
/// </summary>
public abstract class BaseExpenseSubmissionAddEditPage : BaseTemplatedPage
{
    /// <summary>
    /// Scrolls the label showing the message into the middle of the scroll view; nothing happens
    /// when no label in it shows that message.
    /// </summary>
    protected void ScrollToElementWithMessage(ScrollView scrollView, string message)
    {
        var label = scrollView.GetVisualTreeDescendants().OfType<Label>().FirstOrDefault(label => label.Text == message);
        if (label != null)
        {
            _ = scrollView.ScrollToAsync(label, ScrollToPosition.Center, true);
        }
    }
}
