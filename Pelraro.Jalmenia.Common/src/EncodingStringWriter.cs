/*
 * A StringWriter whose Encoding property reports the encoding passed in, instead of StringWriter's
 * default UTF-16. Text still accumulates unconverted in the given StringBuilder.
 */
using System.IO;
using System.Text;

namespace Pelraro.Jalmenia.Common
{
    public class EncodingStringWriter : StringWriter
    {
        private readonly Encoding _encoding;
        public EncodingStringWriter(StringBuilder builder, Encoding encoding)
            : base(builder)
        {
            _encoding = encoding;
        }

        public override Encoding Encoding
        {
            get
            {
                return _encoding;
            }
        }
    }
}
