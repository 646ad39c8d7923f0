using System;

namespace com.dortatro.Licensing.Library.Exceptions
{
    /// <summary>
    /// Summary description for LicenseClientValidatorException.
    /// </summary>
    public class LicenseClientValidatorException : LicensingException
    {
        /// <summary>
        /// = 0
        /// </summary>
        public const int LICENSE_VALID = 0;
        /// <summary>
        /// = 1
        /// </summary>
        public const int LICENSE_DOESNOT_EXIST = LICENSE_VALID + 1;
        /// <summary>
        /// = 2
        /// </summary>
        public const int LICENSE_EXPIRED = LICENSE_VALID + 2;
        /// <summary>
        /// = 3
        /// </summary>
        public const int INVALID_INPUT_DATA = LICENSE_VALID + 3;
        /// <summary>
        /// = 4
        /// </summary>
        public const int SERVER_UNAVAILABLE = LICENSE_VALID + 4;
        /// <summary>
        /// = 5
        /// </summary>
       public const int NUMBER_OF_LICENSES_EXCEEDED = LICENSE_VALID + 5;

        /// <summary>
        /// Ctor of a new class instance
        /// </summary>
        /// <param name="message">The target message</param>
        /// <param name="code">The message code</param>
        /// <param name="args">Additional arguments</param>
        public LicenseClientValidatorException(String message, int code, params Object[] args)
            : base(message, args)
        {
            this.messagecode = code;
        }


        public LicenseClientValidatorException(Exception inner, String message, int code, params Object[] args)
            : base(inner, message, args)
        {
            this.messagecode = code;
        }

        /// <summary>
        /// The message code
        /// </summary>
        private int messagecode;
        /// <summary>
        /// Get the message status as a constant
        /// </summary>
        /// <returns> one of the above constants </returns>
        public int getCode()
        {
            return messagecode;
        }
    }
}
