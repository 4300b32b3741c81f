/*
 * Fixed limits for mock services: failed logins, lockout minutes and registration failure attempts
 * allowed.
 */
namespace Pelraro.Jalmenia.Mobile.Services.Mocks
{
    public static class MockConstants
    {
        public const int FailedLoginAllowed = 3;
        public const int LockUserMinutes = 2;
        public const int AccountRegitstrationFailureAttemtsAllowed = 3;
    }
}
