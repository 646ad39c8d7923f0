using System;
using System.Collections;
using System.IO;
using System.Data;
using System.Diagnostics;
using System.Security;
using System.Threading;
using SIPUtility;


namespace ServiceLocator
{
	//------------------------------------------------------------------------------------
	//	LOCATOR CLASS

	public class Locator
	{
		//------------------------------------------------------------
		// Variables

		private Registry db;
		private string configPath;
		/// <summary>
		/// Guards db and the last-read time and hash. GetServices reads under it, and
		/// RefreshRegistry and SaveSettings write under it.
		/// </summary>
		private readonly ReaderWriterLock _rwlock = new ReaderWriterLock();	// Readers/Writers mutex

		//------------------------------------
		//  Private variables

		private string registry_path = "usercfg";
		private string registry_filename = "PQGarbeVelRegistry.xml";
		private string registry_template = "Services.xml";
		private string prirorio_migrate_file = "prirorio.config";
		private DateTime _lastConfigRead = DateTime.MinValue;	// Last time the config file was read
		/// <summary>
		/// RefreshNeeded compares this with the hash of the file on disk. It stays empty until a
		/// read or build succeeds.
		/// </summary>
		private string _lastConfigReadHash = "";				// Hash (MD5) of the last config file read

		private const string REGISTRY_PATH = "usercfg";
		private const string REGISTRY_FILENAME = "PQGarbeVelRegistry.xml";
		private const string REGISTRY_TEMPLATE = "Services.xml";
		private const string PRIRORIO_MIGRATE_FILE = "prirorio.config";

		/// <summary>
		/// Id of the Service row whose endpoint is taken from prirorio.config when the registry is first
		/// built from the template.
		/// </summary>
		private const string PRIRORIO_UUID = "uuid:46681254-0709-4905-9BB3-815141066586";

		private string templatePath;
		private string prirorioMigratePath;
		//------------------------------------------------------------
		// Properties and Events

		// Location of the registry file as read/written
		public string ConfigLocation
		{
			get {return configPath;}
			set {configPath = value;}
		}

		// Last modification time of the config file
		public DateTime ConfigLastWriteTime
		{
			get 
			{
				if(System.IO.File.Exists(configPath))
					return System.IO.File.GetLastWriteTime(configPath);
				else
					return DateTime.MinValue;
			}
		}

		// Time of last configuration refresh
		public DateTime ConfigLastLoadTime
		{
			get { return _lastConfigRead; }
		}

		// MD5 hash of the last freshed configuration from disk
		public string ConfigLastLoadChecksum
		{
			get { return _lastConfigReadHash; }
		}

		// SettingsUpdate event notifies subscribers when config settings change
		public delegate void SettingsUpdatedEventHandler();
		public event SettingsUpdatedEventHandler SettingsUpdated;

		// Trigger the event to provider subscribers.
		private void FireSettingsUpdated()
		{
			// A subscriber's exception is swallowed so it never reaches RefreshRegistry or
			// SaveSettings callers. Subscribers later in the chain are then skipped.
			try
			{
				if( SettingsUpdated != null)
					SettingsUpdated();
			}
			catch{}
		}

		//------------------------------------------------------------
		// Singleton instance of the locator
		private static readonly Locator _instance = new Locator();

		// Class constructor is private
		private Locator()
		{
			try
			{
				// Establish the default registry location before refreshing
				string cfgdir = SIPUtility.SIPConfig.getConfigLocationPath();
				configPath = Path.Combine(registry_path, registry_filename);
				templatePath = Path.Combine(cfgdir, registry_template);
				prirorioMigratePath = Path.Combine(cfgdir, prirorio_migrate_file);

                if(configPath != null && configPath.Trim().Length > 0)
                {
					if(!Path.IsPathRooted(configPath))
						configPath = Path.GetFullPath(Path.Combine(cfgdir, configPath));
					else
						configPath = Path.GetFullPath(configPath);
				}
				if(templatePath != null && templatePath.Trim().Length > 0)
                {
					if(!Path.IsPathRooted(templatePath))
						templatePath = Path.GetFullPath(Path.Combine(cfgdir, templatePath));
					else
						templatePath = Path.GetFullPath(templatePath);
                }
				if(prirorioMigratePath != null && prirorioMigratePath.Trim().Length > 0)
                {
					if(!Path.IsPathRooted(prirorioMigratePath))
						prirorioMigratePath = Path.GetFullPath(Path.Combine(cfgdir, prirorioMigratePath));
					else
						prirorioMigratePath = Path.GetFullPath(prirorioMigratePath);
				}

                RefreshRegistry(true);
			}
			catch(Exception e)
			{
				Trace.WriteLine("ServiceLocator constructor: " + e.Source + ": " + e.Message, "Error");
				// With db null, GetServices returns null, and every later refresh retries because
				// RefreshNeeded treats a null db as stale.
				db = null;
			}
		}

		// Static method returning a pointer to the singleton instance
		public static Locator GetInstance()
		{
			return _instance;
		}

		// For multi-thread safe writable property sets
		public Object SyncRoot
		{
			get
			{
				// This is the singleton itself, not _rwlock, so locking on it does not exclude
				// RefreshRegistry or SaveSettings.
				return _instance;
			}
		}


		//----------------------------------------------------
		//@desc Refresh the handler database from disk if changed. Default
		//      (i.e., calling RefreshRegistry with false) only re-reads
		//      if the registry file differs from the one in memory.
		//      Optionally, pass in true for bForce to always re-read.
		//----------------------------------------------------
		#region Refresh code

		// Check the file hash against our stored copy
		protected bool RefreshNeeded()
		{
			// A missing or unreadable file yields an empty hash, which still differs from a stored
			// non-empty hash.
			string hash = "";
			try
			{
				if(File.Exists(configPath))
					hash = GetChecksum(configPath);
				else
					hash = "";
			}
			catch{}

			// If no current cache, refresh
			if(db == null)
				return true;

			// Refresh if disk hash doesn't match loaded hash
			return (hash != _lastConfigReadHash);
		}

		// Compute file hash
		private string GetChecksum(Stream s)
		{
			string hash = "";
			try
			{
				// Rewinds so the hash always covers the whole stream, whatever its current
				// position.
				s.Seek(0, System.IO.SeekOrigin.Begin);
				// Compute the hash
				using (System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider())
					hash = Convert.ToBase64String(md5.ComputeHash(s));
			}
			catch(Exception e) { Trace.WriteLine(e.Message); }
			return hash;
		}

		private string GetChecksum(string fn)
		{
			string hash = "";
			try
			{
				using (FileStream s = File.OpenRead(fn))
				using (System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider())
					hash = Convert.ToBase64String(md5.ComputeHash(s));
			}
			catch(Exception e) { Trace.WriteLine(e.Message); }
			return hash;
		}

		private string GetChecksum(byte[] buf)
		{
			string hash = "";
			try
			{
				using (System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider())
					hash = Convert.ToBase64String(md5.ComputeHash(buf));
			}
			catch(Exception e) { Trace.WriteLine(e.Message); }
			return hash;
		}

		public void RefreshRegistry( bool bForce )
		{
			bool bSettingsChanged = false;

			try
			{
				// The hash check runs under a reader lock so it can overlap GetServices. The lock
				// is upgraded only when a reload is due. ReleaseLock in finally frees whichever
				// lock is held.
				_rwlock.AcquireReaderLock(-1);
				if(!(bForce || RefreshNeeded())) 
					return;

				_rwlock.UpgradeToWriterLock(-1);
				// Get the current db
				// Try to create the DataSet from the exsiting XML
				if(File.Exists(configPath))
				{
					bool bDone = false;
					// While another process holds the file, this retries every 500 ms for up to 15
					// s, about 30 tries. Any other error stops at once and keeps the previous db.
					TimeSpan ts = new TimeSpan(0,0,15);
					DateTime start = DateTime.Now;
					while(!bDone)
					{
						try
						{
							// The file is parsed into a fresh set and swapped in only after a full
							// read, so a failed read never leaves db half loaded.
							Registry newDB = new Registry();
							newDB.ReadXml(configPath);
							newDB.AcceptChanges();
							db = newDB;
							// Keep last config read time & hash
							_lastConfigRead = DateTime.Now;
							_lastConfigReadHash = GetChecksum(configPath);

							bSettingsChanged = true;
							bDone = true;
						}
						catch(IOException) // Other app is using file, just wait a little...
						{
							if(DateTime.Now - start < ts)
								Thread.Sleep(500);
							else
							{
								Trace.WriteLine("ServiceLocator: timed out trying to open " + configPath +
									". Timeout value set at " + ts.TotalSeconds.ToString() + " secs.", "Error");
								bDone = true;
							}
						}
						catch(SecurityException se)
						{
							Trace.WriteLine("ServiceLocator: could not open or read " + configPath + ". " + se.Message, "Error");
							bDone = true;
						}
						catch(Exception e)
						{
							Trace.WriteLine("ServiceLocator: Error reading file " + configPath + ". " + e.Message, "Error");
							bDone = true;
						}
					}
				}
				else
				{
					Trace.WriteLine("ServiceLocator could not find the ServiceDatabase at " + configPath +
						". Constructing new registry from templates.", "Warning");
					if(File.Exists(templatePath))
					{
						bool bCreated = false;
						try
						{
							// Create the path if it doesn't exist
                            if(!Directory.Exists(Path.GetDirectoryName(configPath))) 
								Directory.CreateDirectory(Path.GetDirectoryName(configPath));
                            // CreateNew throws if the file appeared meanwhile, which is logged
                            // below and leaves db unchanged. FileShare.None keeps other readers
                            // out until the file is written.
                            using(FileStream f_out = new FileStream(configPath, FileMode.CreateNew,
								FileAccess.ReadWrite, FileShare.None))
							{
								bCreated = true;
								Registry newDB = new Registry();
								newDB.ReadXml(templatePath);
								// Migrate PRIRORIO endpoint from u-cfg
								string prirorioEndpoint = null;
								// The trimmed contents of prirorio.config become the endpoint. An empty
								// or whitespace-only file keeps the template value.
								if (File.Exists(prirorioMigratePath)) {
									using(StreamReader f_prirorio = new StreamReader(File.OpenRead(prirorioMigratePath), System.Text.Encoding.ASCII)) {
										f_prirorio.BaseStream.Seek(0, System.IO.SeekOrigin.Begin);
										prirorioEndpoint = f_prirorio.ReadToEnd();
										f_prirorio.Close();
									}
									if (prirorioEndpoint != null  &&  prirorioEndpoint.Trim() != "") {
										Registry.ServiceRow row = newDB.Service.FindByid(PRIRORIO_UUID);
										if (row != null) {
											row.endpoint = prirorioEndpoint.Trim();
										} else {
											Trace.WriteLine("ServiceLocator: PRIRORIO service not found in the registry. Unable to update PRIRORIO endpoint.", "Warning");
										}
									}
								}
								newDB.AcceptChanges();
								try
								{
									// Atomically write the DataSet to the config file
									db = newDB;
									bSettingsChanged = true;
									// Serializing to memory first lets the hash be taken from
									// exactly the bytes written, without reopening the file.
									MemoryStream msTmp = new MemoryStream();
									db.WriteXml(msTmp, System.Data.XmlWriteMode.IgnoreSchema);

									byte[] outbuf = msTmp.ToArray();
									msTmp.Close();
									f_out.Write(outbuf, 0, outbuf.Length);
									f_out.Close();

									// Keep last config read time & hash
									_lastConfigRead = DateTime.Now;
									_lastConfigReadHash = GetChecksum(outbuf);
								}
                                catch (Exception e)
                                {
                                    throw e;
                                }
							}
						}
						catch (Exception e)
						{
							Trace.WriteLine("ServiceLocator: Error building registry. " + e.Message, "Error");
							if(bCreated)
							{
								try { File.Delete(configPath); }
								catch {}
							}
						}
					}
					else
						Trace.WriteLine("ServiceLocator could not find the ServiceDatabase template at " + templatePath
							+ ". Registry cannot be created.", "Error");
				} // End if file not found
			} // End try
			finally
			{
				_rwlock.ReleaseLock();
			}

			// Raised after the lock is released, so subscribers run without holding it.
			if(bSettingsChanged)
				FireSettingsUpdated();
		}

		#endregion

		// GetServices -- returns an array of Providers for the specified category.
		// Providers are returned in priority order
		//
		// The returned array contains only providers that were successfully constructed
		// from the specified loacations.
		//
		public Provider[] GetServices(CategoryEnum category)
		{
			try
			{
				// Refresh failures are ignored, and whatever registry is already loaded is served.
				RefreshRegistry(false);
			}
			catch{}
			
			if( db==null )
				return null;

			Provider[] p = null;
			_rwlock.AcquireReaderLock(-1);
			try
			{
				DataViewManager dvm = new DataViewManager(db);

				// Filter the category table on what we want and get our service view
				dvm.DataViewSettings["Category"].RowFilter = "id = '" + System.Enum.GetName(typeof (CategoryEnum), category) + "'";
				// Sort the row based on our priority
				dvm.DataViewSettings["CatByService"].Sort = "priority DESC";

				// Get our casted DataRowView
				System.Data.DataView dv = dvm.CreateDataView(db.Category);
				// An unknown category returns null, not an empty array, so callers must handle
				// both.
				if(dv.Count==0) // No items in the category
					return null;

				// Create our child view
				System.Data.DataView dv2 = dv[0].CreateChildView("Category_CatByService");

				ArrayList plist = new System.Collections.ArrayList(dv2.Count);
				for(int i=0; i<dv2.Count; i++)
				{
					string handlername = ""; // so we can give better warnings if bad
					string serviceid = "";
					int pri = 0;

					string endpoint = null;
					string settings = null;
					try
					{
						Registry.CatByServiceRow row = (Registry.CatByServiceRow)dv2[i].Row;
						handlername = row.ServiceRow.handler;
						serviceid = row.serviceId;
						pri = row.priority;
						if(!row.ServiceRow.IsendpointNull())
							endpoint = row.ServiceRow.endpoint;
						if(!row.ServiceRow.IsSettingsNull())
							settings = row.ServiceRow.Settings;

						// Create a local system instance of the handler class
						System.Type ht = System.Type.GetType(handlername);
						object ho;
						try
						{
							// A constructor taking (id, endpoint, settings) is preferred. A
							// missing or non-public one falls back to the parameterless
							// constructor.
							ho = Activator.CreateInstance(ht, new object[3]{serviceid, endpoint, settings});
						}
						catch(System.MissingMethodException)
						{	// If 3-args ctor not present, try default (no-args)
							ho = Activator.CreateInstance(ht);
						}
						catch(System.MethodAccessException)
						{	// If 3-args ctor not public, do same
							ho = Activator.CreateInstance(ht);
						}
						// Add the provider to the return list
						plist.Add(new Provider(serviceid, ho, handlername, endpoint, settings, pri));
					}
					catch(Exception e)
					{
						Trace.WriteLine("Cannot create handler '" + handlername + "': " + e.Message, "Warning");
						continue;
					}
				}
				// If every handler fails, an empty array is returned rather than null.
				if(dv2.Count > 0 && plist.Count < 1)
                {
					Trace.WriteLine("Failed to create all registered handlers.", "Error");
				}
				p = (Provider[])plist.ToArray(typeof(Provider));
				
			}
			catch(Exception e)
			{
				// An unexpected error here makes GetServices return null.
				Trace.WriteLine("Error getting service provider. " + e.Message, "Error");
			}
			finally
			{
				_rwlock.ReleaseReaderLock();
			}

			return p;
		}

		// Save the settings back to the registry and notify any other process
		// that for this machine, we need a refresh. (Could be a problem if we
		// are remote...)
		//
		public void SaveSettings(Provider prov)
		{
			bool bSettingsChanged = false;

			_rwlock.AcquireWriterLock(-1);
			try
			{
				// This needs a loaded db. An Id not in the registry does nothing and raises no
				// event.
				Registry.ServiceRow svc = db.Service.FindByid(prov.Id);
				if(svc != null)
				{
					try
					{
						// Accepting first makes RejectChanges below restore the values held on
						// entry, not older ones.
						svc.AcceptChanges();
						svc.BeginEdit();
						svc.endpoint = prov.Endpoint;
						svc.Settings = prov.Settings;
						svc.EndEdit();
						// Create truncates the file and rewrites the whole registry, not just this
						// row.
						using(FileStream f_out = new FileStream(configPath, FileMode.Create,
							FileAccess.ReadWrite, FileShare.None))
						{
							svc.AcceptChanges();
							db.WriteXml(f_out);
							f_out.Close();
							// Keep last config read time
							_lastConfigRead = DateTime.Now;
						}
						bSettingsChanged = true;
					}
					catch(Exception e)
					{
						// The row is rolled back before rethrowing, so memory matches the last
						// accepted state.
						svc.RejectChanges();
						Trace.WriteLine("Could not save provider settings to " + configPath + ". " + e.Message);
						throw e;
					}
				}
			}
			finally
			{
				_rwlock.ReleaseWriterLock();
			}

			if(bSettingsChanged)
				FireSettingsUpdated();
		}
	}
}
