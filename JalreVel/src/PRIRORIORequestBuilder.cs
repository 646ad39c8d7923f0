/*
 * Builds EO-API request documents: a namespaced eoapi:Request root carrying attributes from
 * configuration, a Session holding Connection credentials, and one Execute, Get or GetSet
 * operation. Each Create method chains GetRequestShell, AppendSession and one Append operation
 * method and returns the new document. Callers building larger requests can call those public
 * pieces directly. The attribute map is filled once by the static constructor and read by every
 * GetRequestShell call.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Xml ;

namespace JalreVel
{
    public class PRIRORIORequestBuilder
    {
        /// <summary>
        /// Attribute name to value, shared by all threads; written only in the static constructor.
        /// </summary>
        private readonly static Hashtable requestAttrMap;

        static PRIRORIORequestBuilder()
        {
            requestAttrMap = Hashtable.Synchronized( new Hashtable() );

            // Any configuration failure stops reading further settings but still falls through to
            // the defaults below.
            try
            {
                // A setting named eoapi.Request.Foo with value Bar becomes attribute Foo="Bar" on
                // every request root; a key equal to the bare prefix is skipped.
                string keyPrefix = "eoapi.Request.";
                foreach ( string key in ConfigurationManager.AppSettings.AllKeys )
                {
                    if ( key.StartsWith( keyPrefix ) && (key.Length > keyPrefix.Length ) )
                    {
                        string val = ConfigurationManager.AppSettings[key];
                        // A null setting value becomes an empty attribute value.
                        if ( val == null )
                            val = "";
                        string attr = key.Substring( keyPrefix.Length );
                        requestAttrMap.Add( attr, val );
                    }
                }
            }
            catch {}

            // These two attributes default to Yes unless configuration already supplied a value
            // for them.
            if ( !requestAttrMap.ContainsKey( "ShowUnknownElementErrors" ) )
                requestAttrMap.Add( "ShowUnknownElementErrors", "Yes" );

            if ( !requestAttrMap.ContainsKey( "PassThroughBadRecords" ) )
                requestAttrMap.Add( "PassThroughBadRecords", "Yes" );

        }


        // Methods to build request xml documents.

        public static XmlDocument CreateExecute(string ProcName, IDictionary Arguments, string TimeoutSeconds, ConnectionParams Connection )
        {
            // Order matters: the Session must exist before the operation can be appended inside
            // it.
            XmlDocument doc = GetRequestShell();
            AppendExecute( AppendSession( doc.DocumentElement, Connection), ProcName, Arguments, TimeoutSeconds );
            return doc;
        }

        public static XmlDocument CreateExecute(XmlElement ProcElement, string TimeoutSeconds, ConnectionParams Connection  )
        {
            XmlDocument doc = GetRequestShell();
            AppendExecute( AppendSession( doc.DocumentElement, Connection), ProcElement, TimeoutSeconds );
            return doc;
        }


        public static XmlDocument CreateGet( string ObjectName, string GroupName, string ItemId, string TimeoutSeconds, ConnectionParams Connection )
        {
            XmlDocument doc = GetRequestShell();
            AppendGet( AppendSession(doc.DocumentElement,  Connection), ObjectName, GroupName, ItemId, TimeoutSeconds );
            return doc;
        }


        public static XmlDocument CreateGetSet( string ObjectName, string GroupName, string Selection, string TimeoutSeconds, ConnectionParams Connection )
        {
            XmlDocument doc = GetRequestShell();
            AppendGetSet( AppendSession(doc.DocumentElement, Connection), ObjectName, GroupName, Selection, TimeoutSeconds );
            return doc;
        }

        public static XmlDocument GetRequestShell()
        {
            XmlDocument doc = new XmlDocument();   // no namespace on document node
            // Created with the eoapi prefix and namespace URI, so the prefix declaration appears
            // on the root when the document is serialized.
            XmlElement ele = (XmlElement) doc.AppendChild( doc.CreateElement( "eoapi:Request", "http://www.prirorio.com/eoapi" ) );

            // set attributes on request document
            ele.SetAttribute( "version", "", "1.0" );
            // Runs after version is set, so a configured eoapi.Request.version replaces it;
            // Hashtable enumeration order decides the order of the other attributes.
            foreach ( string attr in requestAttrMap.Keys )
            {
                ele.SetAttribute( attr, "", (string)requestAttrMap[attr] );
            }

            return doc;
        }

        public static void AddConnection( XmlElement SessionElement, ConnectionParams Connection )
        {
            // Every credential string is required; default(ConnectionParams) has null strings and
            // fails here.
            if ( SessionElement==null || Connection.Product==null || Connection.Server==null || Connection.Password==null )
                throw new ArgumentNullException();

            XmlElement childNode;
            // Created in the session's document; its children follow in the fixed order Product,
            // Server, Password, Pooling.
            XmlElement Element = SessionElement.OwnerDocument.CreateElement( "Connection");

            // product
            childNode = (XmlElement) Element.AppendChild( Element.OwnerDocument.CreateElement( "Product" ) );
            childNode.AppendChild( Element.OwnerDocument.CreateTextNode( Connection.Product ) );

            // server
            childNode = (XmlElement) Element.AppendChild( Element.OwnerDocument.CreateElement( "Server" ) );
            childNode.AppendChild( Element.OwnerDocument.CreateTextNode( Connection.Server ) );

            // password
            childNode = (XmlElement) Element.AppendChild( Element.OwnerDocument.CreateElement( "Password" ) );
            childNode.AppendChild( Element.OwnerDocument.CreateTextNode( Connection.Password ) );

            // pooling
            childNode = (XmlElement) Element.AppendChild( Element.OwnerDocument.CreateElement( "Pooling" ) );
            // The flag is written as Yes or No rather than true or false.
            childNode.AppendChild( Element.OwnerDocument.CreateTextNode( (Connection.Pooling) ? "Yes" : "No" ) );


            // Placing Connection first keeps it ahead of any operation elements already in the
            // session.
            if ( SessionElement.ChildNodes.Count == 0 )
                SessionElement.AppendChild( Element );
            else
                SessionElement.InsertBefore( Element, SessionElement.FirstChild );


        }

        public static XmlElement AppendSession( XmlElement RequestElement, ConnectionParams Connection  )
        {
            // Each call appends a new Session, so calling it twice on one root yields two
            // sessions.
            XmlElement ele = (XmlElement) RequestElement.AppendChild( RequestElement.OwnerDocument.CreateElement( "Session" ) );
            AddConnection( ele, Connection );
            return ele;
        }

        public static XmlElement AppendExecute( XmlElement SessionElement, string ProcName, IDictionary Arguments, string TimeoutSeconds  )
        {
            XmlDocument doc = SessionElement.OwnerDocument;

            //	<Execute TimeoutSeconds="300">
            //			<EOAP01 StoreSection="001" DocumentNum="103898U" TrStatus="T" />
            //	</Execute>

            XmlElement execElement = (XmlElement) SessionElement.AppendChild( doc.CreateElement( "Execute"));
            // A null timeout omits the attribute entirely.
            if ( TimeoutSeconds != null )
                execElement.SetAttribute( "TimeoutSeconds", TimeoutSeconds );

            // The procedure name is used directly as the element name, so it must be a valid XML
            // name.
            XmlElement procElement = (XmlElement)execElement.AppendChild( doc.CreateElement( ProcName) );

            if ( Arguments != null )
                foreach( string arg in Arguments.Keys )
                {
                    // Entries with null values are skipped; non-null values must be strings or the
                    // cast throws InvalidCastException.
                    if ( Arguments[arg] != null )
                        procElement.SetAttribute( arg, (string)Arguments[arg] );
                }

            // Returns the Execute wrapper, not the procedure element.
            return execElement;
        }

        public static XmlElement AppendExecute( XmlElement SessionElement, XmlElement ProcElement, string TimeoutSeconds  )
        {
            XmlDocument doc = SessionElement.OwnerDocument;

            //	<Execute TimeoutSeconds="300">
            //			<EOAP01 StoreSection="001" DocumentNum="103898U" TrStatus="T" />
            //	</Execute>

            XmlElement execElement = (XmlElement) SessionElement.AppendChild( doc.CreateElement( "Execute"));
            // A null timeout omits the attribute entirely.
            if ( TimeoutSeconds != null )
                execElement.SetAttribute( "TimeoutSeconds", TimeoutSeconds );

            // An element from another document is deep-copied and the original is left untouched;
            // one from this document is moved out of its current parent.
            if ( ProcElement.OwnerDocument != doc )
                execElement.AppendChild( doc.ImportNode( ProcElement, true ) );
            else
                execElement.AppendChild( ProcElement );


            return execElement;
        }

        public static XmlElement AppendGet( XmlElement SessionElement, string ObjectName, string GroupName, string ItemId, string TimeoutSeconds )
        {
            XmlDocument doc = SessionElement.OwnerDocument;

            //	<Get TimeoutSeconds="300">
            //		<Object>ServiceEstimateLine</Object>
            //		<Group>KANN11</Group>
            //		<ItemId>103898Uaaa</ItemId>
            //	</Get>

            XmlElement getElement = (XmlElement) SessionElement.AppendChild( doc.CreateElement( "Get"));
            if ( TimeoutSeconds != null )
                getElement.SetAttribute( "TimeoutSeconds", TimeoutSeconds );

            ((XmlElement)getElement.AppendChild( doc.CreateElement("Object"))).AppendChild( doc.CreateTextNode( ObjectName ) );
            ((XmlElement)getElement.AppendChild( doc.CreateElement("Group"))).AppendChild( doc.CreateTextNode( GroupName ) );
            ((XmlElement)getElement.AppendChild( doc.CreateElement("ItemId"))).AppendChild( doc.CreateTextNode( ItemId ) );

            // Returns the Get element so callers can add further children.
            return getElement;
        }

        public static XmlElement AppendGetSet( XmlElement SessionElement, string ObjectName, string GroupName, string Selection, string TimeoutSeconds )
        {
            XmlDocument doc = SessionElement.OwnerDocument;

            //	<GetSet TimeoutSeconds="300">
            //		<Object>ServiceEstimateLine</Object>
            //		<Group>KANN11</Group>
            //		<Selection>WHERE STORE_SECTION = '001' AND DOCUMENT_NUM = '103898U' ORDER BY LINE ASC</Selection>
            //	</GetSet>

            XmlElement getSetElement = (XmlElement) SessionElement.AppendChild( doc.CreateElement( "GetSet"));
            if ( TimeoutSeconds != null )
                getSetElement.SetAttribute( "TimeoutSeconds", TimeoutSeconds );

            ((XmlElement)getSetElement.AppendChild( doc.CreateElement("Object"))).AppendChild( doc.CreateTextNode( ObjectName ) );
            ((XmlElement)getSetElement.AppendChild( doc.CreateElement("Group"))).AppendChild( doc.CreateTextNode( GroupName ) );
            // Without a Selection the GetSet holds only Object and Group, as used by TestMessages
            // to request a whole object set.
            if ( Selection != null )
                ((XmlElement)getSetElement.AppendChild( doc.CreateElement("Selection"))).AppendChild( doc.CreateTextNode( Selection ) );

            return getSetElement;
        }





    }
}
