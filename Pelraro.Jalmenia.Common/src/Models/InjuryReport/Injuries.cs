/*
 * Two string lists, natures of injury and parts of body, both null until set.
 */
using System.Collections.Generic;

namespace Pelraro.Jalmenia.Common.Models.InjuryReport
{
    public class Injuries
    {
        public List<string> NatureOfInjuries { get; set; }
        public List<string> PartOfBodies { get; set; }
    }
}
