using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.Common.Models.Responses;

namespace Pelraro.Tests.JalmeniaCommon;

public class ResponseFormattingTests
{
    static readonly string NL = Environment.NewLine;

    /// <summary>
    /// AuthenticationResponse is the one response whose text dump has logic: one line per code
    /// that is set, in the order login, password, username, terms; nothing when none is set.
    /// </summary>
    [Fact]
    public void AuthenticationResponse_lists_only_the_codes_that_are_set_in_fixed_order()
    {
        Assert.Equal("", new AuthenticationResponse().GetFormattedResponse());

        Assert.Equal("Login Response Code: Valid" + NL,
            new AuthenticationResponse { LoginResponseCode = LoginResponseCodes.Valid }.GetFormattedResponse());

        var all = new AuthenticationResponse
        {
            TermsAcceptedResponseCode = TermsAcceptedResponseCodes.SignedOff,
            UpdateUsernameResponseCode = UpdateUsernameResponseCodes.Updated,
            UpdatePasswordResponseCode = UpdatePasswordResponseCodes.InvalidUsernameOrPassword,
            LoginResponseCode = LoginResponseCodes.InvalidUsernameOrPassword,
        };
        Assert.Equal(
            "Login Response Code: InvalidUsernameOrPassword" + NL +
            "Update Password Response Code: InvalidUsernameOrPassword" + NL +
            "Update Username Response Code: Updated" + NL +
            "Terms and Conditions Response Code: SignedOff" + NL,
            all.GetFormattedResponse());
    }
}
