/*
 * Declares asynchronous policy-update sign-in, unsubscribe and subscription check, each returning
 * a bool.
 */
namespace Pelraro.Jalmenia.Mobile.Services.Interfaces
{
    public interface IPolicyConsultationService
    {
        Task<bool> PolicySignIn();

        Task<bool> PolicyUpdatesUnsubscribe();

        Task<bool> IsPolicyUpdatesSubscribed();
    }
}
