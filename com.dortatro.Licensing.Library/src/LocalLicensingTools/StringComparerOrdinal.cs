/*
 * Orders strings by ordinal character codes for IComparer-based collections; arguments that are
 * not strings make the cast throw.
 */
using System;
using System.Collections;

namespace com.dortatro.Licensing.Library.LocalLicensingTools
{
	/// <summary>
	/// Summary description for StringComparerOrdinal.
	/// </summary>
	public class StringComparerOrdinal: IComparer
	{
		public StringComparerOrdinal()
		{
		}
    
		public int Compare(Object x, Object y)
		{
	    		return (string.CompareOrdinal((string) x, (string) y));
		}
	}
}
