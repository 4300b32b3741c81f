/*
 * Holds the FileType enum; its explicit values make Default, which is zero, the value an unset
 * field takes.
 */
namespace Pelraro.Jalmenia.Common.Models.Integration.FileshareIntegration.Entities
{
    public class Codes
    {
        public enum FileType
        {
            Default = 0,
            Pdf = 1,
            Tiff = 2,
        }
    }
}
