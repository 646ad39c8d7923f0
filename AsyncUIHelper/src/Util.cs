using System;
using System.ComponentModel;

namespace AsyncUIHelper
{
	public class Util
	{
		/// <summary>
		/// Calls every target of the delegate with the arguments. A target that must be called on
		/// its own thread (a Control whose InvokeRequired is true) is called through Invoke; the
		/// others are called directly. A null delegate (an event with no subscribers) does nothing.
		/// </summary>
		public static void InvokeDelegateOnCorrectThread( Delegate d, params object[] args )
		{
			if ( d == null )
				return;
			foreach ( Delegate target in d.GetInvocationList() )
			{
				ISynchronizeInvoke si = target.Target as ISynchronizeInvoke;
				if ( si != null && si.InvokeRequired )
					si.Invoke( target, args );
				else
					target.DynamicInvoke( args );
			}
		}
	}
}
