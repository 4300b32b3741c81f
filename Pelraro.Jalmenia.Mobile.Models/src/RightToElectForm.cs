/*
 * Two right-to-elect form values: C169 is 0 and C1040 is 1.
 */
namespace Pelraro.Jalmenia.Mobile.Models
{
    public enum RightToElectForm
    {
        C169,
        C1040,
    }
}
