using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;

namespace Pelraro.Jalmenia.ApplicationServices.Responses
{
    /// <summary>
    /// Base for response contracts sent to the client; subclasses add their own code and supply a
    /// text dump through GetFormattedResponse.
    /// </summary>
    [Serializable, DataContract]
    public abstract class BaseResponse
    {
       
        /// <summary>
        /// Set of codes the safeguarding consuming client can use to programmatically  respond.
        /// </summary>
        private ResponseCodes _responseCode = new ResponseCodes();
        /// <summary>
        /// Base response code.
        /// </summary>
        [DataMember]
        public ResponseCodes BaseResponseCode
        {
            get
            {
                // Starts as a new ResponseCodes instance, so it is never null unless a caller or
                // deserializer sets it to null.
                return _responseCode;
            }
            set
            {
                _responseCode = value;
            }
        }

        /// <summary>
        /// Message and Locator start empty rather than null on a newly constructed response.
        /// </summary>
        private string _responseMessage = string.Empty;
        /// <summary>
        /// Message that describes the response.
        /// </summary>
        [DataMember]
        public string ResponseMessage
        {
            get { return _responseMessage; }
            set { _responseMessage = value; }
        }


        private string _locator = string.Empty;
        /// <summary>
        /// Optional Resource Locator for the base response.
        /// </summary>
        [DataMember]
        public string Locator
        {
            get { return _locator; }
            set { _locator = value; }
        }

        /// <summary>
        /// Each subclass decides which of its fields go into the text dump.
        /// </summary>
        public abstract string GetFormattedResponse();


  
    }

}
