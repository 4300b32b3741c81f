using Pelraro.Jalmenia.Services.Common.GenericExceptions;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pelraro.Jalmenia.Services.Common.Models.ServiceResponses
{   
    /// <summary>
    /// The contract name is built from the type argument, so ServiceResponse of a given type gets
    /// its own serialized name.
    /// </summary>
    [Serializable, DataContract(Name = "{0}ServiceResponse")]
    public class ServiceResponse<T> : BaseSerializedResponse 
    {
        #region Constructor

        /// <summary>
        /// Initailizes a new instance of the <see cref="ServiceResponse"/> class
        /// </summary>
        public ServiceResponse()
            : base(null)
        {
            // The parameterless constructor always starts with Status true.
            Init();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceResponse"/> class
        /// </summary>
        /// <param name="ex">The exception, of any, that was encountered when trying to process the request.</param>
        public ServiceResponse(Exception ex)
            : base(ex)
        {
            // The flag is true only when no exception was passed, so a response built with a null
            // exception reports Status true and one built with an exception reports false.
            Init(ex == null);
        }

        #endregion

        #region Public Methods/Properties

        /// <summary>
        /// Represents if this response was successfull. Mainly used to determine 
        /// if the response has error
        /// </summary>
        [DataMember]
        public bool Status { get; set; }

        /// <summary>
        /// Contains the response's data, if any was found.
        /// </summary>
        [DataMember]
        public List<T> Data { get; set; }
        #endregion

        #region Private Methods/Properties
        /// <summary>
        /// Initializes the ServiceResponse
        /// </summary>
        /// <param name="status">This response's success status.</param>
        private void Init(bool status = true)
        {   
            // Data is not set here and stays null until a caller assigns it.
            Status = status;            
        }
        #endregion
    }
}
