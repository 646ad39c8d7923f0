using System.Resources;
using System.Reflection;

namespace COM.Dortatro.DALTETEC.Proxy.GUI
{
	/// <summary>
	/// wrapper class that gets key values
	/// </summary>
	public class ProxyResourceManager
	{		
		// Associated RESOURCE
		private static ResourceManager resourceManager = new ResourceManager( "ProxyConfigurator.Resources.messages" , Assembly.GetExecutingAssembly() );

		/// <summary>
		/// method to return strings
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public static string GetTranslatedStrings( string key )
		{
			// The string comes from the current UI culture, or from the neutral resources when
			// that culture has none. The base name must match the embedded resource name.
			return resourceManager.GetString( key );
		}		
	}
}
