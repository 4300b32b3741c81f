// Stand-in for the secure proxy API (not part of the app): the ContactUs routes, which take a
// ContactUsRequest (the fields of an e-mail content object) and keep each message sent.
using Pelraro.Jalmenia.Common.Constants;
using Pelraro.Jalmenia.Common.Models.Requests;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;
using SecureProxyApi.Auth;
using SecureProxyApi.Data;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.BaseResponse;

namespace SecureProxyApi.Routes;

public static class ContactUsRoutes
{
    private static readonly string[] UpdateCategories =
    {
        ContactUsCategoryConstants.UpdateCategory_ReturnToWork,
        ContactUsCategoryConstants.UpdateCategory_ModifiedWorkUpdate,
        ContactUsCategoryConstants.UpdateCategory_MileageRequest,
        ContactUsCategoryConstants.UpdateCategory_MedicalTreatmentUpdate,
        ContactUsCategoryConstants.UpdateCategory_Other,
    };

    public static void MapContactUsRoutes(this IEndpointRouteBuilder app)
    {
        var contactUs = app.MapGroup("api/ContactUs").RequireSignedInUser();

        // An update (UpdateUsEmailContent) about one of the user's own claims, in one of the
        // update categories.
        contactUs.MapPost("SendUpdateUsEmail", async (HttpContext http, DataStore store) =>
        {
            var fields = (await Json.ReadAsync<ContactUsRequest>(http.Request)).EmailFields ?? new();
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                var claimNumber = Field(fields, nameof(UpdateUsEmailContent.ClaimNumber));
                if (!user.Claims.Any(c => c.ClaimNumber == claimNumber)
                    || !UpdateCategories.Contains(Field(fields, nameof(UpdateUsEmailContent.Category))))
                {
                    return Json.Ok(new BaseResponse { ResponseCode = BaseResponseCode.Error });
                }
                return Keep(store, user, "UpdateUs", fields);
            }
        });

        // A technical issue (BaseEmailContent): its message is needed.
        contactUs.MapPost("SendTechnicalIssuesEmail", async (HttpContext http, DataStore store) =>
        {
            var fields = (await Json.ReadAsync<ContactUsRequest>(http.Request)).EmailFields ?? new();
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                if (string.IsNullOrWhiteSpace(Field(fields, nameof(BaseEmailContent.Message))))
                {
                    return Json.Ok(new BaseResponse { ResponseCode = BaseResponseCode.Error });
                }
                return Keep(store, user, "TechnicalIssues", fields);
            }
        });
    }

    private static string Field(Dictionary<string, string> fields, string name) =>
        fields.TryGetValue(name, out var value) ? value : null;

    private static IResult Keep(DataStore store, UserRecord user, string kind, Dictionary<string, string> fields)
    {
        user.ContactMessages.Add(new ContactMessage { Kind = kind, Fields = fields, SentAt = store.Now() });
        return Json.Ok(new BaseResponse { ResponseCode = BaseResponseCode.Ok });
    }
}
