/*
 * Plan status: None is zero, then Active, Complete and Pending take one to three.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    public enum TreatmentPlanStatus
    {
        None = 0,
        Active,
        Complete,
        Pending
    }
}
