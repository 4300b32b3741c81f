// Stand-in for the secure proxy API (not part of the app): the Registration routes (the
// Registration*Response objects). A claim is checked against the claim system's workers
// (Claimants: claim number, date of accident, date of birth); failed checks are counted and
// stopped after Settings.MaxRegistrationAttempts; the account is created when the terms are
// accepted.
using Pelraro.Jalmenia.Common;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.Registration;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;
using SecureProxyApi.Auth;
using SecureProxyApi.Data;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.BaseResponse;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.RegistrationSubmitUnverifiedUserResponse;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.RegistrationVerifyClaimInfoResponse;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.RegistrationVerifyCredentialInfoResponse;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.RegistrationVerifyTermsConditionsInfoResponse;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.RegistrationVerifyUnverifiedUserResponse;

namespace SecureProxyApi.Routes;

public static class RegistrationRoutes
{
    public static void MapRegistrationRoutes(this IEndpointRouteBuilder app)
    {
        var registration = app.MapGroup("api/Registration");

        registration.MapPost("VerifyClaimInfo", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<ExistingClaimRegistration>(http.Request);
            lock (store.Sync)
            {
                return Json.Ok(new RegistrationVerifyClaimInfoResponse { ResponseCode = BaseResponseCode.Ok, VerifyClaimInfoResponseCode = CheckClaim(store, request) });
            }
        });

        registration.MapPost("VerifyCredentialInfo", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<RegistrationBase>(http.Request);
            return Json.Ok(new RegistrationVerifyCredentialInfoResponse { ResponseCode = BaseResponseCode.Ok, VerifyCredentialInfoResponseCode = CheckCredentials(store, request) });
        });

        // The terms accepted: a signed-in user's acceptance is recorded; a registration with a
        // claim, checked again, becomes a verified account holding the claimant's claims.
        registration.MapPost("VerifyTermsConditionsInfo", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<ExistingClaimRegistration>(http.Request);
            var response = new RegistrationVerifyTermsConditionsInfoResponse { ResponseCode = BaseResponseCode.Ok };
            var signedIn = http.SignedInUserIfAny();
            lock (store.Sync)
            {
                if (!request.HasAgreedTc)
                {
                    response.VerifyTermsConditionsInfoResponseCode = RegistrationVerifyTermsConditionsInfoResponseCode.TermsConditionsNotAccepted;
                }
                else if (signedIn != null)
                {
                    signedIn.RequireTacAcceptance = false;
                    response.UserName = signedIn.UserName;
                }
                else if (CheckClaim(store, request) != RegistrationVerifyClaimInfoResponseCode.NoError
                    || CheckCredentials(store, request) != RegistrationVerifyCredentialInfoResponseCode.NoError)
                {
                    response.VerifyTermsConditionsInfoResponseCode = RegistrationVerifyTermsConditionsInfoResponseCode.UnkonwnError;
                }
                else
                {
                    var claimant = FindClaimant(store, request.ClaimNumber);
                    store.Data.Claimants.Remove(claimant);
                    var user = AddUser(store, request, claimant.FirstName, claimant.LastName, isVerified: true);
                    user.Claims.AddRange(claimant.Claims);
                    response.UserName = user.UserName;
                }
            }
            return Json.Ok(response);
        });

        // An account without a claim: unverified, asked on its home page to verify itself.
        registration.MapPost("SubmitUnverifiedUser", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<NoClaimRegistration>(http.Request);
            var response = new RegistrationSubmitUnverifiedUserResponse { ResponseCode = BaseResponseCode.Ok };
            lock (store.Sync)
            {
                var credentials = CheckCredentials(store, request);
                if (!request.HasAgreedTc || new[] { request.FirstName, request.LastName, request.AddressLine1, request.City, request.PostalCode }.Any(string.IsNullOrWhiteSpace)
                    || credentials == RegistrationVerifyCredentialInfoResponseCode.InvalidInputError)
                {
                    response.SubmitUnverifiedUserResponseCode = RegistrationSubmitUnverifiedUserResponseCode.InvalidOrMissingUserAccountDetail;
                }
                else if (credentials != RegistrationVerifyCredentialInfoResponseCode.NoError)
                {
                    response.SubmitUnverifiedUserResponseCode = RegistrationSubmitUnverifiedUserResponseCode.UnableToAddUser;
                }
                else
                {
                    var user = AddUser(store, request, request.FirstName, request.LastName, isVerified: false);
                    user.Profile.Address = new Address
                    {
                        AddressLine1 = request.AddressLine1,
                        AddressLine2 = request.AddressLine2,
                        City = request.City,
                        ProvinceCode = new KeyValuePair<string, string>(request.Province, request.Province),
                        CountryCode = new KeyValuePair<string, string>(request.Country, request.Country),
                        PostalCode = request.PostalCode,
                    };
                    // The address's lines and the phone, as the profile routes store them.
                    UserProfileRoutes.SetAddressLines(user.Profile.Address, store.Data.System.Codes.Countries.FirstOrDefault(c => c.Key == request.Country));
                    user.Profile.MailingAddress = user.Profile.Address.MailingAddress;
                    var digits = DataFormatValidationHelper.GetStrippedPhoneNumber(request.PhoneNumber ?? string.Empty);
                    user.Profile.Phones = new List<Phone>
                    {
                        new Phone
                        {
                            PhoneId = "P-" + Guid.NewGuid().ToString("N")[..8], DefaultFlag = true, FullPhoneString = digits,
                            FormattedPhoneNumberWithExtension = UserProfileRoutes.FormatPhone(digits),
                        },
                    };
                    user.Notifications.Add(new Notification
                    {
                        NotificationId = Guid.NewGuid(),
                        UserId = user.UserId,
                        ActionCode = ActionCode.ReqAction,
                        NotificationTypeCode = NotificationTypeCode.UnverifiedUser,
                        SourceSystemCode = SourceSystemCode.JALMENIA,
                        CreateTimestamp = store.Now().DateTime,
                    });
                }
            }
            return Json.Ok(response);
        });

        // A signed-in unverified user proves the claim is theirs; the claimant's claims become the
        // account's and the account is verified.
        registration.MapGroup("").RequireSignedInUser().MapPost("VerifyUnverifiedUser", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<VerifyUnverifiedRegistration>(http.Request);
            var user = http.SignedInUser();
            var response = new RegistrationVerifyUnverifiedUserResponse { ResponseCode = BaseResponseCode.Ok };
            lock (store.Sync)
            {
                store.FailedClaimChecks.TryGetValue(user.UserName, out var failures);
                var claimant = FindClaimant(store, request.ClaimNumber);
                if (user.IsVerified)
                {
                    response.VerifyUnverifiedUserResponseCode = RegistrationVerifyUnverifiedUserResponseCode.AccountIsVerified;
                }
                else if (failures >= store.Data.Settings.MaxRegistrationAttempts)
                {
                    response.VerifyUnverifiedUserResponseCode = RegistrationVerifyUnverifiedUserResponseCode.VerificationAttempts_Exceeds_MaxAttempts;
                }
                else if (store.Data.Users.Any(u => u != user && u.IsVerified && u.Claims.Any(c => c.ClaimNumber == request.ClaimNumber)))
                {
                    response.VerifyUnverifiedUserResponseCode = RegistrationVerifyUnverifiedUserResponseCode.UnableToVerify_VerifiedUserAlreadyExists;
                }
                else if (claimant != null && claimant.BirthDate.Date == request.DateOfBirth.Date && user.Profile.BirthDate.Date == request.DateOfBirth.Date
                    && claimant.Claims.Any(c => c.ClaimNumber == request.ClaimNumber && c.AccidentDate.Date == request.DateOfAccident.Date))
                {
                    store.Data.Claimants.Remove(claimant);
                    store.FailedClaimChecks.Remove(user.UserName);
                    user.Claims.AddRange(claimant.Claims.Where(c => user.Claims.All(held => held.ClaimNumber != c.ClaimNumber)));
                    user.IsVerified = true;
                    user.Notifications.RemoveAll(n => n.NotificationTypeCode == NotificationTypeCode.UnverifiedUser);
                    response.VerifyUnverifiedUserResponseCode = RegistrationVerifyUnverifiedUserResponseCode.Ok;
                }
                else
                {
                    store.FailedClaimChecks[user.UserName] = failures + 1;
                    response.VerifyUnverifiedUserResponseCode = RegistrationVerifyUnverifiedUserResponseCode.UnableToVerifyUser;
                }
            }
            return Json.Ok(response);
        });
    }

    private static ClaimantRecord FindClaimant(DataStore store, string claimNumber) =>
        store.Data.Claimants.FirstOrDefault(c => c.Claims.Any(claim => claim.ClaimNumber == claimNumber));

    /// <summary>
    /// The claim, its date of accident and the worker's date of birth must match a claimant; a
    /// claim an account already holds is registered. Failures are counted by claim number.
    /// </summary>
    private static RegistrationVerifyClaimInfoResponseCode CheckClaim(DataStore store, ExistingClaimRegistration request)
    {
        var claimNumber = request.ClaimNumber ?? string.Empty;
        store.FailedClaimChecks.TryGetValue(claimNumber, out var failures);
        if (failures >= store.Data.Settings.MaxRegistrationAttempts)
        {
            return RegistrationVerifyClaimInfoResponseCode.RegistrationAttemptsExceeded;
        }
        if (!request.IsWorkerIdentityAccepted || !DataFormatValidationHelper.IsValidClaimNumber(claimNumber))
        {
            return RegistrationVerifyClaimInfoResponseCode.InvalidInputError;
        }
        var owner = store.Data.Users.FirstOrDefault(u => u.Claims.Any(c => c.ClaimNumber == claimNumber && c.AccidentDate.Date == request.AccidentDate.Date));
        if (owner != null && owner.Profile.BirthDate.Date == request.BirthDate.Date)
        {
            return RegistrationVerifyClaimInfoResponseCode.ClaimantAlreadyRegisteredError;
        }
        var claimant = FindClaimant(store, claimNumber);
        if (claimant != null && claimant.BirthDate.Date == request.BirthDate.Date
            && claimant.Claims.Any(c => c.ClaimNumber == claimNumber && c.AccidentDate.Date == request.AccidentDate.Date))
        {
            store.FailedClaimChecks.Remove(claimNumber);
            return RegistrationVerifyClaimInfoResponseCode.NoError;
        }
        store.FailedClaimChecks[claimNumber] = failures + 1;
        return failures + 1 >= store.Data.Settings.MaxRegistrationAttempts
            ? RegistrationVerifyClaimInfoResponseCode.RegistrationAttemptsExceeded
            : RegistrationVerifyClaimInfoResponseCode.InvalidInputError;
    }

    /// <summary>
    /// The e-mail address (the user ID) is well formed, confirmed and not taken; the password
    /// keeps the password rules and is confirmed.
    /// </summary>
    private static RegistrationVerifyCredentialInfoResponseCode CheckCredentials(DataStore store, RegistrationBase request)
    {
        if (string.IsNullOrWhiteSpace(request.Email) || !DataFormatValidationHelper.IsValidEmail(request.Email.Trim())
            || !string.Equals(request.Email.Trim(), request.EmailConfirm?.Trim(), StringComparison.OrdinalIgnoreCase)
            || string.IsNullOrEmpty(request.Password) || !DataFormatValidationHelper.IsValidPassword(request.Password)
            || request.Password != request.PasswordConfirm)
        {
            return RegistrationVerifyCredentialInfoResponseCode.InvalidInputError;
        }
        return store.FindUser(request.Email) != null
            ? RegistrationVerifyCredentialInfoResponseCode.UserIdAlreadyExist
            : RegistrationVerifyCredentialInfoResponseCode.NoError;
    }

    private static UserRecord AddUser(DataStore store, RegistrationBase request, string firstName, string lastName, bool isVerified)
    {
        var user = new UserRecord
        {
            UserName = request.Email.Trim(),
            Password = request.Password,
            IsVerified = isVerified,
            Profile = new UserProfile
            {
                FirstName = firstName,
                LastName = lastName,
                BirthDate = request.BirthDate,
                PhoneNumber = request.PhoneNumber,
            },
        };
        DataStore.Complete(user);
        store.Data.Users.Add(user);
        return user;
    }
}
