/*
 * Mirrors RightToElectFormType's names and numbers, with None as the unset value.
 */
namespace Pelraro.Jalmenia.Common.Models.InjuryReport
{
    public enum FormType
    {
        None = 0,
        C1040 = 1,
        C0169 = 2
    }
}
