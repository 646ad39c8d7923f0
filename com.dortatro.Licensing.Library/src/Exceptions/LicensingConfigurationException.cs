using System;

namespace com.dortatro.Licensing.Library.Exceptions
{
    /// <summary>
    /// Summary description for LicensingConfigurationException.
    /// </summary>
    [Serializable]
    public class LicensingConfigurationException : LicensingException
    {
        /// <summary>
        /// Ctor of a class
        /// </summary>
        /// <param name="message">The message text</param>
        /// <param name="args">Additional arguments</param>

        public LicensingConfigurationException(String message,  params Object[] args) 
                : base(message, args)
        {
        }

        public LicensingConfigurationException(Exception inner, String message, params Object[] args)
            : base(inner, message, args)
        {
        }
    }
}
