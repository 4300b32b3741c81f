/*
 * Uses public fields, so field-based reflection such as HtmlEncodeStringProperties reaches
 * FileName.
 */
namespace Pelraro.Jalmenia.Common.Models.Crws
{
    public class Document
    {
        public byte[] DocumentBinary;
        public string FileName;
        public bool IsIcrRequired;
        public int PageCount;
    }
}
