using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Pelraro.Jalmenia.Common.CodeDecode
{
    /// <summary>
    /// Base for records that travel as XML. Serializing changes the record's string fields in
    /// place, so callers see the sanitized values afterwards.
    /// </summary>
    [Serializable]
    public abstract class BaseXmlDto
    {
        /// <summary>
        /// Encode sanitizes before serializing. Decode only runs after deserializing.
        /// </summary>
        public enum CodingDirection { Encode, Decode }

        /// <summary>
        /// Creates an XML string representation of the supplied Dto.
        /// </summary>
        /// <param name="xmlDto">The xmlDto supplied.</param>
        /// <returns>An XML string representation of the supplied Dto.</returns>
        public static string SerializeDtoToXml(BaseXmlDto xmlDto)
        {
            // The serializer is built from the runtime type, so derived members are written.
            // DeserializeDto must be given that same concrete type to read it back.
            XmlSerializer serializer = new XmlSerializer(xmlDto.GetType());
            StringBuilder sb = new StringBuilder();

            // This runs before Serialize and changes the caller's object. A field holding "é"
            // keeps it, while a character outside ISO-8859-1 is written as "?".
            HtmlEncodeStringProperties(xmlDto, CodingDirection.Encode);

            var textWriter = new EncodingStringWriter(sb, Encoding.UTF8);
            serializer.Serialize(textWriter, xmlDto);
            textWriter.Flush();
            textWriter.Close();
            textWriter = null;
            return sb.ToString();
        }

        /// <summary>
        /// The serializer is built from TDto, not from the XML. Elements of a more derived type are
        /// not read unless XmlSerializer already knows that type.
        /// </summary>
        public static TDto DeserializeDto<TDto>(string xml) where TDto : BaseXmlDto, new()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(TDto));
            XmlReader xmlReader = XmlReader.Create(new StringReader(xml));
            // The "as" cast gives null rather than throwing. The next call skips a null record, so
            // callers must check the result.
            TDto dto = serializer.Deserialize(xmlReader) as TDto;

            HtmlEncodeStringProperties(dto, CodingDirection.Decode);

            return dto;
        }

        /// <summary>
        /// Walks the public fields only (GetFields), never properties. Records like CodeDto that
        /// expose auto-properties therefore pass through unchanged. A null or non-string field
        /// value also counts as the string case below only when the declared type is string.
        /// </summary>
        public static void HtmlEncodeStringProperties<T>(T objectToSanitize, CodingDirection direction) where T : class
        {
            if (objectToSanitize != null && !(objectToSanitize is string))
            {
                var sanitizedString = string.Empty;
                // For each field
                foreach (FieldInfo field in objectToSanitize.GetType().GetFields())
                {
                    // Reset for each field, so a null string field ends up as an empty string in
                    // both directions.
                    sanitizedString = string.Empty;

                    var info = objectToSanitize.GetType().GetField(field.Name);

                    if (info != null)
                    {
                        object fieldValue = field.GetValue(objectToSanitize);

                        var type = objectToSanitize.GetType().GetField(info.Name).FieldType;

                        if (type == typeof(string)) //See if this current field is if type string
                        {
                            if (fieldValue != null)
                            {
                                //Convert From UTF-8 to ISO-8859-1 Encoding. This is to allow special characters in the Dto's
                                switch (direction)
                                {
                                    case CodingDirection.Encode:
                                        {
                                            // Round-tripping through ISO-8859-1 turns characters
                                            // outside Latin-1 into "?" by the default replacement
                                            // fallback. For example, "a€b" becomes "a?b".
                                            sanitizedString = EncodeToLatin1(fieldValue.ToString());
                                            break;
                                        }
                                    case CodingDirection.Decode:
                                        {
                                            // Decode keeps the text as read. The only change it
                                            // can make is null to empty.
                                            sanitizedString = fieldValue.ToString();
                                            break;
                                        }
                                    default:
                                        {
                                            throw new NotSupportedException();
                                        }
                                }

                            }

                            //Convert the string back to the type of the field
                            object newFieldValue = Convert.ChangeType(sanitizedString, type);
                            // The value is written back even when it is unchanged, so a null
                            // string field always becomes empty after either direction.
                            info.SetValue(objectToSanitize, newFieldValue);
                        }
                        else if (type.IsArray) //See if this current field is an array (e.g. some custom Dto array field)
                        {
                            if (fieldValue != null)
                            {
                                // String elements are sanitized in place; other elements go through
                                // the same walk. Null elements are skipped by the null check at the top.
                                var array = (Array)fieldValue;
                                for (int i = 0; i < array.Length; i++)
                                {
                                    var element = array.GetValue(i);
                                    if (element is string)
                                    {
                                        if (direction == CodingDirection.Encode)
                                        {
                                            array.SetValue(EncodeToLatin1((string)element), i);
                                        }
                                    }
                                    else
                                    {
                                        //Recursively call this function again until it encounters simple string types
                                        HtmlEncodeStringProperties(element, direction);
                                    }
                                }
                            }
                        }
                        else if (type.IsClass) //See if this current field is a custom Dto, user defined class
                        {
                            // A nested object is visited recursively. A null field is passed along
                            // and ignored there.
                            HtmlEncodeStringProperties(fieldValue, direction);
                        }
                    }
                }
            }
        }

        private static string EncodeToLatin1(string value)
        {
            Encoding iso = Encoding.GetEncoding("ISO-8859-1");
            byte[] isoBytes = Encoding.Convert(Encoding.UTF8, iso, Encoding.UTF8.GetBytes(value));
            return new string(iso.GetString(isoBytes).Where(ch => XmlConvert.IsXmlChar(ch)).ToArray());
        }


    }
}
