namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
{
    /// <summary>
    /// BusinessApplicationType enum
    /// </summary>
    public enum BusinessApplicationType
    {
        /// <summary>
        /// Claims Applications
        /// </summary>
        ClaimsApplications = 1,

        /// <summary>
        /// Employer Service Applications
        /// </summary>
        EmployerServiceApplications = 2,

        /// <summary>
        /// Medical Applications
        /// </summary>
        MedicalApplications = 3
    }
}
