/*
 * Default source-system code, held in a writable static field rather than a const.
 */
namespace Pelraro.Jalmenia.Common.Constants
{
    public static class SharedConstants
    {
        public static string Default_SourceSystemCode = "JALMENIA";
    }
}
