/*
 * Carries one service found by Locator.GetServices; Id, handler and priority are fixed, while
 * Endpoint and Settings may be edited and then saved through Locator.SaveSettings, which looks the
 * row up by Id.
 */
using System.Security;
using System.Windows.Forms;

namespace ServiceLocator
{
	//------------------------------------------------------------------------------------
	//	PROVIDER CLASS
	
	public class Provider
	{
		//--------------------------------------------------------------------
		// Protected variables

		protected string _id;
		/// <summary>
		/// Built by GetServices with the (id, endpoint, settings) constructor, or with the
		/// no-argument one if that constructor is missing or not public.
		/// </summary>
		protected object _handler;
		protected string _handlerClassName;
		protected int _priority;
		/// <summary>
		/// Null when the registry row has no endpoint value; the same holds for settings below.
		/// </summary>
		protected string _endpoint;
		protected string _settings;

		//--------------------------------------------------------------------
		//	Properties

		public string Id                    {get{return _id;}}
		public object Handler               {get{return _handler;}}
		public string HandlerClassName      {get{return _handlerClassName;}}
		public int Priority                 {get{return _priority;}}

		// Need to provide setters for endpoints so users can customize them

		public string Endpoint
		{
			get{return _endpoint;}
			set{_endpoint = value;}
		}
		public string Settings
		{
			get{return _settings;}
			set{_settings = value;} 
		}
		//------------------------------------------------------------------
		//  CTOR & FINALIZERS

		public Provider(string ProviderId, object handler, string handlername, string endpoint, string settings, int priority)
		{
			_id = ProviderId;
			_handler = handler;
			_handlerClassName = handlername;
			_priority = priority;
			_endpoint = endpoint;
			_settings = settings;
		}
	};
}
