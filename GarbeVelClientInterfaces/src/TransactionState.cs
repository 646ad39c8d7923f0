/*
 * Abstract base that gives each transaction a fresh "uuid:"-prefixed GUID id and exposes an error
 * code and message that subclasses set.
 */
using System;

namespace GarbeVel.ClientInterfaces
{
	public abstract class TransactionState
	{
		private string _transId;
		protected string _errorCode;
		protected string _errorMessage;

		public TransactionState()
		{
			// Generate a trans id
			_transId = "uuid:" + System.Guid.NewGuid().ToString();
		}

		public bool HasError
		{
			// Null, empty and "0" all count as no error.
			get { return ((_errorCode != "0") && (_errorCode !="") && (_errorCode != null)); }
		}

		public string TransId
		{
			get { return _transId; }
		}
		public string ErrorCode
		{
			get { return _errorCode; }
		}
		public string ErrorMessage
		{
			get { return _errorMessage; }
		}
	}
}
