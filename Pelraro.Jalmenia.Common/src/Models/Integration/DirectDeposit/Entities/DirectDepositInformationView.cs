/*
 * Vendor-linked view of direct deposit details; the constructor creates the nested
 * DirectDepositInformation, while DateAdded and ProcessFlag are kept as raw strings.
 */
namespace Pelraro.Jalmenia.Common.Models.Integration.DirectDeposit.Entities
{
    public class DirectDepositInformationView
    {
        public DirectDepositInformationView()
        {
            DirectDepositInformation = new DirectDepositInformation();
        }

        public string VendorId { get; set; }
        public DirectDepositInformation DirectDepositInformation { get; set; }
        public string DateAdded { get; set; }
        public string ProcessFlag { get; set; }
    }
}
