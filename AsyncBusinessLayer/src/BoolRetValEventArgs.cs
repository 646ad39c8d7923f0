/*
 * Abstract base for event arguments that carry a boolean result together with a transaction state
 * and a caller-supplied state object.
 */
using GarbeVel.ClientInterfaces;
using System;
using System.Web.Services.Protocols;

namespace AsyncBusinessLayer {
    public abstract class BoolRetValEventArgs: EventArgs {

		public bool RetVal;
		public TransactionState TransState;
		public object State;

		public BoolRetValEventArgs(bool retval, 
			TransactionState transState, object state) {
			RetVal = retval;
			TransState = transState;
			State = state;
		}
	}
}
