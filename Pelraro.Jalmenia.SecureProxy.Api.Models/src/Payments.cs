using System.Collections.Generic;


using Pelraro.Jalmenia.SecureProxy.Api.Models;



namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// Payments entity consists of list of payments.
    /// </summary>
    public class Payments : List<Payment>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Payments"/> class.
        /// </summary>
        /// <param name="enumerable">Payments enumerable.</param>
        public Payments(IEnumerable<Payment> enumerable): base (enumerable)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Payments"/> class.
        /// </summary>
        public Payments()
        {
        }
    }
}
