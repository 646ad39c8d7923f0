/*
 * Formats a value as a trimmed uppercase string and serves as its own custom formatter; unlike the
 * asterisk variant, it keeps inner spaces and separators.
 */
using System;

namespace JalreVel
{
	public class PlainPartFormat : System.IFormatProvider, System.ICustomFormatter
	{
		// Implement interface IFormatProvider
		public object GetFormat( Type service )
		{
			if ( service == typeof ( System.ICustomFormatter ) )
				return ( this );
			else
				return ( null );
		}

		// Implement interface ICustomFormatter
		public string Format( string format, object arg, IFormatProvider provider )
		{
			if ( format != null && format != "" )
			{
				if ( arg is IFormattable )
					return ( ( IFormattable )arg ).ToString( format, provider );
				else if ( arg != null )
					return ( arg.ToString() );
			}

			// Example: " ab-12 " becomes "AB-12".
			return ( ( arg.ToString() ).Trim().ToUpper() );
		}
	}
}
