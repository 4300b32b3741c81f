/*
 * Turns one expense submission into a SubmitExpenseRequest and posts it, and reads the submitted
 * expense history, both through ApiService on the signed-in client. SubmitExpense maps each
 * expense to a payment request with one detail line, using ToDescriptionCode for its code and
 * ReadReceipt for its photo.
 */
using System.Globalization;
using System.Security.Cryptography;
using Pelraro.Jalmenia.Mobile.Models.ExpenseSubmission;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace Pelraro.Jalmenia.Mobile.Services
{
    /// <summary>
    /// Sends the expenses of one submission as payment requests against its claim, each with its
    /// receipt photo when one was added, and reads the user's submitted expenses.
    /// </summary>
    public class ExpenseService : ApiService, IExpenseService
    {
        public ExpenseService(ISystemService systemService, INetworkCancellationService networkCancellationService)
            : base(systemService, networkCancellationService)
        {
        }

        public async Task<SubmitExpenseResponse> SubmitExpense(ExpenseSubmissionData expenseSubmissionData)
        {
            var request = new SubmitExpenseRequest
            {
                ClaimNumber = expenseSubmissionData.ExpenseSubmissionClaim.ClaimNumber,
                PaymentRequests = new List<PaymentRequest>(),
            };
            // One PaymentRequest per expense, in their order, with each receipt read in turn as
            // the loop awaits it; an empty ExpenseData sends no payment requests.
            foreach (var expense in expenseSubmissionData.ExpenseData)
            {
                // The provider name, when set, stands as the payment description, else the expense
                // description.
                request.PaymentRequests.Add(new PaymentRequest
                {
                    ExpenseType = expense.ExpenseType.ExpenseTypeEnum,
                    PaymentDescription = expense.ProviderName ?? expense.Description,
                    PaymentDate = expense.Date,
                    PaymentDetails = new List<PaymentDetails>
                    {
                        new PaymentDetails
                        {
                            // NumberStyles.Currency accepts the culture's symbol and separators,
                            // so "$1,234.50" in an English Canadian culture gives 1234.5; text it
                            // can't read throws FormatException and nothing is posted.
                            DescriptionCode = ToDescriptionCode(expense.ExpenseType.ExpenseTypeEnum),
                            // The cost was checked on its page as an amount in the user's culture.
                            RequestedAmount = double.Parse(expense.Cost, NumberStyles.Currency, CultureInfo.CurrentCulture),
                            Receipt = await ReadReceipt(expense),
                            AdditionalDetail = expense.Description,
                        },
                    },
                });
            }
            // The whole request goes in one post, after every receipt has been read.
            return await PostAsync<SubmitExpenseResponse>("api/Expense/SubmitExpense", request);
        }

        public async Task<List<ExpenseHistory>> GetExpenseHistory()
        {
            var response = await PostAsync<ExpenseHistoryResponse>("api/Expense/ExpenseHistory");
            // A missing history becomes an empty list.
            return response.ExpenseHistory ?? new List<ExpenseHistory>();
        }

        /// <summary>
        /// Taxi and Parking keep their own codes, Prescriptions maps to Default, and every other
        /// expense type falls to Other.
        /// </summary>
        private static DescriptionCodes ToDescriptionCode(ExpenseTypes expenseType) => expenseType switch
        {
            ExpenseTypes.Taxi => DescriptionCodes.Taxi,
            ExpenseTypes.Parking => DescriptionCodes.Parking,
            ExpenseTypes.Prescriptions => DescriptionCodes.Default,
            _ => DescriptionCodes.Other,
        };

        /// <summary>
        /// The photo file picked for the expense, with its SHA-256 checksum; null when no photo
        /// was added.
        /// </summary>
        private static async Task<ReceiptUpload> ReadReceipt(Expense expense)
        {
            // Only a file-backed image is read; an image from any other kind of source gives no
            // receipt.
            if (expense.ImageSource is not FileImageSource photo)
            {
                return null;
            }
            var data = await File.ReadAllBytesAsync(photo.File);
            // The checksum is the 32-byte SHA-256 hash of the same bytes sent as Data.
            return new ReceiptUpload { Data = data, CheckSum = SHA256.HashData(data), Source = expense.ImageSourceType };
        }
    }
}
