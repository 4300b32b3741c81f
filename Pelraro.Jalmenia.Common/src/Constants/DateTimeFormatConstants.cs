/*
 * Composite format string for string.Format: weekday, day, month name, year, then 12-hour time
 * with AM/PM.
 */
namespace Pelraro.Jalmenia.Common.Constants
{
    public class DateTimeFormatConstants
    {	
        public const string DayDateTime12H_DateFormat = "{0:dddd, dd MMMM yyyy hh:mm tt}";
    }
}
