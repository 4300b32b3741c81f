/*
 * Fixed display labels for contact-form update categories. As const values they are copied into
 * calling assemblies at compile time, so changing one requires rebuilding those callers.
 */
namespace Pelraro.Jalmenia.Common.Constants
{
    public class ContactUsCategoryConstants
    {	
        public const string UpdateCategory_ReturnToWork = "Return to work status";
        public const string UpdateCategory_ModifiedWorkUpdate = "Modified work update";
        public const string UpdateCategory_MileageRequest = "Mileage request";
        public const string UpdateCategory_MedicalTreatmentUpdate = "Medical/treatment update";
        public const string UpdateCategory_Other = "Other";
    }
}
