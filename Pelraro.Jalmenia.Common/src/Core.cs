/*
 * Turns raw strings, dates and amounts into display text. Each formatter works on its input as
 * given, without stripping or checking characters. The two string formatters return an empty
 * string rather than throwing when the input is null, empty or of a length they do not handle, and
 * FormatMoney does the same for null.
 */
using System;

namespace Pelraro.Jalmenia.Common
{
    public static class Core
    {
        /// <summary>
        /// Splits purely by length, so input must already be bare digits. For example, "5551234"
        /// becomes "555-1234", a ten-character value becomes 3-3-4 and an eleven-character value
        /// becomes 1-3-3-4, while "555-1234" has eight characters and yields an empty string.
        /// </summary>
        public static string FormatTelephoneNumber(string phoneNumber, string separator = "-")
        {
            string formattedPhoneNumber = string.Empty;

            //Check that we have a phone number
            if (!string.IsNullOrEmpty(phoneNumber))
            {
                //Format local number, 7 digits
                if (phoneNumber.Length == 7)
                {
                    formattedPhoneNumber = phoneNumber.Substring(0, 3) + separator + phoneNumber.Substring(3);
                }

                //Format full number with area code
                if (phoneNumber.Length == 10)
                {
                    formattedPhoneNumber = phoneNumber.Substring(0, 3) + separator + phoneNumber.Substring(3, 3) + separator + phoneNumber.Substring(6);
                }

                //Format full number with area code and +1
                if (phoneNumber.Length == 11)
                {
                    formattedPhoneNumber = phoneNumber.Substring(0, 1) + separator + phoneNumber.Substring(1, 3) + separator + phoneNumber.Substring(4, 3) + separator + phoneNumber.Substring(7);
                }
            }

            return formattedPhoneNumber;
        }

        /// <summary>
        /// Only seven-character values are formatted, as the first three characters, a space, then
        /// the last four, e.g. "MAN1234" becomes "MAN 1234".
        /// </summary>
        public static string FormatClaimNumber(string claimNumber)
        {
            string formattedClaimNumber = string.Empty;

            if (!string.IsNullOrEmpty(claimNumber))
            {
                if (claimNumber.Length == 7)
                {
                    formattedClaimNumber = claimNumber.Substring(0, 3) + " " + claimNumber.Substring(3);
                }
            }

            return formattedClaimNumber;
        }

        /// <summary>
        /// Full month name, two-digit day and four-digit year, with month names taken from the
        /// current culture.
        /// </summary>
        public static string FormatDate(DateTime dateTime)
        {
            //Admin portal date format
            return string.Format("{0:MMMM dd, yyyy}", dateTime);
        }
        /// <summary>
        /// Currency symbol, grouping and symbol placement come from the current culture; the value
        /// is rounded to two decimal places.
        /// </summary>
        public static string FormatMoney(decimal? money)
        {
            string formattedMoney = string.Empty;
            if (money != null)
            {
                formattedMoney = string.Format("{0:C2}", money.Value);
            }
            return formattedMoney;
        }

    }
}
