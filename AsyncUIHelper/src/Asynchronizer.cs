using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace AsyncUIHelper
{
	/// <summary>
	/// Runs a delegate on a worker thread. The state given here is the AsyncState of the result;
	/// the callback is called with the result once the delegate has returned or thrown.
	/// </summary>
	public class Asynchronizer : ISynchronizeInvoke
	{
		private AsyncCallback callback;
		private object state;

		public Asynchronizer( AsyncCallback callback, object state )
		{
			this.callback = callback;
			this.state = state;
		}

		/// <summary>
		/// Calls made through this object always run on another thread.
		/// </summary>
		public bool InvokeRequired
		{
			get { return true; }
		}

		public IAsyncResult BeginInvoke( Delegate method, object[] args )
		{
			AsynchronizerResult result = new AsynchronizerResult( this, state );
			ThreadPool.QueueUserWorkItem( delegate
			{
				try
				{
					result.ReturnValue = method.DynamicInvoke( args );
				}
				catch ( System.Reflection.TargetInvocationException e )
				{
					result.Error = e.InnerException;
				}
				catch ( Exception e )
				{
					result.Error = e;
				}
				// The wait handle is set before the callback, which may call EndInvoke.
				result.Complete();
				if ( callback != null )
					callback( result );
			} );
			return result;
		}

		/// <summary>
		/// Waits for the call, then returns its value or rethrows the exception it threw.
		/// </summary>
		public object EndInvoke( IAsyncResult result )
		{
			AsynchronizerResult ar = (AsynchronizerResult)result;
			ar.AsyncWaitHandle.WaitOne();
			if ( ar.Error != null )
				ExceptionDispatchInfo.Capture( ar.Error ).Throw();
			return ar.ReturnValue;
		}

		public object Invoke( Delegate method, object[] args )
		{
			return EndInvoke( BeginInvoke( method, args ) );
		}
	}

	public class AsynchronizerResult : IAsyncResult
	{
		private ISynchronizeInvoke synchronizeInvoke;
		private object asyncState;
		private ManualResetEvent waitHandle = new ManualResetEvent( false );
		private volatile bool completed;
		internal object ReturnValue;
		internal Exception Error;

		internal AsynchronizerResult( ISynchronizeInvoke synchronizeInvoke, object asyncState )
		{
			this.synchronizeInvoke = synchronizeInvoke;
			this.asyncState = asyncState;
		}

		/// <summary>
		/// The Asynchronizer that runs the call; its EndInvoke collects the result.
		/// </summary>
		public ISynchronizeInvoke SynchronizeInvoke
		{
			get { return synchronizeInvoke; }
		}

		public object AsyncState
		{
			get { return asyncState; }
		}

		public WaitHandle AsyncWaitHandle
		{
			get { return waitHandle; }
		}

		public bool CompletedSynchronously
		{
			get { return false; }
		}

		public bool IsCompleted
		{
			get { return completed; }
		}

		internal void Complete()
		{
			completed = true;
			waitHandle.Set();
		}
	}
}
