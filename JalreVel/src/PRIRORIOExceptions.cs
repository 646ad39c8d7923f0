using System;
using System.Resources;

namespace JalreVel
{
	/// <summary>
	/// Exception Class for when there are problems with the Connection
	/// </summary>
	public class PRIRORIOConnectionException : Exception
	{
		/// <summary>
		/// 	<para>Initializes a new instance of the <see Cref="System.Exception" /> class.</para>
		/// </summary>
		public PRIRORIOConnectionException() { }

			
		/// <summary>
		/// <para>Initializes a new instance of the <see Cref="System.Exception" /> class with a specified error message.</para> 
		/// </summary>
		/// <param name="msg"> The message that describes the error. </param>
		public PRIRORIOConnectionException ( String msg ) : base ( msg ) { }
			
		/// <summary>
		/// 	<para>Initializes a new instance of the <see Cref="System.Exception" /> class with a specified error message and a reference to the inner exception that is the cause of this exception.</para> 
		/// </summary>
		/// <param name="msg"> The message that describes the error. </param>
		/// <param name="innerException"> The exception that is the cause of the current exception. </param> 
		public PRIRORIOConnectionException ( String msg, Exception innerException ) : base ( msg, innerException ) { }
	}

	/// <summary>
	/// Exception class for when there are problems executing a custom entry point
	/// </summary>
	public class PRIRORIOExecuteException : Exception
	{
		/// <summary>
		/// 	<para>Initializes a new instance of the <see Cref="System.Exception" /> class.</para>
		/// </summary>
		public PRIRORIOExecuteException() { }

			
		/// <summary>
		/// <para>Initializes a new instance of the <see Cref="System.Exception" /> class with a specified error message.</para> 
		/// </summary>
		/// <param name="msg"> The message that describes the error. </param>
		public PRIRORIOExecuteException ( String msg ) : base ( msg ) { }
			
		/// <summary>
		/// 	<para>Initializes a new instance of the <see Cref="System.Exception" /> class with a specified error message and a reference to the inner exception that is the cause of this exception.</para> 
		/// </summary>
		/// <param name="msg"> The message that describes the error. </param>
		/// <param name="innerException"> The exception that is the cause of the current exception. </param> 
		public PRIRORIOExecuteException ( String msg, Exception innerException ) : base ( msg, innerException ) { }
	}

	/// <summary>
	/// Exception class for when there are problems getting or setting data
	/// </summary>
	public class PRIRORIOGetSetException : Exception
	{
		/// <summary>
		/// 	<para>Initializes a new instance of the <see Cref="System.Exception" /> class.</para>
		/// </summary>
		public PRIRORIOGetSetException() { }

			
		/// <summary>
		/// <para>Initializes a new instance of the <see Cref="System.Exception" /> class with a specified error message.</para> 
		/// </summary>
		/// <param name="msg"> The message that describes the error. </param>
		public PRIRORIOGetSetException ( String msg ) : base ( msg ) { }
			
		/// <summary>
		/// 	<para>Initializes a new instance of the <see Cref="System.Exception" /> class with a specified error message and a reference to the inner exception that is the cause of this exception.</para> 
		/// </summary>
		/// <param name="msg"> The message that describes the error. </param>
		/// <param name="innerException"> The exception that is the cause of the current exception. </param> 
		public PRIRORIOGetSetException ( String msg, Exception innerException ) : base ( msg, innerException ) { }
	}

	/// <summary>
	/// Exception class for when other problems occur
	/// </summary>
	public class PRIRORIOException : Exception
	{
		/// <summary>
		/// 	<para>Initializes a new instance of the <see Cref="System.Exception" /> class.</para>
		/// </summary>
		public PRIRORIOException() { }

			
		/// <summary>
		/// <para>Initializes a new instance of the <see Cref="System.Exception" /> class with a specified error message.</para> 
		/// </summary>
		/// <param name="msg"> The message that describes the error. </param>
		public PRIRORIOException ( String msg ) : base ( msg ) { }
			
		/// <summary>
		/// 	<para>Initializes a new instance of the <see Cref="System.Exception" /> class with a specified error message and a reference to the inner exception that is the cause of this exception.</para> 
		/// </summary>
		/// <param name="msg"> The message that describes the error. </param>
		/// <param name="innerException"> The exception that is the cause of the current exception. </param> 
		public PRIRORIOException ( String msg, Exception innerException ) : base ( msg, innerException ) { }
	}

	/// <summary>
	/// Collects error and warning messages for the caller and raises the typed exceptions declared
	/// above. Nothing here clears the lists on its own, so messages pile up until Clear is called.
	/// </summary>
	public class PRIRORIOExtension
	{
		#region State

		/// <summary>
		/// Both lists are untyped, but only the Add methods below put items in, and those only add
		/// strings. That keeps the String array casts in Errors and Warnings valid.
		/// </summary>
		private System.Collections.ArrayList _errors = new System.Collections.ArrayList();
		private System.Collections.ArrayList _warnings = new System.Collections.ArrayList();

		/// <summary>
		/// Returns a new array on every read, so changing the result does not change the log. A
		/// null message passed to AddError shows up as a null element.
		/// </summary>
		public String[] Errors
		{
			get {
				return (String[])_errors.ToArray(typeof(String));
			}
		}

		
		/// <summary>
		/// Copied the same way as Errors, in the order the warnings were added.
		/// </summary>
		public String[] Warnings
		{
			get {
				return (String[])_warnings.ToArray(typeof(String));
			}
		}

		/// <summary>
		/// True once any error has been added, even a null or empty one, and stays true until
		/// Clear.
		/// </summary>
		public bool HasErrors
		{
			get {
				return ( _errors.Count > 0 );
			}
		}

		public bool HasWarnings
		{
			get {
				return ( _warnings.Count > 0 );
			}
		}
		#endregion State

		#region Log

		/// <summary>
		/// Duplicates are kept, so adding the same message twice records it twice.
		/// </summary>
		public void AddError( String msg )
		{
			_errors.Add( msg );
		}

		public void AddWarning( String msg )
		{
			_warnings.Add( msg );
		}

		/// <summary>
		/// Empties both lists together, so errors and warnings always reset as one.
		/// </summary>
		public void Clear()
		{
			_errors.Clear();
			_warnings.Clear();
		}

		#endregion Log

		#region Exceptions
		/// <summary>
		/// Always throws and never returns normally. Code after a call to it is never reached,
		/// although the compiler still treats it as reachable.
		/// </summary>
		public void RaiseConnectionException( String msg )
		{
			throw new PRIRORIOConnectionException( msg );
		}

		public void RaiseExecuteException( String msg )
		{
			throw new PRIRORIOExecuteException( msg );
		}

		public void RaiseGetSetException( String msg )
		{
			throw new PRIRORIOGetSetException( msg );
		}

		/// <summary>
		/// Throws the general exception type for failures that do not fit the connection, execute
		/// or get/set cases.
		/// </summary>
		public void RaisePRIRORIOException( String msg )
		{
			throw new PRIRORIOException( msg );
		}
		#endregion Exceptions
	}
}
