/*
 * Caches XmlSerializer instances and compiled XSLT transforms so each is built once per process
 * and reused. Serializers are keyed by type, root element name and root namespace; transforms are
 * keyed by manifest resource name and loaded from this assembly.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace JalreVel
{
	public class Utils
	{
		/// <summary>
		/// The cache key uses the type, the root name and the namespace, so each combination
		/// gets its own serializer.
		/// </summary>
		private static Hashtable serializers = Hashtable.Synchronized( new Hashtable() );

		private static Hashtable m_xslCache = new Hashtable();

		public Utils()
		{
		}


		public static XmlSerializer GetSerializer( Type ObjectType, string RootName )
		{ 
			// Defaults the root namespace to GarbeVelServices.Schema.TargetNamespace.
			return GetSerializer( ObjectType, RootName, GarbeVelServices.Schema.TargetNamespace ); 
		}

		public static XmlSerializer GetSerializer( Type ObjectType, string RootName, string RootNamespace )
		{
			// A null namespace is keyed and applied the same as an empty one.
			if ( RootNamespace == null )
				RootNamespace = "";

			string key = ObjectType.ToString() + ":" + RootName + ":" + RootNamespace;
			XmlSerializer serializer;
			Hashtable ht;
			if ( !serializers.IsSynchronized )
				ht = Hashtable.Synchronized( serializers );
			else
				ht = serializers;

			if ( ht.ContainsKey( key ) )
			{
				serializer = (XmlSerializer) ht[key];
			}
			else
			{
				XmlRootAttribute root;
				if ( RootName == null )
					root = new XmlRootAttribute();
				else
					root = new XmlRootAttribute(RootName);

				root.Namespace = RootNamespace;
				serializer = new XmlSerializer( ObjectType, root  );
				try
				{
					// If a concurrent caller added the key first, Add fails silently and this
					// caller keeps its own instance.
					ht.Add( key, serializer  );
				}
				catch {}
			}

			return serializer;
		}




		internal static XslCompiledTransform GetTransform( string resourceId )
		{
			XslCompiledTransform xslt = null;

			// Holding the lock during Load means each resource is compiled at most once; a load
			// failure propagates and caches nothing.
			lock( m_xslCache.SyncRoot )
			{
				if ( m_xslCache.ContainsKey( resourceId ) )
					xslt = (XslCompiledTransform)m_xslCache[resourceId];
				else
				{
					xslt = new XslCompiledTransform();
					xslt.Load( new XPathDocument( typeof( Utils ).Assembly.GetManifestResourceStream( resourceId ) ) );

					try
					{
						m_xslCache.Add( resourceId, xslt );
					}
					catch {}
				}
			}
		
			return xslt;
		}

	}
}
