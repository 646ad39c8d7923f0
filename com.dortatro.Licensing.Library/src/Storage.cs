/*
 * Keeps one in-memory copy of a licenses XML file per application ID and writes ClientLicense
 * entries back to it. getInstance returns the shared Storage for config.ApplicationID. Its
 * constructor makes sure the file exists, creating an empty Licenses root if not, then loads it
 * and starts a FileSystemWatcher that reloads the document and raises Changed when the last-write
 * time moves. Each mutating method reloads from disk, edits xElement and saves the whole document
 * under licenceFileLock, which stays null until getInstance first runs. getLicenses turns the
 * loaded entries into License objects through the ClientLicense parser.
 */
using System;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Threading;
using System.Security;
using System.Runtime;
using System.Globalization;
using com.dortatro.Licensing.Library.Xml;

namespace com.dortatro.Licensing.Library
{
    public class Storage
    {
        /// <summary>
        /// Layout used for StartDate and EndDate text: four-digit year, month and day, then 24-hour
        /// time. It is formatted with en-US so the separators do not follow the thread culture.
        /// </summary>
        public const string DATE_FORMAT = "yyyyMMdd HH:mm:ss";
        private static CultureInfo enCulture = CultureInfo.CreateSpecificCulture("en-US");
        #region private fields
        private LocalLicenseConfig config;
        private FileInfo xmlfile;
        private XmlElement xElement;
        private XmlDocument xDoc = new XmlDocument();
        private string filename;
        /// <summary>
        /// Maps ApplicationID to its Storage. It is created lazily in getInstance and only touched
        /// under licenceFileLock.
        /// </summary>
        private static Hashtable instance;
        private event EventHandler changed;
        /// <summary>
        /// Last-write time of the license file as of the last load; reloadFileOnChange compares
        /// against it to drop repeat watcher events.
        /// </summary>
        private DateTime fileDateTime;
        private object changedLock = new object();
        /// <summary>
        /// Set to the literal "lock" on each getInstance call. The interned literal is the same
        /// monitor as ErrorLog.loggerLock and the lock in XmlLicenseManagersConfiguration. Monitor
        /// locks are re-entrant, so the nested locks in Add, readDocFromDisk and writeDocToDisk do
        /// not block their own thread.
        /// </summary>
        private static String licenceFileLock;
        /// <summary>
        /// Watches only this file name and only LastWrite changes.
        /// </summary>
        private FileSystemWatcher watcher;
        #endregion private fields

        public event EventHandler Changed
        {
            add
            {
                lock (this.changedLock)
                {
                    // Removing the handler before adding it means that subscribing the same
                    // delegate twice leaves a single registration, so the handler runs once per
                    // reload.
                    changed -= value;
                    changed += value;
                }
            }
            remove
            {
                lock (this.changedLock)
                {
                    changed -= value;
                }
            }
        }
        /// <summary>
        /// This method is invoked when a change in the licenses file is detected.
        /// To prevent processing duplicate change events within a short amount of time,
        /// this method first grabs the last-written time stamp and checks if it differs from the stored one.
        /// This ensures that only one event will be processed after the file has changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void reloadFileOnChange(Object sender, FileSystemEventArgs e)
        {
            // Runs on a watcher thread. Locking this keeps two events for the same save from both
            // passing the timestamp check. For example, a save that raises Changed twice with an
            // identical write time reloads once, because the second event sees an equal time.
            // Storage's own writeDocToDisk also fires this handler, so each save is followed by
            // one reload.
            lock (this)
            {
                bool fileHasChanged = false;
                DateTime thisDateTime = File.GetLastWriteTime(e.FullPath);
                if (DateTime.Compare(thisDateTime, fileDateTime) != 0)
                {
                    fileDateTime = thisDateTime;
                    fileHasChanged = true;
                }
                if (fileHasChanged)
                {
                    readDocFromDisk();
                    // Raised while the lock on this is still held, so handlers finish before
                    // another change event is processed.
                    if (changed != null)
                        changed(this, new EventArgs());
                }
            }

        }
        /// <summary>
        /// Returns the singleton instance
        /// </summary>
        /// <returns></returns>
        public static Storage getInstance(LocalLicenseConfig config)
        {
            // Must run before any other use of licenceFileLock, because CreateLicenseFile,
            // readDocFromDisk and the write methods all lock on it.
            licenceFileLock = "lock";
            lock (licenceFileLock)
            {
                if (instance == null)
                {
                    instance = new Hashtable();
                }
                // A null ApplicationID makes the Hashtable indexer throw ArgumentNullException. An
                // unknown ID creates and registers a new Storage, so there is at most one instance
                // per ID.
                Storage stroageObj = (Storage)instance[config.ApplicationID];
                if (stroageObj == null)
                {
                    stroageObj = new Storage(config);
                    instance.Add(config.ApplicationID, stroageObj);
                }
                return stroageObj;
            }
        }
        /// <summary>
        /// Private constructor
        /// </summary>
        private Storage(LocalLicenseConfig config)
        {
            this.config = config;
            // Order matters here. CheckLicenseFile sets filename and creates a missing file, and
            // GetLastWriteTime, readDocFromDisk and the watcher's directory and filter all depend
            // on both.
            CheckLicenseFile();
            fileDateTime = File.GetLastWriteTime(filename);
            readDocFromDisk();
            watcher = new FileSystemWatcher(Path.GetDirectoryName(filename), Path.GetFileName(filename));
            watcher.NotifyFilter = NotifyFilters.LastWrite;
            watcher.Changed += new FileSystemEventHandler(reloadFileOnChange);
            watcher.EnableRaisingEvents = true;
        }

        private void CheckLicenseFile()
        {
            filename = config.LicenseFileName;

            // A null or empty LicenseFileName fails with FileNotFoundException before anything
            // touches the disk.
            if (filename == null || filename.Length == 0)
            {
                throw new FileNotFoundException("Licenses File Name is not set");
            }

            xmlfile = new FileInfo(filename);
            // A missing file is not an error. It is logged and replaced with an empty Licenses
            // document, so a first run starts with no licenses.
            if (!xmlfile.Exists)
            {
                Logger.ErrorLog.LogRoutine(Logger.ErrorLog.LogType.INFORMATION, "License File is not found " + filename);
                bool created = CreateLicenseFile(filename);
                if (created)
                    Logger.ErrorLog.LogRoutine(Logger.ErrorLog.LogType.INFORMATION, "License File is created " + filename);
            }
        }

        private static bool CreateLicenseFile(string licenseFileName)
        {
            try
            {
                XmlDocument xDoc = new XmlDocument();

                //add the XML declaration section
                XmlDeclaration xmldecl;
                xmldecl = xDoc.CreateXmlDeclaration("1.0", "utf-8", null);
                XmlElement xRoot = xDoc.CreateElement("Licenses");
                // InsertBefore with a null reference node appends, because the document is still
                // empty, so the declaration ends up ahead of the root added next.
                xDoc.InsertBefore(xmldecl, xDoc.DocumentElement);
                xDoc.AppendChild(xRoot);

                lock (licenceFileLock)
                {
                    try
                    {
                        xDoc.Save(licenseFileName);
                    }
                    catch (Exception exc)
                    {
                    }
                }
               

                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        #region storage management functions
        /// <summary>
        /// Loads the licenses document into the document object.
        /// </summary>
        private void readDocFromDisk()
        {

            lock (licenceFileLock)
            {
                try
                {

                    // This check runs on every load, so a file deleted since the last read is
                    // recreated empty and reloads as having no licenses.
                    CheckLicenseFile();

                    // FileShare.Read admits other readers but no writers while parsing runs. xDoc
                    // is reused, and Load replaces its previous content.
                    FileStream filestream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
                    xDoc.Load(filestream);

                    if (xDoc == null)
                    {
                        xElement = xDoc.CreateElement("Licenses");
                        xDoc.AppendChild(xElement);
                    }
                    else
                    {
                        // xElement is re-pointed at the new root after every load; nodes from an
                        // earlier getRoot call belong to the replaced content.
                        xElement = xDoc.DocumentElement;
                    }
                    filestream.Close();
                }
                catch (IOException e)
                {
                    // Rethrown as a plain IOException carrying only the message. Other exceptions,
                    // such as XmlException for a malformed file, pass through unchanged.
                    throw new IOException(e.Message);
                }
            }
        }

        /// <summary>
        /// Return an array of all licenses from storage
        /// Return zero length array if nothing in storage
        /// </summary>
        /// <returns></returns>
        public License[] getLicenses()
        {
            // Reads the document as last loaded, without going back to disk; the watcher is what
            // keeps it current. Entries that fail validateWithSignature are logged and left out. A
            // file with no ClientLicense elements gives a zero-length array.
            Xml.LicenseParser.ClientLicense licParser = new Xml.LicenseParser.ClientLicense(xElement);
            ArrayList AList = licParser.GetLicenseList();
            License[] license = (License[])AList.ToArray(typeof(License));

            return license;
        }

        ///<summary>
        ///deletes the license with the given machine and dealer from LicenseFile
        ///</summary>
        ///<param name="machineID"> the machine Id of the license </param>
        ///<param name="dealerID"> the dealer Id of the license </param>
        ///<returns> true if the operation was successful </returns>
        public bool Delete(string machineID, string dealerID)
            {
            bool success = false;
            lock (licenceFileLock) {

            readDocFromDisk();
            // Matches ClientLicense elements anywhere in the document that have this application's
            // ID and equal MachineID and DealerID children. Only the first match in document order
            // is removed. XPathLiteral quotes each value, so an apostrophe in an ID does not break
            // the expression.
            XmlNode xNode = xElement.SelectSingleNode("//ClientLicense[@ApplicationID=" + XPathLiteral(config.ApplicationID) + "][MachineID=" + XPathLiteral(machineID) + " and DealerID=" + XPathLiteral(dealerID) + "]");

            if (xNode != null)
            {
                xElement.RemoveChild(xNode);
                // The file is saved only when an entry was removed; a miss leaves the file
                // untouched and returns false.
                writeDocToDisk();
                success = true;
            }
            }
            return success;
        }
        public void DeleteAllNotANY()
        {
            lock (licenceFileLock) {
            readDocFromDisk();
            String[] dealerIds = config.DealerIDs;
            // This filter ignores ApplicationID, so entries of every application in the file are
            // affected. A ClientLicense with no MachineID child does not satisfy the != test and
            // is kept; only entries whose MachineID exists and differs from ANY are removed.
            XmlNodeList xmlNList = xElement.SelectNodes("//ClientLicense[MachineID !='ANY']");
            if (xmlNList != null)
            {

                foreach (XmlNode xNode in xmlNList)
                {
                    xElement.RemoveChild(xNode);
                }

            }
            // Written back even when nothing matched.
            writeDocToDisk();
            }
        }
        public void DeleteAll()
            {
            lock (licenceFileLock) {

            readDocFromDisk();
// Removes every ClientLicense for this application, ANY entries included, and leaves other
// applications' entries in place.
XmlNodeList xmlNList = xElement.SelectNodes("//ClientLicense[@ApplicationID=" + XPathLiteral(config.ApplicationID) + "]");
                if (xmlNList != null)
                {

                    foreach (XmlNode xNode in xmlNList)
                    {
                        xElement.RemoveChild(xNode);
                    }

                }
            writeDocToDisk();
            }
        }

        /// <summary>
        /// Builds an XPath string literal for the given value
        /// </summary>
        private static string XPathLiteral(string value)
        {
            // XPath 1.0 literals have no escape syntax, so the quote style is picked from the
            // content. null gives ''; abc gives 'abc'; O'Neil gives "O'Neil". a'b"c has both quote
            // kinds, so each apostrophe is split out, giving concat('a',"'",'b"c').
            if (value == null)
                return "''";
            if (value.IndexOf('\'') < 0)
                return "'" + value + "'";
            if (value.IndexOf('"') < 0)
                return "\"" + value + "\"";
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        ///<summary>
        /// Stores a license in the LicenseFile
        ///</summary>
        ///<param name="license"> Licese(OfflineCheck) that will be stored </param>
        ///<returns> always false </returns>
        public bool Add(License license)
        {
            bool success = false;

            // The file is reloaded first, so entries written by other processes since the last
            // read are kept; the lock keeps the file watch from reloading between read and write.
            lock (licenceFileLock) {
            readDocFromDisk();
            appendToDoc(license);
            writeDocToDisk();
            }
            return success;
        }

        /// <summary>
        /// Method that add all of our offline licenses to the storage
        /// </summary>
        /// <param name="licenses"></param>
        /// <returns></returns>
        public bool addAllLicenses(License[] licenses)
        {
            bool success = false;

            lock (licenceFileLock) {
            readDocFromDisk();
            // The whole array costs one reload and one save rather than one of each per license.
            for (int i = 0; i < licenses.Length; i++)
            {
                appendToDoc(licenses[i]);
            }
            writeDocToDisk();
            }


            return success;
        }

        /// <summary>
        /// Appends an XML node representing the license to the in-memory documents branch
        /// </summary>
        /// <param name="license"> Offline license that will be appended </param>
        private void appendToDoc(License license)
        {
            try
            {
                // The new element is attached to the root only after all its children are built,
                // so an exception midway adds nothing and the empty catch drops that license
                // without a trace.
                XmlElement xLicense = xDoc.CreateElement(XmlConstants.CLIENT_LICENSE);
                xLicense.SetAttribute(XmlConstants.APPLICATION_ID_ATTRIBUTE, license.ApplicationID);
                xLicense.SetAttribute("Version", "1.0");
                //appl string
                XmlElement txt;
                txt = xDoc.CreateElement(XmlConstants.APPLICATION_STRING_ELEMENT);
                xLicense.AppendChild(txt);
                txt.AppendChild(xDoc.CreateTextNode(license.ApplicationString));

                // Dates are written with DATE_FORMAT in en-US, and ClientLicense reads them back
                // through DateTimeHelper.LicenseXmlFormatter. Count is written with the invariant
                // culture and read back with Convert.ToInt32 after Trim. The Version attribute is
                // not read by ClientLicense.
                string start = license.StartDate.ToString(DATE_FORMAT, enCulture);
                xLicense.AppendChild(txt = xDoc.CreateElement(XmlConstants.START_DATE_ELEMENT));
                txt.AppendChild(xDoc.CreateTextNode(start));

                string end = license.EndDate.ToString(DATE_FORMAT, enCulture);
                xLicense.AppendChild(txt = xDoc.CreateElement(XmlConstants.END_DATE_ELEMENT));
                txt.AppendChild(xDoc.CreateTextNode(end));

                xLicense.AppendChild(txt = xDoc.CreateElement(XmlConstants.SIGNATURE_ELEMENT));
                txt.AppendChild(xDoc.CreateTextNode(license.Signature));

                xLicense.AppendChild(txt = xDoc.CreateElement(XmlConstants.DEALER_ID_ELEMENT));
                txt.AppendChild(xDoc.CreateTextNode(license.DealerID));

                xLicense.AppendChild(txt = xDoc.CreateElement(XmlConstants.MACHINE_ID_ELEMENT));
                txt.AppendChild(xDoc.CreateTextNode(license.MachineID));

                xLicense.AppendChild(txt = xDoc.CreateElement(XmlConstants.MACHINE_DESCRIPTION_ELEMENT));
                txt.AppendChild(xDoc.CreateTextNode(license.MachineDescription));

                xLicense.AppendChild(txt = xDoc.CreateElement(XmlConstants.MACHINE_COMMENT_ELEMENT));
                txt.AppendChild(xDoc.CreateTextNode(license.MachineComments));

                xLicense.AppendChild(txt = xDoc.CreateElement(XmlConstants.CLIENT_ID_ELEMENT));
                txt.AppendChild(xDoc.CreateTextNode(license.ClientID));

                xLicense.AppendChild(txt = xDoc.CreateElement(XmlConstants.LICENSE_TYPE_ELEMENT));
                txt.AppendChild(xDoc.CreateTextNode(license.LicenseType));

                xLicense.AppendChild(txt = xDoc.CreateElement(XmlConstants.COUNT_ELEMENT));
                txt.AppendChild(xDoc.CreateTextNode(license.Count.ToString(CultureInfo.InvariantCulture)));

                xElement.AppendChild(xLicense);
                // Reached only after a successful append; the catch path leaves the thread culture
                // as it was.
                Thread.CurrentThread.CurrentCulture = Init.oldCulture;
            }
            catch
            {
            }
        }

        private void writeDocToDisk()
        {
            lock (licenceFileLock)
            {
                try
                {
                    // Saves the whole in-memory document over the file. The write fires the
                    // watcher, and reloadFileOnChange then reloads it once.
                    xDoc.Save(filename);
                }
                catch (IOException e)
                {
                    throw new IOException(e.Message);
                }
            }
        }
        #endregion storage management functions

        /// <summary>
        /// Returns xml root element
        /// </summary>
        /// <returns></returns>
        public XmlElement getRoot()
        {
            // Returns the live root after a reload. Edits made to it are not saved by Storage and
            // are lost at the next reload, which Add, Delete and the other mutators each start
            // with.
            readDocFromDisk();
            return xElement;
        }

    }
}
