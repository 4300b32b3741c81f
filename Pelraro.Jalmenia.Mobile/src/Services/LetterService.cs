/*
 * Calls the secure proxy API's letter endpoints through the base class's PostAsync and returns
 * either the whole response or one part of it. GetLastLetterDate reuses GetAllLetters, so reading
 * one date costs a full letter request. The list method turns a missing list into an empty one,
 * and the document method passes a missing document on as null.
 */
using Pelraro.Jalmenia.Common.Models.Letters;
using Pelraro.Jalmenia.Common.Models.Requests;
using Pelraro.Jalmenia.Common.Models.Responses;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;

namespace Pelraro.Jalmenia.Mobile.Services
{
    /// <summary>
    /// The signed-in user's letters and their documents.
    /// </summary>
    public class LetterService : ApiService, ILetterService
    {
        public LetterService(ISystemService systemService, INetworkCancellationService networkCancellationService)
            : base(systemService, networkCancellationService)
        {
        }

        public async Task<DateTime?> GetLastLetterDate()
        {
            // The date is read from the full letter list response, so this makes the same request
            // as GetAllLetters.
            var response = await GetAllLetters();
            return response.LatestLetterDate;
        }

        public Task<GetLettersResponse> GetLettersByClaimNumber(string claimNumber)
        {
            return PostAsync<GetLettersResponse>("api/Letter/GetLettersByClaimNumber", new ClaimRequest { ClaimNumber = claimNumber });
        }

        public Task<GetLettersResponse> GetAllLetters()
        {
            return PostAsync<GetLettersResponse>("api/Letter/GetLetters");
        }

        public async Task<IList<Letter>> GetLettersForCompensationRateScreen()
        {
            var response = await PostAsync<GetLettersResponse>("api/Letter/GetCompensationRateLetters");
            // A missing list comes back as an empty one, so callers can enumerate the result
            // without a null check.
            return response.Letters ?? new List<Letter>();
        }

        /// <summary>
        /// Null when the document cannot be had.
        /// </summary>
        public async Task<byte[]> GetDocument(GetDocumentRequest request)
        {
            var response = await PostAsync<GetDocumentResponse>("api/Letter/GetDocument", request);
            // The null-conditional covers a response that has no document, and the result is then
            // null.
            return response.Document?.DocumentBinary;
        }
    }
}
