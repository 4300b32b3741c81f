/*
 * Guard methods that throw when an argument breaks a rule and return nothing otherwise, so a
 * caller lists them at the start of a method and continues only if none throws. Null objects,
 * blank strings and empty lists raise ArgumentNullException. Other failures, including a nullable
 * value with no value, raise ArgumentException. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelraro.Jalmenia.Common.Validation
{
    public static class InputValidationHelper
    {
        public static void ArgumentHasValue<T>(T? argumentValue, string argumentName) where T : struct
        {
            if (!argumentValue.HasValue)
            {
                throw new ArgumentException("Argument <" + argumentName + "> must have value.");
            }
        }

        public static void ArgumentNotNull(object argumentValue, string argumentName)
        {
            if (argumentValue == null)
            {
                throw new ArgumentNullException(argumentName);
            }
        }

        public static void ArgumentNotNullOrEmpty(string argumentValue, string argumentName)
        {
            // Whitespace-only strings fail too, unlike the string-list check below, which uses
            // IsNullOrEmpty.
            if (string.IsNullOrWhiteSpace(argumentValue))
            {
                throw new ArgumentNullException("Argument <" + argumentName + "> must not be empty.");
            }
        }

        public static void ArgumentListNotNullOrEmpty(List<string> argumentList, string argumentListName)
        {
            bool isNullOrEmpty = true;

            if (argumentList != null)
            {
                // Throws for a null list, an empty list, or any null or "" member; a member made
                // only of spaces passes. An empty list is caught by !Any() before any member is
                // scanned.
                isNullOrEmpty = !argumentList.Any() || argumentList.Any(String.IsNullOrEmpty);
            }

            if (isNullOrEmpty)
            {
                throw new ArgumentNullException("List <" + argumentListName + "> is empty or has at least one null or empty member.");
            }
        }

        /// <summary>
        /// Only null or empty lists fail; members are not inspected. A List&lt;string&gt; argument
        /// binds to the non-generic overload above, which does check members.
        /// </summary>
        public static void ArgumentListNotNullOrEmpty<T>(List<T> argumentList, string argumentListName)
        {
            bool isNullOrEmpty = true;

            if (argumentList != null)
            {
                isNullOrEmpty = !argumentList.Any();
            }

            if (isNullOrEmpty)
            {
                throw new ArgumentNullException("List <" + argumentListName + "> is empty or has at least one null or empty member.");
            }
        }

        /// <summary>
        /// Zero passes in each of these overloads.
        /// </summary>
        public static void ArgumentNotNegativeValue(int argumentValue, string argumentName)
        {
            if (argumentValue < 0)
            {
                throw new ArgumentException("Argument <" + argumentName + "> must not be negative.");
            }
        }
        public static void ArgumentNotNegativeValue(decimal argumentValue, string argumentName)
        {
            if (argumentValue < 0)
            {
                throw new ArgumentException("Argument <" + argumentName + "> must not be negative.");
            }
        }

        /// <summary>
        /// NaN also passes, because any comparison with NaN is false.
        /// </summary>
        public static void ArgumentNotNegativeValue(double argumentValue, string argumentName)
        {
            if (argumentValue < 0)
            {
                throw new ArgumentException("Argument <" + argumentName + "> must not be negative.");
            }
        }

        /// <summary>
        /// Zero fails here as well: 0 and -1 throw, while 1 passes.
        /// </summary>
        public static void ArgumentNotZeroNegativeValue(int argumentValue, string argumentName)
        {
            if (argumentValue <= 0)
            {
                throw new ArgumentException("Argument <" + argumentName + "> must not be 0 or negative.");
            }
        }

        public static void ArgumentNotZeroNegativeValue(decimal argumentValue, string argumentName)
        {
            if (argumentValue <= 0)
            {
                throw new ArgumentException("Argument <" + argumentName + "> must not be 0 or negative.");
            }
        }


        /// <summary>
        /// Both bounds are inclusive, so with 1 to 10, 10 passes and 11 throws. If minValue exceeds
        /// maxValue, every value throws.
        /// </summary>
        public static void ArgumentIsInRange(int argumentValue, int minValue, int maxValue, string argumentName)
        {
            if ((argumentValue < minValue) || (argumentValue > maxValue))
            {
                throw new ArgumentException(string.Format("Argument <{0}> must be in a range of {1} to {2}.", argumentName, minValue, maxValue));
            }
        }

        public static void ArgumentIsInRange(decimal argumentValue, decimal minValue, decimal maxValue, string argumentName)
        {
            if ((argumentValue < minValue) || (argumentValue > maxValue))
            {
                throw new ArgumentException(string.Format("Argument <{0}> must be in a range of {1} to {2}.", argumentName, minValue, maxValue));
            }
        }

        public static void ArgumentMatchesString(string argumentValue, string matchValue, string argumentName)
        {
            // Uses a current-culture, case-insensitive comparison, so "YES" matches "yes".
            ArgumentMatchesString(argumentValue, matchValue, StringComparison.CurrentCultureIgnoreCase, argumentName);
        }

        public static void ArgumentMatchesString(string argumentValue, string matchValue, StringComparison stringComparison, string argumentName)
        {
            // A null or blank argument throws ArgumentNullException here, before any comparison. A
            // null matchValue never equals a non-blank value, so it leads to ArgumentException.
            ArgumentNotNullOrEmpty(argumentValue, argumentName);

            if (!String.Equals(argumentValue, matchValue, stringComparison))
            {
                throw new ArgumentException("Argument <" + argumentName + "> value does not match the mandatory value of [" + matchValue + "].");
            }
        }

        public static void ArgumentMaxLength(string argumentValue, int maxLength, string argumentName)
        {
            // Null is not checked here; reading Length on null throws NullReferenceException. The
            // same holds for ArgumentMinLength.
            if (argumentValue.Length > maxLength)
            {
                throw new ArgumentException(string.Format("Argument <{0}> characters length is greater than {1}.", argumentName, maxLength));
            }
        }

        public static void ArgumentMinLength(string argumentValue, int minLength, string argumentName)
        {
            if (argumentValue.Length < minLength)
            {
                throw new ArgumentException(string.Format("Argument <{0}> length must have at least {1} characters.", argumentName, minLength));
            }

        }

        public static void ArgumentIsInteger(string argumentValue, string argumentName)
        {
            int valueToExamine;
            // int.TryParse uses the current culture and accepts a sign and surrounding whitespace,
            // but not decimals or digit grouping, and it fails outside the Int32 range. So "-42"
            // passes, while "12.0" and "2147483648" throw.
            if (!int.TryParse(argumentValue, out valueToExamine))
            {
                throw new ArgumentException("Argument <" + argumentName + "> must be numeric (integer).");
            }
        }

        public static void ArgumentIsDecimal(string argumentValue, string argumentName)
        {
            decimal valueToExamine;
            // Parsing follows the current culture, so whether "1,5" or "1.5" is accepted depends
            // on the thread's culture; grouping separators are allowed.
            if (!decimal.TryParse(argumentValue, out valueToExamine))
            {
                throw new ArgumentException("Argument <" + argumentName + "> must be numeric (decimal).");
            }
        }

        public static void ArgumentIsByteArray(byte[] argumentValue, string argumentName)
        {
            // Only an empty array fails; a null array throws NullReferenceException on Length.
            if (argumentValue.Length == 0)
            {
                throw new ArgumentException("Argument <" + argumentName + "> must be byte array.");
            }
        }

        public static void ArgumentIsValidDate(DateTime dateTime, string argumentName)
        {
            // Comparing .Date means any time on DateTime.MinValue's day fails, which covers an
            // unset default(DateTime). Every later date, including DateTime.MaxValue, passes.
            if (dateTime.Date == DateTime.MinValue.Date)
            {
                throw new ArgumentException("Argument <" + argumentName + "> must be valid date (datetime).");
            }
        }
    }
}
