/*
 * Gives this assembly internal write access to a TransactionState's error code and message, such
 * as "0" and "OK".
 */
using GarbeVel.ClientInterfaces;

namespace AsyncBusinessLayer
{
	public class TransactionStateWritable : TransactionState
	{
		#region Internal Properties
		internal string errorCode
		{
			get { return _errorCode; }
			set { _errorCode = value; }
		}
		internal string errorMessage
		{
			get { return _errorMessage; }
			set { _errorMessage = value; }
		}

		#endregion
	}
}
