/*
 * Validation checks for claim numbers, e-mail, phone numbers, passwords, file names, IDs and
 * uploaded receipt images, plus helpers that reduce phone numbers to digits and split off a
 * country code. Each method is a stateless predicate or transform over its arguments; the only
 * shared state is the constant character sets and prefixes. Several checks build on others:
 * IsValidPhoneNumber falls back to IsValidPhoneNumberWithContryCode, IsValidPassword combines a
 * character-set test, a length test and a count of character classes, and IsUnverifiedClaimNumber
 * starts from IsValidClaimNumber. For receipts, IsReceiptImageDataValid rejects the null arrays
 * that IsImageHashValid would throw on, so it belongs before the hash check.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace Pelraro.Jalmenia.Common
{
    public static class DataFormatValidationHelper
    {
        /// <summary>
        /// IsValidClaimNumber and IsUnverifiedClaimNumber both reject any value whose length
        /// differs from this.
        /// </summary>
        const int ClaimNumberLength = 7;
        
        public const string UnverifiedClaimNumberPrefix = "JALMENIA";
        /// <summary>
        /// IsValidId tests this prefix for both client and claim IDs.
        /// </summary>
        public const string UnverifiedClientIdPrefix = "000000000";
        public const string UnverifiedClaimIdPrefix = "000000000";
        /// <summary>
        /// Special characters that count as one of IsValidPassword's four classes.
        /// IsContainingSpecialNotSupported spells the same set out in its regex, so a change here
        /// must be made there too.
        /// </summary>
        private const string Validchars = "!@$%&*+?";
        private const string UpperCaseChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        private const string LowerCaseChars = "abcdefghijklmnopqrstuvwxyz";
        private const string Numbers = "1234567890";

        /// <summary>
        /// Accepts seven characters that are either fully numeric or a three-letter prefix from the
        /// list followed by four characters int.TryParse accepts. JALMENIA1234 passes; ABC1234 does not.
        /// </summary>
        public static bool IsValidClaimNumber(string claimNumber)
        {
            bool isValid = false;
            

            if (!string.IsNullOrEmpty(claimNumber))
            {
                //Make sure the claim number has 7 digits
                if (claimNumber.Length == ClaimNumberLength)
                {
                    int claimNumberValue = 0;


                    // int.TryParse allows a sign and surrounding whitespace, so "-123456" or "
                    // 12345 " counts as fully numeric, alongside "1234567".
                    if (int.TryParse(claimNumber, out claimNumberValue))
                    {
                        isValid = true;
                    }
                    else
                    {
                        //Get PovincePrefix
                        string provPrefix = claimNumber.Substring(0, 3);

                        //Get numbers part
                        string numbers = claimNumber.Substring(3);

                        //Our valid claim prefixs
                        List<string> validClaimPrefix = new List<string>()
                        {
                            "MAN",
                            "ISC",
                            "YTC",
                            "NSB",
                            "PEI",
                            "SAS",
                            "BCB",
                            "QUE",
                            "NFD",
                            "NWT",
                            "NBB",
                            "ONT",
                            UnverifiedClaimNumberPrefix
                        };

                        // The same parse rules apply to the last four characters. For "MAN1234",
                        // the whole string fails to parse, "MAN" is the prefix and "1234" parses;
                        // MAN is listed, so the result is true. "ABC1234" fails on the prefix.
                        if (int.TryParse(numbers, out claimNumberValue))
                        {
                            isValid = validClaimPrefix.Any(x => x == provPrefix);
                        }
                    }
                }
            }

            return isValid;
        }

        public static bool IsValidEmail(string email)
        {
            // A null email makes Regex.IsMatch throw ArgumentNullException. The pattern allows
            // either a dotted domain ending in two to four letters or a bracketed numeric address.
            Regex regex = new Regex(@"^([a-zA-Z0-9_\-\.\+]+)@((\[[0-9]{1,3}" +
            @"\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\." +
            @")+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");

            return regex.IsMatch(email);
        }

        public static bool IsValidPhoneNumber(string phoneNumber)
        {
            // Both patterns accept an area code either in parentheses or bare, with each group
            // optionally followed by one dash or space, e.g. "(234) 567-8901" or "1234-567-8901".
            // The anchors mean Matches finds at most one match.
            Regex regexWithCountryCode = new Regex(@"^(1)([(][0-9]{3}[)][\- ]{0,1}|[0-9]{3}[\- ]{0,1}){1}[0-9]{3}[\- ]{0,1}[0-9]{4}$");
            Regex regexWithoutCountryCode = new Regex(@"^([(][0-9]{3}[)][\- ]{0,1}|[0-9]{3}[\- ]{0,1}){1}[0-9]{3}[\- ]{0,1}[0-9]{4}$");

            if (regexWithCountryCode.Matches(phoneNumber).Count == 1)
            {
                return true;
            }

            if (regexWithoutCountryCode.Matches(phoneNumber).Count == 1)
            {
                return true;
            }

            // Inputs the patterns reject, such as "1 234 567 8901" or "+1.234.567.8901", still
            // pass if their digits alone are a 1 followed by ten digits.
            return IsValidPhoneNumberWithContryCode(phoneNumber);
        }

        public static bool IsValidPhoneNumberWithContryCode(string phoneNumber)
        {
            string strippedPhoneNumber = GetStrippedPhoneNumber(phoneNumber);
            
            Regex regexWithCountryCode = new Regex(@"^1[0-9]{10}$");

            return regexWithCountryCode.Matches(strippedPhoneNumber).Count == 1;
        }

        public static bool IsValidPhoneNumberWithoutContryCode(string phoneNumber)
        {
            string strippedPhoneNumber = GetStrippedPhoneNumber(phoneNumber);

            Regex regexWithoutCountryCode = new Regex(@"^[0-9]{10}$");

            return regexWithoutCountryCode.Matches(strippedPhoneNumber).Count == 1;
        }

        /// <summary>
        /// Any one to twenty-four digits pass after stripping, so other characters in the input are
        /// ignored and input with no digits fails.
        /// </summary>
        public static bool IsValidPhoneNumberWithoutContryCode_OtherCountry(string phoneNumber)
        {
            string strippedPhoneNumber = GetStrippedPhoneNumber(phoneNumber);

            Regex regexWithoutCountryCode = new Regex(@"^[0-9]{1,24}$");

            return regexWithoutCountryCode.Matches(strippedPhoneNumber).Count == 1;
        }

        /// <summary>
        /// Keeps only characters that char.IsDigit accepts; a null argument throws
        /// ArgumentNullException from Where.
        /// </summary>
        public static string GetStrippedPhoneNumber(string phoneNumber)
        {
            return new string(phoneNumber.Where(c => char.IsDigit(c)).ToArray());
        }

        /// <summary>
        /// An 11-digit number yields its first digit; every other length, including 10, yields "1",
        /// so "(234) 567-8901" gives "1".
        /// </summary>
        public static string GetPhoneNumberCountryCode(string phoneNumber)
        {
            string strippedPhoneNumber = GetStrippedPhoneNumber(phoneNumber);

            if (strippedPhoneNumber.Length == 11)
            {
                return strippedPhoneNumber.Substring(0, 1);
            }
            else
            {
                return "1";
            }
        }

        /// <summary>
        /// An 11-digit number loses its first digit, so "1-234-567-8901" gives "2345678901"; any
        /// other length comes back as the stripped digits.
        /// </summary>
        public static string GetPhoneNumberWithoutCountryCode(string phoneNumber)
        {
            string strippedPhoneNumber = GetStrippedPhoneNumber(phoneNumber);

            if (strippedPhoneNumber.Length == 11)
            {
                return strippedPhoneNumber.Substring(1, strippedPhoneNumber.Length - 1);
            }
            else
            {
                return strippedPhoneNumber;
            }
        }

        /// <summary>
        /// Valid means 8 to 20 characters, none outside letters, digits and Validchars, and at
        /// least three of the four classes upper, lower, digit and special. "Abcdefg1" passes with
        /// three classes, "abcdefg1!" passes with three, and "abcdefgh" fails with one. A null
        /// password throws in the first call.
        /// </summary>
        public static bool IsValidPassword(string password)
        {
            bool hasOnlySupportedChars = !IsContainingSpecialNotSupported(password);
            bool isLengthValid = IsPasswordLengthValid(password);

            var numberOfConditions= 0;
            if (password.Any(c => UpperCaseChars.Contains(c)))
            {
                numberOfConditions++;
            }

            if (password.Any(c => LowerCaseChars.Contains(c)))
            {
                numberOfConditions++;
            }

            if (password.Any(c => Numbers.Contains(c)))
            {
                numberOfConditions++;
            }

            if (password.Any(c => Validchars.Contains(c)))
            {
                numberOfConditions++;
            }

            return numberOfConditions >= 3 && isLengthValid && hasOnlySupportedChars;
        }

        public static bool IsValidASCIIString(string asciiString)
        {
            // Permits CR, LF, printable ASCII and a fixed list of further characters. The *
            // quantifier lets the empty string pass, and a null argument throws.
            Regex regex = new Regex(@"^[\x0A\x0D\x20-\x7E\xC4-\xC7\xC9\xD1\xD6\xD7\xDC\xE0-\xE2\xE4-\xF4\xF6\xF7\xF9-\xFC\xFF\u2018\u2019\u201c\u2014\u201d]*$");

            return regex.IsMatch(asciiString);
        }

        public static bool IsValidImageFile(string pathfileName)
        {
            // The extension keeps its dot and is lower-cased, so "Scan.JPEG" matches. A name
            // without an extension gives an empty string and fails.
            string fileExtension = Path.GetExtension(pathfileName).ToLower();
            
            Regex regex = new Regex(@"^\.(ti?ff|jpe?g|png|bmp|gif|raw)$");

            return regex.IsMatch(fileExtension);
        }

        /// <summary>
        /// True when any character falls outside digits, ASCII letters and the Validchars set; an
        /// empty string returns false.
        /// </summary>
        public static bool IsContainingSpecialNotSupported(string password)
        {
            var regexSpecialNotSupported = new Regex(@"[^0-9a-zA-Z!@$%&*+?]+");
            return regexSpecialNotSupported.Match(password).Success;
        }

        private static bool IsPasswordContainsAtLeastOneLowerAndUpperCharacters(string password)
        {
            bool containsUpperCase = UpperCaseChars.Any((char u) => password.Contains(u));
            bool containsLowerCase = LowerCaseChars.Any((char u) => password.Contains(u));
            return containsUpperCase && containsLowerCase;
        }

        private static bool IsPasswordContainsSpecialCharactersOrNumbers(string password)
        {
            bool containsSpecialChars = password.Any(c => Validchars.Contains(c));
            if(containsSpecialChars)
            {
                return true;
            }
            return password.Any(c => Numbers.Contains(c));
        }

        private static bool IsPasswordLengthValid(string password)
        {
             // Accepts lengths 8 through 20 inclusive.
             return password.Length > 7  && password.Length < 21;
        }

        /// <summary>
        /// True only for a valid claim number that starts with the JALMENIA prefix.
        /// </summary>
        public static bool IsUnverifiedClaimNumber(string claimNumber)
        {
            if (string.IsNullOrWhiteSpace(claimNumber))
            {
                return false;
            }

            if (claimNumber.Length != ClaimNumberLength)
            {
                return false;
            }

            // The conditions are evaluated left to right, so int.Parse runs only after the first
            // two succeed.
            if (IsValidClaimNumber(claimNumber) &&
                claimNumber.StartsWith(UnverifiedClaimNumberPrefix) &&
                int.Parse(claimNumber.Substring(3)) >= 0
            )
            {
                return true;
            }

            return false;
        }


        public static bool IsUnverifiedNClientId(string nClientId)
        {
            return IsValidId(nClientId);
        }

        public static bool IsUnverifiedNClaimId(string nClaimId)
        {
            return IsValidId(nClaimId);
        }

        /// <summary>
        /// Rejects null, blank, or any length other than 16. Otherwise the ID must pass
        /// IsValidASCIIString and start with UnverifiedClientIdPrefix, e.g. nine zeros followed by
        /// seven more characters.
        /// </summary>
        private static bool IsValidId(string id)
        {


            if (string.IsNullOrWhiteSpace(id))
            {
                return false;
            }

            if (id.Length != 16)
            {
                return false;
            }

            if (IsValidASCIIString(id) && id.StartsWith(UnverifiedClientIdPrefix))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Compares the calendar day only, ignoring time and Kind. Only date1 is tested against the
        /// MinValue and MaxValue sentinels, and either one makes the result false.
        /// </summary>
        public static bool IsSameDate(DateTime date1, DateTime date2)
        {
            return ((date1 != DateTime.MinValue) && (date1 != DateTime.MaxValue)
                && (date1.Year == date2.Year) && (date1.Month == date2.Month) && (date1.Day == date2.Day));
        }

        /// <summary>
        /// Checks presence and length only, not content: both arrays must be non-null and
        /// non-empty.
        /// </summary>
        public static bool IsReceiptImageDataValid(byte[] imageData, byte[] imageCheckSum)
        {
            if ((imageCheckSum == null) || (imageCheckSum.Length == 0))
            {
                return false;
            }

            if ((imageData == null) || (imageData.Length == 0))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Hashes imageData with MD5 and compares the resulting bytes in order against
        /// imageCheckSum; a null argument throws.
        /// </summary>
        public static bool IsImageHashValid(byte[] imageData, byte[] imageCheckSum)
        {
            byte[] imageHash = null;
            using (MD5 md5 = MD5.Create())
            {
                imageHash = md5.ComputeHash(imageData);
            }

            //compare the hash value calculated on server and the hash sent from mobile agent
            return imageHash.SequenceEqual(imageCheckSum);
        }
    }
}
