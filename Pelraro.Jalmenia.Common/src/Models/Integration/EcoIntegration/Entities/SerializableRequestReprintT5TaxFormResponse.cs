/*
 * Reprint response; it adds nothing to the base Success, Message and Error.
 */
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
{
    public class SerializableRequestReprintT5TaxFormResponse : BaseEcoApiResponse
    {
    }
}
