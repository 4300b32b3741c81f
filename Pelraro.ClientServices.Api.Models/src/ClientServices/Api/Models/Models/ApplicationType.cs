/*
 * Enumerates three application kinds; with no explicit values they number 0, 1 and 2.
 */
namespace Pelraro.ClientServices.Api.Models.Models
{
    public enum ApplicationType
    {
        Ebus,
        Ema,
        Jalmenia
    }
}
