/*
 * Fixed option labels for trip type and return-to-work answers (regular or modified duties, full
 * or reduced hours). As consts they are compiled into callers, so edits need a rebuild.
 */
namespace Pelraro.Jalmenia.Common.Constants
{
    public class ContactUsConstants
    {	
        public const string OneWayTripOption = "One way";
	    public const string RoundTripTripOption = "Round Trip";
        public const string ReturnToWorkRegularDuties = "Regular duties";
        public const string ReturnToWorkModifiedDuties = "Modified duties";
        public const string ReturnToWorkFullHours = "Full hours";
        public const string ReturnToWorkReducedHours = "Reduced hours";
    }
}
