namespace Pelraro.Jalmenia.Mobile.Helpers
{
    public static class EmailHelper
    {
        /// <summary>
        /// Opens the device's mail app with a new message to the address.
        /// </summary>
        public static Task OpenEmailClient(string emailAddress, string subject, string body)
        {
            return Email.Default.ComposeAsync(new EmailMessage(subject, body, emailAddress));
        }
    }
}
