/*
 * Gives consumers read access to a HeaderInfo without letting them replace it.
 */
using Pelraro.Jalmenia.Common.Models.RequestHeader;

namespace Pelraro.Jalmenia.Common.Models.Context
{
    public interface IContextProvider
    {
        HeaderInfo HeaderInfo { get; }
    }
}
