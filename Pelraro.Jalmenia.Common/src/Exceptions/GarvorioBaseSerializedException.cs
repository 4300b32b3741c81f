/*
 * Captures an exception's message, stack trace and capture time as data-contract members. The
 * class does not derive from Exception, so it can be serialized and returned but not thrown.
 */
using System;
using System.Runtime.Serialization;

namespace Pelraro.Jalmenia.Common.Exceptions
{
    [Serializable()]
    [DataContract]
    public class GarvorioBaseSerializedException
    {
        /// <summary>
        /// Date and time when the logged exception was recorded
        /// </summary>
        [DataMember]
        private DateTime TimeStamp { get; set; }

        /// <summary>
        /// DataContractSerializer includes these private members because they carry DataMember.
        /// </summary>
        [DataMember]
        private string Message { get; set; }

        [DataMember]
        private string StackTrace { get; set; }

        /// <summary>
        /// Stamps local time. A null exception leaves Message and StackTrace null and TimeStamp at
        /// DateTime.MinValue.
        /// </summary>
        public GarvorioBaseSerializedException(Exception exception)
        {
            if (exception != null)
            {
                Message = exception.Message;
                StackTrace = exception.StackTrace;
                TimeStamp = DateTime.Now;
            }
        }

        public GarvorioBaseSerializedException()
        {
        }

        public override string ToString()
        {
            string exceptionMessage = string.Empty;

            // Gives an empty string when neither a message nor a stack trace was captured.
            if (!string.IsNullOrEmpty(Message) || !string.IsNullOrEmpty(StackTrace))
            {
                exceptionMessage = $"Message: {Message}{Environment.NewLine}Time: {TimeStamp}{Environment.NewLine}Stack Trace: {StackTrace}";
            }

            return exceptionMessage;
        }
    }
}
