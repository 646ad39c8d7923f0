using System;
using System.Globalization;

namespace DateTimeHelper
{
	/// <summary>
	/// Reads the dates that Storage writes into the licences file.
	/// </summary>
	public sealed class LicenseXmlFormatter
	{
		private LicenseXmlFormatter()
		{
		}

		/// <summary>
		/// Parses a date in Storage.DATE_FORMAT; throws FormatException on anything else.
		/// </summary>
		public static DateTime ToDateTime(string text)
		{
			return DateTime.ParseExact(text.Trim(), com.dortatro.Licensing.Library.Storage.DATE_FORMAT,
				CultureInfo.CreateSpecificCulture("en-US"));
		}
	}
}
