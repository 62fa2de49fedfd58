/*
 * Declares two exception types, one for a failed web service connection and one for a cancelled
 * call, each with the usual four constructors over Exception.
 */
using System;

namespace TALDANEX.TALDANEXClient.UIHelper
{
    [Serializable()]
    public class Webserviceconnectionexception : Exception
    {
        public Webserviceconnectionexception() : base() { }
        public Webserviceconnectionexception(string s) : base(s) { }
        public Webserviceconnectionexception(string s, Exception innerE) : base(s, innerE) { }
        /// <summary>
        /// Together with the Serializable attribute, this protected constructor lets the runtime
        /// rebuild the exception from SerializationInfo; without it, deserializing an instance
        /// fails.
        /// </summary>
        protected Webserviceconnectionexception(
           System.Runtime.Serialization.SerializationInfo si,
           System.Runtime.Serialization.StreamingContext c)
            : base(si, c)
        { }
    }

    [Serializable()]
    public class Webservicecancelledexception : Exception
    {
        public Webservicecancelledexception() : base() { }
        public Webservicecancelledexception(string s) : base(s) { }
        public Webservicecancelledexception(string s, Exception innerE) : base(s, innerE) { }
        protected Webservicecancelledexception(
           System.Runtime.Serialization.SerializationInfo si,
           System.Runtime.Serialization.StreamingContext c)
            : base(si, c)
        { }
    }

}
