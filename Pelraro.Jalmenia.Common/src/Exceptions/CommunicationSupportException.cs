/*
 * Wraps a caught exception by passing it to the base, which copies its message, stack trace and
 * time.
 */
using System;

namespace Pelraro.Jalmenia.Common.Exceptions
{
    public class CommunicationSupportException : GarvorioBaseSerializedException
    {
        public CommunicationSupportException(Exception exception)
            : base(exception)
        {
        }
    }
}
