/*
 * Request listing the chosen ModifiedWorkOption entries plus free text for an option outside that
 * list.
 */
using System.Collections.Generic;
using Pelraro.Jalmenia.Common.Models.ReturnToWork;

namespace Pelraro.Jalmenia.Common.Models.Requests
{
	public class SubmitModifiedWorkRequest
	{
		public List<ModifiedWorkOption> ModifiedWorkOptions { get; set; }
		
		public string OtherModifiedWorkOption { get; set; }
	}
}
