/*
 * One name record for a client, holding either a person's first, middle and last names or an
 * organization's name. The uppercase copies, FullName and SortByName are separate plain
 * properties, and nothing here keeps them in step with the name parts. NameUsage lists Code values
 * for how the name is used, and StartDate and EndDate bound the period in which it applies.
 */
using System;
using System.Collections.Generic;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
{
    public class Name
    {
        public string ClientId { get; set; }
        public string NameId { get; set; }
        public Code Title { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string FirstNameUppercase { get; set; }
        public string MiddleNameUppercase { get; set; }
        public string LastNameUppercase { get; set; }
        public Code Qualifier { get; set; }
        public string OrganizationIndustry { get; set; }
        public string OrganizationName { get; set; }
        public string FullName { get; set; }
        public Code NameSource { get; set; }
        public string SortByName { get; set; }
        public DateTime LastUpdateDateTime { get; set; }
        public bool Deleted { get; set; }
        public List<Code> NameUsage { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
