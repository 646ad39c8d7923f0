using System;
using System.Globalization;

namespace com.dortatro.Licensing.Library.Exceptions
{
    /// <summary>
    /// Summary description for LicensingException.
    /// </summary>
    [Serializable]
	public class LicensingException: Exception
	{
		/// <summary>
		/// Ctor of a class
		/// </summary>
		/// <param name="message">The message text</param>
		/// <param name="args">Additional arguments</param>
		public LicensingException(String message, params Object[] args ) 
            : base (String.Format(CultureInfo.InvariantCulture, message, args))
		{
			
		}
        public LicensingException(Exception inner, String message, params Object[] args)
            : base(String.Format(CultureInfo.InvariantCulture, message, args), inner)
        {
                    
        }

		
	}
}
