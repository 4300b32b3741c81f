using System;
using System.Linq;
using System.Text;
using System.Xml;

namespace Pelraro.Jalmenia.Common.DataHelpers
{
    /// <summary>
    /// Re-encodes string fields of objects by reflection.
    /// </summary>
    public static class StringEncodingHelper
    {
        public enum CodingDirection
        {
            Encode,
            Decode
        }

        /// <summary>
        /// Recursively re-encodes all public string fields of an object
        /// </summary>
        /// <remarks>
        /// When encoding, each string is converted to ISO-8859-1 and characters that are not valid in XML are removed.
        /// The method may not handle certain objects in the system due to issues like self referential properties.
        /// </remarks>
        public static void HtmlEncodeStringProperties<T>(T objectToSanitize, CodingDirection direction) where T : class
        {
            //lets get object type and all its fields
            if (objectToSanitize != null && !(objectToSanitize is string))
            {
                //first we will process all the fields of the current object
                foreach (var field in objectToSanitize.GetType().GetFields())
                {
                    // A null string field ends up as an empty string, because this default is
                    // written back.
                    string propertyValueToSanatize = string.Empty;

                    // Walks public fields only; properties are not visited.
                    var currentField = objectToSanitize.GetType().GetField(field.Name);

                    if (currentField != null)
                    {
                        //Lets get the current fields object value and its type
                        var currentFieldValue = field.GetValue(objectToSanitize);
                        var currentFieldType = objectToSanitize.GetType().GetField(currentField.Name).FieldType;

                        // check if the current field type is a String
                        if (currentFieldType == typeof(string))
                        {
                            if (currentFieldValue != null)
                            {
                                switch (direction)
                                {
                                    case CodingDirection.Encode:
                                        // Characters outside ISO-8859-1 become '?' during
                                        // conversion.
                                        Encoding enc = Encoding.GetEncoding("ISO-8859-1");
                                        Encoding utf8 = Encoding.UTF8;
                                        byte[] utf8Bytes = utf8.GetBytes(currentFieldValue.ToString());
                                        byte[] latin1Bytes = Encoding.Convert(utf8, enc, utf8Bytes);
                                        // Drops characters XmlConvert.IsXmlChar rejects, such as
                                        // most control characters.
                                        propertyValueToSanatize = new string(enc.GetString(latin1Bytes).Where(XmlConvert.IsXmlChar).ToArray());
                                        break;
                                    // Decode writes the value back unchanged.
                                    case CodingDirection.Decode:
                                        propertyValueToSanatize = currentFieldValue.ToString();
                                        break;
                                    default:
                                        throw new NotSupportedException();
                                }
                            }

                            //Here we will save the result back to the current field
                            var changedValue = Convert.ChangeType(propertyValueToSanatize, currentFieldType);
                            currentField.SetValue(objectToSanitize, changedValue);
                        }

                        // if the current field is an Array
                        else if (currentFieldType.IsArray)
                        {
                            // Each element is processed in turn; string elements are skipped by
                            // the check at entry of the recursion.
                            if (currentFieldValue != null)
                            {
                                foreach (var arrayMemberObject in currentFieldValue as Array)
                                {
                                    HtmlEncodeStringProperties(arrayMemberObject, direction);
                                }
                            }
                        }

                        // if the current field is a class
                        else if (currentFieldType.IsClass)
                        {
                            // Null nested objects are skipped by the null check at entry; a cycle
                            // of references recurses without end.
                            HtmlEncodeStringProperties(currentFieldValue, direction);
                        }
                    }
                  }
            }
        }
    }
}
