using System;

namespace TALDANEX.TALDANEXClient.ClientStorage
{
    #region "Local Exceptions"
    /// <summary>
    /// Thrown when the datastore cannot be written to the isolated storage.
    /// </summary>
    [Serializable()]
    public class DataStoreWriteException : System.Exception
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public DataStoreWriteException() { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="message">The message to pass on to the base exception.</param>
        public DataStoreWriteException(string message) : base(message) { }
        /// <summary>
        /// Constructor with inner exception.
        /// </summary>
        /// <param name="message">The message to pass on to the base exception.</param>
        /// <param name="inner">Inner exception details for debugging.</param>
        public DataStoreWriteException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Protected constructor for the serialization handler.
        /// </summary>
        /// <param name="si">The serialization info to pass on.</param>
        /// <param name="c">The streaming context to pass on.</param>
        protected DataStoreWriteException(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext c) : base(si, c) { }
    }

    /// <summary>
    /// Thrown when the datastore cannot be read from the isolated storage.
    /// </summary>
    [Serializable()]
    public class DataStoreReadException : System.Exception
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public DataStoreReadException() { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="message">The message to pass on to the base exception.</param>
        public DataStoreReadException(string message) : base(message) { }
        /// <summary>
        /// Constructor with inner exception.
        /// </summary>
        /// <param name="message">The message to pass on to the base exception.</param>
        /// <param name="inner">Inner exception details for debugging.</param>
        public DataStoreReadException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Protected constructor for the serialization handler.
        /// </summary>
        /// <param name="si">The serialization info to pass on.</param>
        /// <param name="c">The streaming context to pass on.</param>
        protected DataStoreReadException(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext c) : base(si, c) { }
    }

    /// <summary>
    /// Thrown when an error occurs while calculating the unique machine ID.
    /// </summary>
    [Serializable()]
    public class DataStoreUniqueMachineIDException : System.Exception
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public DataStoreUniqueMachineIDException() { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="message">The message to pass on to the base exception.</param>
        public DataStoreUniqueMachineIDException(string message) : base(message) { }
        /// <summary>
        /// Constructor with inner exception.
        /// </summary>
        /// <param name="message">The message to pass on to the base exception.</param>
        /// <param name="inner">Inner exception details for debugging.</param>
        public DataStoreUniqueMachineIDException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Protected constructor for the serialization handler.
        /// </summary>
        /// <param name="si">The serialization info to pass on.</param>
        /// <param name="c">The streaming context to pass on.</param>
        protected DataStoreUniqueMachineIDException(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext c) : base(si, c) { }
    }

    /// <summary>
    /// Thrown when an error occurs due to chronology differences with the data store.
    /// </summary>
    [Serializable()]
    public class DataStoreChronologyException : System.Exception
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public DataStoreChronologyException() { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="message">The message to pass on to the base exception.</param>
        public DataStoreChronologyException(string message) : base(message) { }
        /// <summary>
        /// Constructor with inner exception.
        /// </summary>
        /// <param name="message">The message to pass on to the base exception.</param>
        /// <param name="inner">Inner exception details for debugging.</param>
        public DataStoreChronologyException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Protected constructor for the serialization handler.
        /// </summary>
        /// <param name="si">The serialization info to pass on.</param>
        /// <param name="c">The streaming context to pass on.</param>
        protected DataStoreChronologyException(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext c) : base(si, c) { }
    }

    /// <summary>
    /// Thrown when an error occurs while trying to determine the execution path of the product.
    /// </summary>
    [Serializable()]
    public class DataStoreAppConfigException : System.Exception
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public DataStoreAppConfigException() { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="message">The message to pass on to the base exception.</param>
        public DataStoreAppConfigException(string message) : base(message) { }
        /// <summary>
        /// Protected constructor for the serialization handler.
        /// </summary>
        /// <param name="si">The serialization info to pass on.</param>
        /// <param name="c">The streaming context to pass on.</param>
        protected DataStoreAppConfigException(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext c) : base(si, c) { }
        /// <summary>
        /// Constructor with inner exception.
        /// </summary>
        /// <param name="message">The message to pass on to the base exception.</param>
        /// <param name="inner">Inner exception details for debugging.</param>
        public DataStoreAppConfigException(string message, Exception inner) : base(message, inner) { }
    }
    #endregion
}
