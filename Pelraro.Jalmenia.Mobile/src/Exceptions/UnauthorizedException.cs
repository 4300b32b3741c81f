namespace Pelraro.Jalmenia.Mobile.Exceptions;

/// <summary>
/// Raised when the user's data could not be had for them; the message says what.
/// </summary>
public class UnauthorizedException : Exception
{
    public UnauthorizedException(string message)
        : base(message)
    {
    }
}
