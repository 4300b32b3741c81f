/*
 * Registration input implementing IRegistrationInfo; with [DataContract], DataContractSerializer
 * writes only the [DataMember] properties.
 */
using System;
using System.Runtime.Serialization;

namespace Pelraro.Jalmenia.Common.Models.Registration
{
    [Serializable]
    [DataContract]
    public class RegistrationInfo : IRegistrationInfo
	{
		[DataMember]
		public string ClaimNumber { get; set; }
		/// <summary>
		/// The nullable dates and IsInjuredWorker stay null when not supplied, so unset can be told
		/// apart from a value; AgreedToTerms defaults to false.
		/// </summary>
		[DataMember]
		public DateTime? DateOfAccident { get; set; }
		[DataMember]
		public DateTime? DateOfBirth { get; set; }
		[DataMember]
		public bool? IsInjuredWorker { get; set; }
		[DataMember]
		public string UserID { get; set; }
		[DataMember]
		public string Password { get; set; }
		[DataMember]
		public string Email { get; set; }
		[DataMember]
		public string PhoneNumber { get; set; }
		[DataMember]
		public bool AgreedToTerms { get; set; }
	}
}
