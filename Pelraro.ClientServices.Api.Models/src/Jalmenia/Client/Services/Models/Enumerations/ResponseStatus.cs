/*
 * Lists response outcomes with explicit values starting at 1, so 0 matches none of them.
 */
namespace Pelraro.Jalmenia.Client.Services.Models.Enumerations
{
    public enum ResponseStatus
    {
        Ok = 1,
        Bad = 2,
        DatabaseError = 3,
        UnableToReachBackEndServices = 4
    }
}
