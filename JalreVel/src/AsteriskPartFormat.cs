/*
 * Formats a value as an uppercase part string with whitespace stripped and hyphens, periods and
 * slashes turned into asterisks, serving as its own custom formatter.
 */
using System;

namespace JalreVel
{
	public class AsteriskPartFormat : System.IFormatProvider, System.ICustomFormatter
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
			string sSelnoviaPartMask = "[-./]";
			string sSelnoviaPartMaskReplacement = "*";
			// A non-empty format string skips the masking and uses normal formatting instead.
			if ( format != null && format != "" )
			{
				if ( arg is IFormattable )
					return ( ( IFormattable )arg ).ToString( format, provider );
				else if ( arg != null )
					return ( arg.ToString() );
			}

			// Example: " ab-12 / c " becomes "AB*12*C".
			return System.Text.RegularExpressions.Regex.Replace( System.Text.RegularExpressions.Regex.Replace( arg.ToString().Trim().ToUpper(),
				@"\s+", "" ), sSelnoviaPartMask, sSelnoviaPartMaskReplacement );
		}
	}
}
