using System;
using System.Runtime.Serialization;

namespace Pelraro.Jalmenia.Services.Common.GenericExceptions
{
    /// <summary>
    /// Serializable snapshot of an exception's text fields; only the first inner exception's
    /// message is kept.
    /// </summary>
    [Serializable, DataContract]
    public class BaseSerializedException
    {
        /// <summary>
        /// Represents the time when this exception was thrown.
        /// </summary>
        [DataMember]
        public DateTime TimeStamp { get; private set; }
        /// <summary>
        /// Represents the message from the inner exception.
        /// </summary>
        [DataMember]
        public string InnerMessage { get; private set; }
        /// <summary>
        /// Represents the message from the exception
        /// </summary>
        [DataMember]
        public string Message { get; private set; }
        /// <summary>
        /// Represents the stack trace from the exception.
        /// </summary>
        [DataMember]
        public string StackTrace { get; private set; }
        /// <summary>
        /// Represents the type of the exception thrown
        /// </summary>
        [DataMember]
        public string ExceptionType { get; private set; }

        public BaseSerializedException(Exception exception)
        {
            // With a null exception every text field stays null and only TimeStamp is set.
            if (exception != null)
            {
                InnerMessage = exception.InnerException != null ? exception.InnerException.Message : string.Empty;
                Message = exception.Message;
                StackTrace = exception.StackTrace;
                ExceptionType = exception.GetType().ToString();
            }
            // Local time at construction, which can differ from when the exception was actually
            // thrown.
            TimeStamp = DateTime.Now;
        }

        public override string ToString()
        {
            string exceptionDetail = string.Empty;

            // With no Message the Time line is left out, but the Inner Message line is still
            // written, possibly with an empty value.
            if (!String.IsNullOrEmpty(Message))
            {
                exceptionDetail = string.Format("Time: {0}{1}Message: {2}", TimeStamp, Environment.NewLine, Message);
            }

            exceptionDetail += Environment.NewLine + "Inner Message: " + InnerMessage;

            if (!String.IsNullOrEmpty(StackTrace))
            {
                exceptionDetail += Environment.NewLine + "Stack Trace: " + StackTrace;
            }

            return exceptionDetail;
        }
    }
}
