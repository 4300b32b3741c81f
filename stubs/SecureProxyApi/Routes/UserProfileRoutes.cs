// Stand-in for the secure proxy API (not part of the app): the user profile's routes. The Account
// routes that change the account (AccountUpdateUserNameResponse, AccountUpdatePasswordResponse,
// AccountValidateAddressOutsideAlbertaResponse, DeleteAccountResponse), the client's address
// (ClientAddressResponse) and phones (ClientResponse), the code lists (GetCodesResponse) and the
// user's preferences (UserPreferencesGetUserPreferencesResponse). They change the stored user.
using System.Reflection;
using System.Text.RegularExpressions;
using Pelraro.Jalmenia.Common;
using Pelraro.Jalmenia.Common.CodeDecode;
using Pelraro.Jalmenia.Common.Constants;
using Pelraro.Jalmenia.Common.Models;
using Pelraro.Jalmenia.Common.Models.Requests;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;
using Pelraro.Jalmenia.SecureProxy.Api.Models.UserPreferences;
using SecureProxyApi.Auth;
using SecureProxyApi.Data;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.AccountUpdatePasswordResponse;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.AccountUpdateUserNameResponse;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.AccountValidateAddressOutsideAlbertaResponse;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.BaseResponse;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.ClientAddressResponse;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.ClientResponse;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.DeleteAccountResponse;

namespace SecureProxyApi.Routes;

public static class UserProfileRoutes
{
    private const string Alberta = "AB";

    public static void MapUserProfileRoutes(this IEndpointRouteBuilder app)
    {
        var account = app.MapGroup("api/Account").RequireSignedInUser();

        // The new user name (e-mail) signs in from now on; the password must be the user's.
        account.MapPost("UpdateUserName", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<UpdateUsernameRequest>(http.Request);
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                var code = AccountUpdateUserNameResponseCode.NoError;
                if (!string.Equals(request.OldUsername?.Trim(), user.UserName, StringComparison.OrdinalIgnoreCase)
                    || !string.Equals(request.Password, user.Password, StringComparison.Ordinal))
                {
                    code = AccountUpdateUserNameResponseCode.InvalidUserNameOrPassword;
                }
                else if (string.IsNullOrWhiteSpace(request.NewUsername) || !DataFormatValidationHelper.IsValidEmail(request.NewUsername.Trim())
                    || store.FindUser(request.NewUsername) is { } other && other != user)
                {
                    code = AccountUpdateUserNameResponseCode.InvalidNewUserName;
                }
                else
                {
                    var newUserName = request.NewUsername.Trim();
                    user.UserName = user.Profile.UserName = user.Profile.EmailAddress = newUserName;
                    store.SendEmail(newUserName, newUserName, "UserNameChanged");
                }
                return Json.Ok(new AccountUpdateUserNameResponse
                {
                    ResponseCode = code == AccountUpdateUserNameResponseCode.NoError ? BaseResponseCode.Ok : BaseResponseCode.Error,
                    UpdateUserNameResponseCode = code
                });
            }
        });

        // The old password must be the user's, unless the user was told to set a new one; the new
        // one must keep the password rules. Sign-in takes the new password from now on.
        account.MapPost("UpdatePassword", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<UpdatePasswordRequest>(http.Request);
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                var code = AccountUpdatePasswordResponseCode.NoError;
                if (!user.RequirePasswordUpdate && !string.Equals(request.OldPassword, user.Password, StringComparison.Ordinal))
                {
                    code = AccountUpdatePasswordResponseCode.InvalidPassword;
                }
                else if (request.NewPassword == null || !DataFormatValidationHelper.IsValidPassword(request.NewPassword)
                    || string.Equals(request.NewPassword, user.UserName, StringComparison.OrdinalIgnoreCase))
                {
                    code = AccountUpdatePasswordResponseCode.UnkonwnError;
                }
                else
                {
                    user.Password = request.NewPassword;
                    user.RequirePasswordUpdate = false;
                }
                return Json.Ok(new AccountUpdatePasswordResponse
                {
                    ResponseCode = code == AccountUpdatePasswordResponseCode.NoError ? BaseResponseCode.Ok : BaseResponseCode.Error,
                    UpdatePasswordResponseCode = code
                });
            }
        });

        // Whether the user's address is outside Alberta, kept as the dashboard flag of that name.
        account.MapPost("ValidateAddressOutsideAlberta", (HttpContext http, DataStore store) =>
        {
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                var address = user.Profile.Address;
                if (address == null)
                {
                    return Json.Ok(new AccountValidateAddressOutsideAlbertaResponse
                    {
                        ResponseCode = BaseResponseCode.Error,
                        ValidateAddressOutsideAlbertaResponseCode = ValidateAddressOutsideAlbertaResponseCodes.UserNotFound
                    });
                }
                var outside = address.ProvinceCode.Key != Alberta;
                user.Dashboard.Flags.RemoveAll(f => f.FlagName == DashboardConstants.AddressLiveOutsideOfAlberta);
                user.Dashboard.Flags.Add(new Flag(DashboardConstants.AddressLiveOutsideOfAlberta, outside));
                return Json.Ok(new AccountValidateAddressOutsideAlbertaResponse
                {
                    ResponseCode = BaseResponseCode.Ok,
                    ValidateAddressOutsideAlbertaResponseCode = ValidateAddressOutsideAlbertaResponseCodes.Success,
                    IsAddressOutsideAlberta = outside
                });
            }
        });

        // With the user's own password the account is removed: it can no longer sign in, and its
        // sessions end.
        account.MapPost("DeleteAccount", async (HttpContext http, DataStore store, TokenService tokens) =>
        {
            var request = await Json.ReadAsync<LoginCredential>(http.Request);
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                if (!string.Equals(request.Password, user.Password, StringComparison.Ordinal))
                {
                    return Json.Ok(new DeleteAccountResponse { ResponseCode = BaseResponseCode.Error, DeleteAccountResponseCode = DeleteAccountResponseCodes.Error });
                }
                store.Data.Users.Remove(user);
                tokens.EndSessions(user);
                return Json.Ok(new DeleteAccountResponse { ResponseCode = BaseResponseCode.Ok, DeleteAccountResponseCode = DeleteAccountResponseCodes.Ok });
            }
        });

        var client = app.MapGroup("api/Client").RequireSignedInUser();

        // A Canadian address is checked against the addresses the validation knows: one of them is
        // stored; a near one comes back as a correction, none as not found, and neither is stored
        // until the user sends the address again with the validation they were shown.
        client.MapPost("UpdateClientAddress", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<Address>(http.Request);
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                var codes = store.Data.System.Codes;
                var country = Find(codes.Countries, request.CountryCode.Key);
                var provinces = country == null ? null : codes.ProvincesAndStates.GetValueOrDefault(country.Value.Key);
                var province = Find(provinces, request.ProvinceCode.Key);
                if (string.IsNullOrWhiteSpace(request.AddressLine1) || string.IsNullOrWhiteSpace(request.City) || country == null
                    || provinces is { Count: > 0 } && province == null || !IsPostalCodeValid(country.Value.Key, request.PostalCode))
                {
                    return Json.Ok(new ClientAddressResponse { ResponseCode = BaseResponseCode.Error, ClientAddressResponseCode = ClientAddressResponseCodes.InvalidRequest });
                }

                var entered = new Address
                {
                    ClientId = user.Profile.Address?.ClientId,
                    AddressId = user.Profile.Address?.AddressId ?? "A-" + Guid.NewGuid().ToString("N")[..8],
                    AddressLine1 = request.AddressLine1.Trim(),
                    AddressLine2 = string.IsNullOrWhiteSpace(request.AddressLine2) ? null : request.AddressLine2.Trim(),
                    City = request.City.Trim(),
                    ProvinceCode = province ?? default,
                    PostalCode = FormatPostalCode(country.Value.Key, request.PostalCode),
                    CountryCode = country.Value,
                    DefaultAddress = true,
                    CanadianAddressValidation = request.CanadianAddressValidation,
                };
                if (country.Value.Key == CountryNameAndCodeConstants.CanadaCode && request.CanadianAddressValidation == null)
                {
                    var known = store.Data.System.CanadianAddresses;
                    if (!known.Any(a => Same(a, entered)))
                    {
                        var near = known.FirstOrDefault(a => Normal(a.PostalCode) == Normal(entered.PostalCode))
                            ?? known.FirstOrDefault(a => Normal(a.AddressLine1) == Normal(entered.AddressLine1) && Normal(a.City) == Normal(entered.City));
                        entered.CanadianAddressValidation = Validation(entered, near);
                        return Json.Ok(new ClientAddressResponse
                        {
                            ResponseCode = BaseResponseCode.Ok,
                            ClientAddressResponseCode = near == null ? ClientAddressResponseCodes.NoAddressFound : ClientAddressResponseCodes.AddressCorrection,
                            Address = entered
                        });
                    }
                    entered.CanadianAddressValidation = new CanadianAddressValidation { IsValid = true, ReturnCode = nameof(ClientAddressResponseCodes.Ok) };
                }

                SetAddressLines(entered, country.Value);
                entered.LastUpdateDateTime = store.Now().UtcDateTime;
                user.Profile.Address = entered;
                user.Profile.MailingAddress = entered.MailingAddress;
                return Json.Ok(new ClientAddressResponse { ResponseCode = BaseResponseCode.Ok, ClientAddressResponseCode = ClientAddressResponseCodes.Ok, Address = entered });
            }
        });

        // Adds a phone (no PhoneId) or changes one; a default phone makes the others not default.
        client.MapPost("UpdateClientPhone", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<Phone>(http.Request);
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                var codes = store.Data.System.Codes;
                var phones = user.Profile.Phones ??= new List<Phone>();
                var type = Find(codes.PhoneTypes, request.PhoneTypeCode.Key);
                var country = Find(codes.Countries, request.CountryCode.Key);
                var digits = DataFormatValidationHelper.GetStrippedPhoneNumber(request.FullPhoneString ?? string.Empty);
                var phone = request.PhoneId == null ? new Phone { PhoneId = "P-" + Guid.NewGuid().ToString("N")[..8] } : phones.FirstOrDefault(p => p.PhoneId == request.PhoneId);
                var northAmerican = country?.Key is CountryNameAndCodeConstants.CanadaCode or CountryNameAndCodeConstants.UsaCode;
                if (phone == null || type == null || country == null
                    || !(northAmerican ? DataFormatValidationHelper.IsValidPhoneNumberWithoutContryCode(digits) : DataFormatValidationHelper.IsValidPhoneNumberWithoutContryCode_OtherCountry(digits))
                    || phones.Any(p => p != phone && p.FullPhoneString == digits))
                {
                    return Json.Ok(new ClientResponse { ResponseCode = BaseResponseCode.Error, ClientResponseCode = ClientResponseCodes.InvalidRequest });
                }

                phone.ClientId = user.Profile.Address?.ClientId ?? phones.FirstOrDefault()?.ClientId;
                phone.PhoneTypeCode = type.Value;
                phone.DisplayPhoneType = type.Value.Value;
                phone.CountryCode = country.Value;
                phone.FullPhoneString = digits;
                phone.Extension = string.IsNullOrWhiteSpace(request.Extension) ? null : request.Extension.Trim();
                phone.FormattedPhoneNumberWithExtension = FormatPhone(digits)
                    + (phone.Extension == null ? "" : " ext. " + phone.Extension);
                phone.DefaultFlag = request.DefaultFlag || phones.Count == 0 || phone.DefaultFlag;
                if (!phones.Contains(phone))
                {
                    phones.Add(phone);
                }
                if (request.DefaultFlag)
                {
                    phones.Where(p => p != phone).ToList().ForEach(p => p.DefaultFlag = false);
                }
                var main = phones.First(p => p.DefaultFlag).FullPhoneString;
                user.Profile.PhoneNumber = main.Length == 10 ? $"{main[..3]}-{main[3..6]}-{main[6..]}" : main;
                return Json.Ok(new ClientResponse { ResponseCode = BaseResponseCode.Ok, ClientResponseCode = ClientResponseCodes.Ok });
            }
        });

        // The main (default) phone is not deleted.
        client.MapPost("DeleteClientPhone", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<ProfileBasicRequest>(http.Request);
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                var phone = user.Profile.Phones?.FirstOrDefault(p => p.PhoneId == request.PhoneId);
                if (phone == null || phone.DefaultFlag)
                {
                    return Json.Ok(new ClientResponse { ResponseCode = BaseResponseCode.Error, ClientResponseCode = ClientResponseCodes.InvalidRequest });
                }
                user.Profile.Phones.Remove(phone);
                return Json.Ok(new ClientResponse { ResponseCode = BaseResponseCode.Ok, ClientResponseCode = ClientResponseCodes.Ok });
            }
        });

        var codes = app.MapGroup("api/Codes");

        // A code list: phone types or countries.
        codes.MapPost("GetCodes", async (HttpContext http, DataStore store) =>
        {
            var codeType = await Json.ReadAsync<CodeTypes>(http.Request);
            lock (store.Sync)
            {
                var list = codeType switch
                {
                    CodeTypes.PhoneTypes => store.Data.System.Codes.PhoneTypes,
                    CodeTypes.Country => store.Data.System.Codes.Countries,
                    _ => null,
                };
                return Codes(list?.ToList());
            }
        });

        // The provinces or states of a country.
        codes.MapPost("GetCodeRelation", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<GetCodeRelationRequest>(http.Request);
            lock (store.Sync)
            {
                var list = request.SourceCodeType == CodeTypes.Country && request.TargetCodeType == CodeTypes.ProvincesAndStates
                    ? store.Data.System.Codes.ProvincesAndStates.GetValueOrDefault(request.SelectedCode ?? string.Empty) ?? new List<KeyValuePair<string, string>>()
                    : null;
                return Codes(list?.ToList());
            }
        });

        var preferences = app.MapGroup("api/UserPreferences").RequireSignedInUser();

        preferences.MapPost("GetUserPreferences", (HttpContext http, DataStore store) =>
        {
            lock (store.Sync)
            {
                return Json.Ok(new UserPreferencesGetUserPreferencesResponse { ResponseCode = BaseResponseCode.Ok, UserPreferences = http.SignedInUser().Preferences.ToList() });
            }
        });

        // A category of JalmeniaCodeCategoryConstants and, where JalmeniaCodeDecodeConstants lists
        // that category's codes, one of them.
        preferences.MapPost("SetUserPreference", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<CategoryCode>(http.Request);
            var user = http.SignedInUser();
            var category = typeof(JalmeniaCodeCategoryConstants).GetFields(BindingFlags.Public | BindingFlags.Static)
                .FirstOrDefault(f => f.IsLiteral && (int)f.GetRawConstantValue() == request.CategoryId)?.Name;
            var allowed = typeof(JalmeniaCodeDecodeConstants).GetNestedTypes().FirstOrDefault(t => t.Name.StartsWith($"Category{request.CategoryId}_"))
                ?.GetFields(BindingFlags.Public | BindingFlags.Static).Select(f => (string)f.GetRawConstantValue()).ToList();
            lock (store.Sync)
            {
                if (category == null || string.IsNullOrWhiteSpace(request.Code) || allowed != null && !allowed.Contains(request.Code))
                {
                    return Json.Ok(new UserPreferencesGetUserPreferencesResponse { ResponseCode = BaseResponseCode.Error, UserPreferences = user.Preferences.ToList() });
                }
                user.Preferences.RemoveAll(p => p.CategoryDescription == category);
                user.Preferences.Add(new UserPreference { CategoryDescription = category, Code = request.Code });
                return Json.Ok(new UserPreferencesGetUserPreferencesResponse { ResponseCode = BaseResponseCode.Ok, UserPreferences = user.Preferences.ToList() });
            }
        });
    }

    private static IResult Codes(List<KeyValuePair<string, string>> list) => Json.Ok(new GetCodesResponse
    {
        ResponseCode = list == null ? BaseResponseCode.Error : BaseResponseCode.Ok,
        GetCodesResponseCode = list == null ? GetCodesResponse.GetCodesResponseCodes.InvalidRequest : GetCodesResponse.GetCodesResponseCodes.Ok,
        Codes = list
    });

    /// <summary>The address's one-line and mailing forms; the country is named only outside Canada.</summary>
    internal static void SetAddressLines(Address address, KeyValuePair<string, string> country)
    {
        address.FullAddress = string.Join(", ", new[] { address.AddressLine2, address.AddressLine1, address.City, $"{address.ProvinceCode.Key} {address.PostalCode}".Trim() }
            .Where(s => !string.IsNullOrWhiteSpace(s)));
        address.MailingAddress = string.Join("\n", new[] { address.AddressLine2, address.AddressLine1, $"{address.City} {address.ProvinceCode.Key}  {address.PostalCode}".Trim(),
            country.Key == CountryNameAndCodeConstants.CanadaCode ? null : country.Value }.Where(s => !string.IsNullOrWhiteSpace(s)));
    }

    internal static string FormatPhone(string digits) => digits.Length == 10 ? $"({digits[..3]}) {digits[3..6]}-{digits[6..]}" : digits;

    private static KeyValuePair<string, string>? Find(List<KeyValuePair<string, string>> codes, string key) =>
        codes?.Where(c => c.Key == key).Select(c => (KeyValuePair<string, string>?)c).FirstOrDefault();

    private static bool IsPostalCodeValid(string country, string postalCode) => country switch
    {
        CountryNameAndCodeConstants.CanadaCode => Regex.IsMatch(postalCode?.Trim() ?? "", @"^[A-Za-z]\d[A-Za-z] ?\d[A-Za-z]\d$"),
        CountryNameAndCodeConstants.UsaCode => Regex.IsMatch(postalCode?.Trim() ?? "", @"^\d{5}(-?\d{4})?$"),
        _ => true,
    };

    private static string FormatPostalCode(string country, string postalCode)
    {
        var value = Normal(postalCode);
        return country == CountryNameAndCodeConstants.CanadaCode ? $"{value[..3]} {value[3..]}" : string.IsNullOrEmpty(postalCode) ? null : postalCode.Trim().ToUpperInvariant();
    }

    /// <summary>Upper case, letters and digits only.</summary>
    private static string Normal(string value) => Regex.Replace(value ?? string.Empty, @"[^A-Za-z0-9]", string.Empty).ToUpperInvariant();

    private static bool Same(Address a, Address b) =>
        Normal(a.AddressLine1) == Normal(b.AddressLine1) && Normal(a.AddressLine2) == Normal(b.AddressLine2) && Normal(a.City) == Normal(b.City)
        && a.ProvinceCode.Key == b.ProvinceCode.Key && Normal(a.PostalCode) == Normal(b.PostalCode);

    /// <summary>What the validation tells of an address it does not know: the near address it
    /// would correct it to, if any.</summary>
    private static CanadianAddressValidation Validation(Address entered, Address near) => new()
    {
        OldLine1 = entered.AddressLine1,
        OldLine2 = entered.AddressLine2,
        OldCity = entered.City,
        OldProvince = entered.ProvinceCode,
        OldPostalCode = entered.PostalCode,
        CorrectedLine1 = near?.AddressLine1,
        CorrectedLine2 = near?.AddressLine2,
        CorrectedCity = near?.City,
        CorrectedProvince = near?.ProvinceCode ?? default,
        CorrectedPostalCode = near?.PostalCode,
        ReturnCode = near == null ? nameof(ClientAddressResponseCodes.NoAddressFound) : nameof(ClientAddressResponseCodes.AddressCorrection),
        ReturnMessage = near == null
            ? "No Canadian address matches the street, city and postal code entered."
            : "The address entered is close to a known Canadian address.",
        Messages = new List<string>(),
        IsValid = false,
    };
}
