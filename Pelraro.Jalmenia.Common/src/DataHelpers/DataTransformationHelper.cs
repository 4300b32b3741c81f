/*
 * Turns stored field values into display text for names, addresses, social insurance numbers,
 * yes/no answers, injury descriptions and currency. Each method is static and stateless. It
 * appends only the non-empty inputs, in a fixed order, and picks the separator (comma, space or
 * newline) from which earlier parts were present. Most methods return an empty string when nothing
 * is present; PrepSIN returns its input unchanged instead.
 */
using System;

namespace Pelraro.Jalmenia.Common.DataHelpers
{
    public static class DataTransformationHelper
    {
        private const string Comma = ",";
        private const string Space = " ";
        private const string LineBreak = "\n";
        private const string Hyphen = "-";
        private const string Both = "Both";
        private const string Dollar = "$";
        private const string Left = "Left";
        private const string Right = "Right";

        /// <summary>
        /// Builds surname-first text: the last name upper-cased by the current culture, then a
        /// comma and the first name with no space, then a space and the middle name. ("Smith",
        /// "Jane", "Ann") gives "SMITH,Jane Ann". Whitespace-only parts are skipped.
        /// </summary>
        public static string PrepFullName(string lastName, string firstName, string middleName)
        {
            string fullName = "";

            if (!string.IsNullOrWhiteSpace(lastName))
            {
                fullName = lastName.ToUpper();
                }

            if (!string.IsNullOrWhiteSpace(firstName))
            {
                if (!string.IsNullOrEmpty(fullName))
                {
                    fullName += Comma;
                }
                fullName += firstName;
                }

            if (!string.IsNullOrWhiteSpace(middleName))
            {
                // With no first name, the middle name is joined by a comma instead, so ("Smith",
                // null, "Ann") gives "SMITH,Ann".
                if (string.IsNullOrEmpty(firstName))
                {
                    fullName += Comma;
                }
                else if (!string.IsNullOrEmpty(fullName) || !string.IsNullOrEmpty(firstName))
                {
                    fullName += Space;
                }
                fullName += middleName;
                }

            return fullName;
            }

        public static string PrepAddress(string addressLine1, string addressLine2, string city, string province, string postalCode)
        {
            string injuredWorkerAddress = "";

            if (!string.IsNullOrEmpty(addressLine1))
            {
                injuredWorkerAddress += addressLine1;
                }

            if (!string.IsNullOrEmpty(addressLine2))
            {
                if (!string.IsNullOrEmpty(injuredWorkerAddress))
            {
                    injuredWorkerAddress += LineBreak;
            }
                injuredWorkerAddress += addressLine2;
            }

            if (!string.IsNullOrEmpty(city))
            {
                if (!string.IsNullOrEmpty(injuredWorkerAddress))
                {
                    injuredWorkerAddress += LineBreak;
                }
                injuredWorkerAddress += city;
            }

            if (!string.IsNullOrEmpty(province))
            {
                if (string.IsNullOrEmpty(city) && !string.IsNullOrEmpty(injuredWorkerAddress))
                {
                    injuredWorkerAddress += LineBreak;
                }
                else if (!string.IsNullOrEmpty(city))
                {
                    injuredWorkerAddress += Space;
                }
                injuredWorkerAddress += province;
            }

            if (!string.IsNullOrEmpty(postalCode))
            {
                if (string.IsNullOrEmpty(city) && string.IsNullOrEmpty(province) && !string.IsNullOrEmpty(injuredWorkerAddress))
                {
                    injuredWorkerAddress += LineBreak;
                }
                else if (!string.IsNullOrEmpty(city) || !string.IsNullOrEmpty(province))
                {
                    injuredWorkerAddress += Space;
                }

                // Only six-character codes get a space after the third character, so "A1B2C3"
                // becomes "A1B 2C3"; other lengths pass through as given.
                if (postalCode.Length == 6)
                {
                    postalCode = postalCode.Insert(3, Space);
                }

                injuredWorkerAddress += postalCode;
            }

            return injuredWorkerAddress;
        }

        /// <summary>
        /// Groups a nine-character value as 3-3-3. The first Insert makes "123 456789", ten
        /// characters long, so the second space goes at index 7, giving "123 456 789". Other
        /// lengths, and null, come back unchanged.
        /// </summary>
        public static string PrepSIN(string sin)
        {
            if (!string.IsNullOrEmpty(sin))
            {
                if (sin.Length == 9)
                {
                    sin = sin.Insert(3, Space).Insert(7, Space);
                }
            }

            return sin;
        }

        /// <summary>
        /// Convert.ToBoolean accepts only "True" or "False" in any letter case. It throws
        /// FormatException for other text such as "Yes" or "1".
        /// </summary>
        public static string PrepBoolean(string booleanValue)
        {
            if (string.IsNullOrEmpty(booleanValue))
            {
                return "";
            }

            return Convert.ToBoolean(booleanValue) ? "Yes" : "No";
        }

        /// <summary>
        /// Same parsing and empty-input rule, but returns the caller's own labels for true and
        /// false.
        /// </summary>
        public static string PrepBoolean(string booleanValue, string trueString, string falseString)
        {
            if (string.IsNullOrEmpty(booleanValue))
            {
                return string.Empty;
            }

            return !Convert.ToBoolean(booleanValue) ? falseString : trueString;
        }

        public static string PrepBoolean(bool booleanValue)
        {
            return !booleanValue ? "No" : "Yes";
        }

        /// <summary>
        /// Joins side, part and nature with spaces, so ("Left", "Knee", "Sprain") gives "Left Knee
        /// Sprain".
        /// </summary>
        public static string PrepInjury(string sideOfBody, string partOfBody, string natureOfInjury)
        {
            string injuryIndicated = string.Empty;

            bool isEmptySideOfBody = string.IsNullOrEmpty(sideOfBody);
            bool isEmptyPartOfBody = string.IsNullOrEmpty(partOfBody);
            bool isEmptyNatureOfInjury = string.IsNullOrEmpty(natureOfInjury);

            if (!isEmptySideOfBody)
            {
                if (!string.IsNullOrEmpty(injuryIndicated))
                {
                    injuryIndicated += Comma;
                }
                // Only the exact, case-sensitive values Left, Right and Both are written. Any
                // other side adds nothing yet still counts as present, so side "Upper" with part
                // "Knee" gives just "Knee".
                if (sideOfBody == Left || sideOfBody == Right)
                {
                    injuryIndicated += sideOfBody;
                }
                else if (sideOfBody == "Both")
                {
                        injuryIndicated += Both;
                }
                else
                {
                    injuryIndicated += string.Empty;
                }
            }

            if (!isEmptyPartOfBody)
            {
                if (!string.IsNullOrEmpty(injuryIndicated) && isEmptySideOfBody)
                {
                    injuryIndicated += Comma;
                }

                if (!string.IsNullOrEmpty(injuryIndicated) && !isEmptySideOfBody)
                {
                    injuryIndicated += Space;
                }

                injuryIndicated += partOfBody;
                }

            if (!isEmptyNatureOfInjury)
            {
                if (!string.IsNullOrEmpty(injuryIndicated) && isEmptySideOfBody && isEmptyPartOfBody)
                {
                    injuryIndicated += Comma;
                }

                if (!string.IsNullOrEmpty(injuryIndicated))
                {
                    if (!isEmptySideOfBody || !isEmptyPartOfBody)
                    {
                        injuryIndicated += Space;
                    }
                }

                injuryIndicated += natureOfInjury;
                }

            return injuryIndicated;
            }

        /// <summary>
        /// The "C" format follows the current culture's symbol, grouping and decimals; under en-CA,
        /// 1234.5 renders as "$1,234.50".
        /// </summary>
        public static string PrepCurrency(decimal? amount)
            {
            if (amount == null)
                {
                return string.Empty;
                }

            return amount.Value.ToString("C");
            }
        }
}
