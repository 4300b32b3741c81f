/*
 * Holds one document's raw bytes, file name, page count and IsIcrRequired flag.
 */
namespace Pelraro.Jalmenia.Common.Models.Integration.Crws.Entities
{
    public class Document
    {
        public byte[] DocumentBinary;

        public string FileName;

        public bool IsIcrRequired;

        public int PageCount;
    }
}
