using Pelraro.ClientServices.Api.Models.Models;

namespace Pelraro.Jalmenia.Mobile.Helpers
{
    /// <summary>
    /// The shared contact numbers and address the pages show, as the system last gave them.
    /// </summary>
    public static class ContactInfo
    {
        public static string TollFreeCAContact { get; private set; }

        public static string EBusinessSupportEmail { get; private set; }

        public static void Update(PelraroContactDetails details)
        {
            if (details == null) return;
            TollFreeCAContact = details.TollFreeCanadaContactUsPhoneNumber;
            EBusinessSupportEmail = details.EBusinessSupportEmail;
        }
    }
}
