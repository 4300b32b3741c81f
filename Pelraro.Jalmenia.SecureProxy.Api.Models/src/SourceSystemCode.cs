namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// None is zero; JALMENIA, ECO and BATCH follow as one to three.
    /// </summary>
    public enum SourceSystemCode
    {
        None = 0,
        JALMENIA,
        ECO,
        BATCH
    }
}
