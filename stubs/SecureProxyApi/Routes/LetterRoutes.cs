// Stand-in for the secure proxy API (not part of the app): the Letter routes (003 GetLettersResponse
// and GetDocumentResponse), computed from the signed-in user's stored letters. A letter's document
// is a one-page PDF made from the letter and its claim.
using System.Globalization;
using System.Text;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.Common.Models.Crws;
using Pelraro.Jalmenia.Common.Models.Letters;
using Pelraro.Jalmenia.Common.Models.Requests;
using Pelraro.Jalmenia.Common.Models.Responses;
using SecureProxyApi.Auth;
using SecureProxyApi.Data;

namespace SecureProxyApi.Routes;

public static class LetterRoutes
{
    public static void MapLetterRoutes(this IEndpointRouteBuilder app)
    {
        var letters = app.MapGroup("api/Letter").RequireSignedInUser();

        letters.MapPost("GetLetters", (HttpContext http, DataStore store) =>
            Letters(http, store, letter => true));

        letters.MapPost("GetLettersByClaimNumber", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<ClaimRequest>(http.Request);
            return Letters(http, store, letter => letter.ClaimNumber == request.ClaimNumber);
        });

        // The letters that tell a claim's compensation rate: those of the rate letters' form codes.
        letters.MapPost("GetCompensationRateLetters", (HttpContext http, DataStore store) =>
            Letters(http, store, letter => store.Data.System.CompensationRateLetterFormCodes.Contains(letter.DocumentFormCode)));

        // The document of one of the user's letters (its claim, id and version).
        letters.MapPost("GetDocument", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<GetDocumentRequest>(http.Request);
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                if (!user.IsVerified)
                {
                    return Json.Ok(new GetDocumentResponse { BaseResponseCode = ResponseCodes.OK, GetDocumentResponseCode = GetDocumentResponseCodes.UnverifiedUser });
                }
                var letter = user.Letters.FirstOrDefault(l => l.ClaimNumber == request.ClaimNumber && l.DocumentId == request.DocumentId && l.VersionNumber == request.VersionNumber);
                if (letter == null || store.Data.System.LettersUnavailable)
                {
                    return Json.Ok(new GetDocumentResponse
                    {
                        BaseResponseCode = letter == null ? ResponseCodes.OK : ResponseCodes.ServiceUnavailable,
                        GetDocumentResponseCode = GetDocumentResponseCodes.Error,
                    });
                }
                var claim = user.Claims.FirstOrDefault(c => c.ClaimNumber == letter.ClaimNumber);
                return Json.Ok(new GetDocumentResponse
                {
                    BaseResponseCode = ResponseCodes.OK,
                    GetDocumentResponseCode = GetDocumentResponseCodes.Ok,
                    Document = new Document
                    {
                        DocumentBinary = Pdf(
                            letter.LetterName,
                            "Claim number: " + letter.ClaimNumber,
                            "Date of accident: " + letter.DateOfAccident.ToString("MMMM d, yyyy", CultureInfo.InvariantCulture),
                            "Sent: " + letter.LetterSentDate.ToString("MMMM d, yyyy", CultureInfo.InvariantCulture),
                            "To: " + (claim?.Claimant ?? user.Profile?.DisplayFullName),
                            "Form " + letter.DocumentFormCode + ", version " + letter.VersionNumber),
                        FileName = letter.DocumentId + ".pdf",
                        PageCount = 1,
                    },
                });
            }
        });
    }

    /// <summary>
    /// The user's letters that match, with the latest one's date. Unverified users get none
    /// (UnverifiedClientId); while the letter repository is down the answer is ServiceUnavailable.
    /// </summary>
    private static IResult Letters(HttpContext http, DataStore store, Func<Letter, bool> matches)
    {
        var user = http.SignedInUser();
        lock (store.Sync)
        {
            if (!user.IsVerified)
            {
                return Json.Ok(new GetLettersResponse { BaseResponseCode = ResponseCodes.OK, GetLettersResponseCode = GetLettersResponseCodes.UnverifiedClientId });
            }
            if (store.Data.System.LettersUnavailable)
            {
                return Json.Ok(new GetLettersResponse { BaseResponseCode = ResponseCodes.ServiceUnavailable, GetLettersResponseCode = GetLettersResponseCodes.Error });
            }
            var found = user.Letters.Where(matches).ToList();
            return Json.Ok(new GetLettersResponse
            {
                BaseResponseCode = ResponseCodes.OK,
                GetLettersResponseCode = GetLettersResponseCodes.Ok,
                Letters = found,
                LatestLetterDate = found.Count > 0 ? found.Max(l => l.LetterSentDate) : null,
            });
        }
    }

    /// <summary>A one-page PDF showing the lines in Helvetica.</summary>
    private static byte[] Pdf(params string[] lines)
    {
        var text = new StringBuilder("BT /F1 14 Tf 72 720 Td 18 TL");
        foreach (var line in lines)
        {
            var escaped = new string((line ?? "").Select(c => c < 32 || c > 126 ? '?' : c).ToArray())
                .Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
            text.Append(" (").Append(escaped).Append(") Tj T*");
        }
        text.Append(" ET");

        var objects = new[]
        {
            "<< /Type /Catalog /Pages 2 0 R >>",
            "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
            "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Contents 4 0 R /Resources << /Font << /F1 5 0 R >> >> >>",
            $"<< /Length {text.Length} >>\nstream\n{text}\nendstream",
            "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
        };
        var pdf = new StringBuilder("%PDF-1.4\n");
        var offsets = new List<int>();
        for (var i = 0; i < objects.Length; i++)
        {
            offsets.Add(pdf.Length);
            pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
        }
        var xref = pdf.Length;
        pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
        foreach (var offset in offsets)
        {
            pdf.Append($"{offset:D10} 00000 n \n");
        }
        pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
        return Encoding.ASCII.GetBytes(pdf.ToString());
    }
}
