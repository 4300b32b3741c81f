/*
 * Profile as returned to the caller: the base Profile plus a full name, mailing text, one Address,
 * its phones and a Sin string.
 */
using System.Collections.Generic;

namespace Pelraro.Jalmenia.Common.Models.Profile
{
	public class ProfileOutput : Profile
	{
		public string FullName { get; set; }
		public string MailingAddress { get; set; }
		public Address Address { get; set; }
		public List<Phone> Phones { get; set; }
		public string Sin { get; set; }
	}
}
