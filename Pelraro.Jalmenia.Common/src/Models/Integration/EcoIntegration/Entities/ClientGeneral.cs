/*
 * General profile of one client. Coded attributes such as status, type, gender and marital status
 * use Code objects. The dates are non-nullable DateTime values, so an unset one holds
 * DateTime.MinValue, and an unset BusinessNumber reads as zero.
 */
using System;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
{
    public class ClientGeneral
    {
        public string ClientId { get; set; }
        public Code ClientStatus { get; set; }
        public Code ClientType { get; set; }
        public string TaxId { get; set; }
        public string Profession { get; set; }
        public Code MaritalStatus { get; set; }
        public int NumberOfDependents { get; set; }
        public Code Gender { get; set; }
        public DateTime BirthDate { get; set; }
        public DateTime DeathDate { get; set; }
        public Code TranslatorLanguage { get; set; }
        public string OrgEntityId { get; set; }
        public int BusinessNumber { get; set; }
        public bool DiversionIndicator { get; set; }
        public string PHN { get; set; }
        public DateTime RetirementDate { get; set; }
        public DateTime LastUpdateDateTime { get; set; }
        public Code SourceSystem { get; set; }
    }
}
