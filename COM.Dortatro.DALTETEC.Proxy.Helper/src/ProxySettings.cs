/*
 * Holds per-protocol proxy addresses and ports, one shared bypass list and one shared set of
 * credentials, and turns the HTTP and HTTPS settings into IWebProxy objects. The settings are
 * stored as a single pipe-delimited string in a per-application registry key under
 * HKEY_LOCAL_MACHINE. Save writes that string using ConvertToString, and Load reads it back
 * through ConvertFromString. After loading, Clean strips any characters the static patterns reject
 * and, if anything changed, calls Save to write the corrected string back. Registry and parsing
 * errors in Save and Load are shown in a message box instead of being thrown.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;

namespace COM.Dortatro.DALTETEC.Proxy.Helper
{
	public class ProxySettings
	{
		/// <summary>
		/// Clean tests these patterns against whole values, and CleanByPattern tests them one
		/// character at a time. Every quantifier is *, so an empty string matches all three.
		/// PatternBypass adds the semicolon that separates bypass entries, and PatternPort allows
		/// digits only.
		/// </summary>
		public static readonly Regex PatternAddress = new Regex(@"^[ \.\d\w\-]*$");
		public static readonly Regex PatternPort = new Regex(@"^\d*$");
		public static readonly Regex PatternBypass = new Regex(@"^[ \.\d\w\-;]*$");

		private string httpProxyAddress;
		/// <summary>
		/// Ports are kept as text; the only check on them is Clean removing non-digit characters
		/// after Load, with no numeric range check.
		/// </summary>
		private string httpProxyPort;
		private string httpsProxyAddress;
		private string httpsProxyPort;
		private string ftpProxyAddress;
		private string ftpProxyPort;
		private string socksProxyAddress;
		private string socksProxyPort;
		private string authUserName;
		private string authPassword;
		private string proxyBypassList;

		public string HttpProxyAddress
		{
			get
			{
				return this.httpProxyAddress;
			}
			set
			{
				this.httpProxyAddress = value;
			}
		}
		public string HttpProxyPort
		{
			get
			{
				return this.httpProxyPort;
			}
			set
			{
				this.httpProxyPort = value;
			}
		}
		public string HttpsProxyAddress
		{
			get
			{
				return this.httpsProxyAddress;
			}
			set
			{
				this.httpsProxyAddress = value;
			}
		}
		public string HttpsProxyPort
		{
			get
			{
				return this.httpsProxyPort;
			}
			set
			{
				this.httpsProxyPort = value;
			}
		}
		public string FtpProxyAddress
		{
			get
			{
				return this.ftpProxyAddress;
			}
			set
			{
				this.ftpProxyAddress = value;
			}
		}
		public string FtpProxyPort
		{
			get
			{
				return this.ftpProxyPort;
			}
			set
			{
				this.ftpProxyPort = value;
			}
		}
		public string SocksProxyAddress
		{
			get
			{
				return this.socksProxyAddress;
			}
			set
			{
				this.socksProxyAddress = value;
			}
		}
		public string SocksProxyPort
		{
			get
			{
				return this.socksProxyPort;
			}
			set
			{
				this.socksProxyPort = value;
			}
		}
		public string AuthUserName
		{
			get
			{
				return this.authUserName;
			}
			set
			{
				this.authUserName = value;
			}
		}
		public string AuthPassword
		{
			get
			{
				return this.authPassword;
			}
			set
			{
				this.authPassword = value;
			}
		}
		public string ProxyBypassList
		{
			get
			{
				return this.proxyBypassList;
			}
			set
			{
				this.proxyBypassList = value;
			}
		}
		/// <summary>
		/// Returns WebRequest.DefaultWebProxy when no HTTP address is set. Otherwise each call
		/// builds a new WebProxy from "address:port", or from the address alone, with bypassOnLocal
		/// false. The bypass list and credentials are the same ones HttpsProxy uses.
		/// </summary>
		public IWebProxy HttpProxy
		{
			get
			{
				IWebProxy proxy = WebRequest.DefaultWebProxy;

				if (this.HttpProxyAddress != null && 
					this.HttpProxyAddress.Length > 0)
				{
					WebProxy webProxy;
					if (this.HttpProxyPort != null && 
						this.HttpProxyPort.Length > 0)
					{
						webProxy = new WebProxy(String.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}:{1}", 
							this.HttpProxyAddress,
							this.HttpProxyPort), false);
					}
					else
					{
						// The format has only {0}, so String.Format ignores the port argument and
						// yields just the address, e.g. "proxy.local".
						webProxy = new WebProxy(String.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}", 
							this.HttpProxyAddress,
							this.HttpProxyPort), false);
					}
					if (this.ProxyBypassList != null && 
						this.ProxyBypassList.Length > 0)
					{
						// Each semicolon-separated entry becomes one BypassList entry, so
						// "a.local;b.local" gives two.
						webProxy.BypassList = this.ProxyBypassList.Split(';');
					}

					// A credential is attached when either the name or the password is non-empty;
					// the part that is not set keeps NetworkCredential's default.
					if ((this.AuthUserName != null && this.AuthUserName.Length > 0) ||
						(this.AuthPassword != null && this.AuthPassword.Length > 0))
					{
						NetworkCredential credential = new NetworkCredential();
						if (this.AuthUserName != null && this.AuthUserName.Length > 0)
						{
							credential.UserName = this.AuthUserName;
						}
						if (this.AuthPassword != null && this.AuthPassword.Length > 0)
						{
							credential.Password = this.AuthPassword;
						}
						webProxy.Credentials = credential;
					}
					proxy = webProxy;
				}

				return proxy;
			}
		}
		/// <summary>
		/// Mirrors HttpProxy but uses the HTTPS address and port. FTP and SOCKS values have no
		/// proxy getter and only round-trip through the string form.
		/// </summary>
		public IWebProxy HttpsProxy
		{
			get
			{
				IWebProxy proxy = WebRequest.DefaultWebProxy;

				if (this.HttpsProxyAddress != null && 
					this.HttpsProxyAddress.Length > 0)
				{
					WebProxy webProxy;
					if (this.HttpsProxyPort != null && 
						this.HttpsProxyPort.Length > 0)
					{
						webProxy = new WebProxy(String.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}:{1}", 
							this.HttpsProxyAddress,
							this.HttpsProxyPort), false);
					}
					else
					{
						webProxy = new WebProxy(String.Format(System.Globalization.CultureInfo.CurrentCulture, "{0}", 
							this.HttpsProxyAddress,
							this.HttpsProxyPort), false);
					}
					if (this.ProxyBypassList != null && 
						this.ProxyBypassList.Length > 0)
					{
						webProxy.BypassList = this.ProxyBypassList.Split(';');
					}

					if ((this.AuthUserName != null && this.AuthUserName.Length > 0) ||
						(this.AuthPassword != null && this.AuthPassword.Length > 0))
					{
						NetworkCredential credential = new NetworkCredential();
						if (this.AuthUserName != null && this.AuthUserName.Length > 0)
						{
							credential.UserName = this.AuthUserName;
						}
						if (this.AuthPassword != null && this.AuthPassword.Length > 0)
						{
							credential.Password = this.AuthPassword;
						}
						webProxy.Credentials = credential;
					}
					proxy = webProxy;
				}

				return proxy;
			}
		}

		public void ConvertFromString(string value)
		{
			string[] values = value.Split('|');
			for (int index = 0; index < values.Length; index++)
			{
				string[] parts = values[index].Split('=');
				if (parts.Length > 1)
				{																			// proxy=address:port
					// Split always returns at least one element, so address is always set. Text
					// after a second colon is dropped, e.g. "h:80:x" gives port "80".
					string[] inner = parts[1].Split(':');
					string address = null;
					string port = null;
					if (inner.Length >= 1)
					{
						address = inner[0];
					}
					if (inner.Length >= 2)
					{
						port = inner[1];
					}

					if (parts[0].Equals("ftp"))
					{
						this.FtpProxyAddress = address;
						this.FtpProxyPort = port;
					}
					else if (parts[0].Equals("http"))
					{
						this.HttpProxyAddress = address;
						this.HttpProxyPort = port;
					}
					else if (parts[0].Equals("https"))
					{
						this.HttpsProxyAddress = address;
						this.HttpsProxyPort = port;
					}
					else if (parts[0].Equals("socks"))
					{
						this.SocksProxyAddress = address;
						this.SocksProxyPort = port;
					}
					else if (parts[0].Equals("bypass"))
					{
						this.ProxyBypassList = address;
					}
					else if (parts[0].Equals("auth"))
					{
						// The Base64 text is taken from the whole entry after "auth=", not from
						// parts[1], because Split('=') would cut off Base64 padding characters.
						// The decoded "user:password" is split on ':', so a password containing
						// ':' keeps only its first segment. Invalid Base64 throws FormatException,
						// which Load catches.
						string auth = values[index].Substring("auth=".Length);
						inner = Encoding.UTF8.GetString(Convert.FromBase64String(auth)).Split(':');
						if (inner.Length >= 1)
						{
							this.AuthUserName = inner[0];
						}
						if (inner.Length >= 2)
						{
							this.AuthPassword = inner[1];
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes only non-empty settings, in the order ftp, http, https, socks, bypass, auth, each
		/// followed by '|', so the result is empty when nothing is set. A port is appended after
		/// ':' only when it is non-empty.
		/// </summary>
		public string ConvertToString()
		{
			StringBuilder values = new StringBuilder("");

			if (this.FtpProxyAddress != null && 
				this.FtpProxyAddress.Length > 0)
			{
				values.Append("ftp=" + this.FtpProxyAddress);
				if (this.FtpProxyPort != null && 
					this.FtpProxyPort.Length > 0)
				{
					values.Append(":" + this.FtpProxyPort);
				}
				values.Append("|");
			}

			if (this.HttpProxyAddress != null && 
				this.HttpProxyAddress.Length > 0)
			{
				values.Append("http=" + this.HttpProxyAddress);
				if (this.HttpProxyPort != null && 
					this.HttpProxyPort.Length > 0)
				{
					values.Append(":" + this.HttpProxyPort);
				}
				values.Append("|");
			}

			if (this.HttpsProxyAddress != null && 
				this.HttpsProxyAddress.Length > 0)
			{
				values.Append("https=" + this.HttpsProxyAddress);
				if (this.HttpsProxyPort != null && 
					this.HttpsProxyPort.Length > 0)
				{
					values.Append(":" + this.HttpsProxyPort);
				}
				values.Append("|");
			}

			if (this.SocksProxyAddress != null && 
				this.SocksProxyAddress.Length > 0)
			{
				values.Append("socks=" + this.SocksProxyAddress);
				if (this.SocksProxyPort != null && 
					this.SocksProxyPort.Length > 0)
				{
					values.Append(":" + this.SocksProxyPort);
				}
				values.Append("|");
			}

			if (this.ProxyBypassList != null && 
				this.ProxyBypassList.Length > 0)
			{
				values.Append("bypass=" + this.ProxyBypassList);
				values.Append("|");
			}

			// Credentials are written only when a user name is set, so a password on its own is
			// not saved. The text is the Base64 of UTF-8 "user:password"; for example, "u:p"
			// becomes "auth=dTpw|".
			if (this.AuthUserName != null && 
				this.AuthUserName.Length > 0)
			{
				string text = this.AuthUserName;
				if (this.AuthPassword != null && 
					this.AuthPassword.Length > 0)
				{
					text = this.AuthUserName + ":" + this.AuthPassword;
				}
				values.Append("auth=").Append(Convert.ToBase64String(Encoding.UTF8.GetBytes(text)));
				values.Append('|');
			}

			return values.ToString();
		}

		public void Save(string applicationId)
		{
			try
			{
				// CreateSubKey opens the per-application key or creates it. When the registry
				// write fails, the message box is the only result and nothing is stored.
				Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Dortatro Business Solutions\ProxySettings\" + applicationId);
				key.SetValue("ProxySettings", this.ConvertToString());
			}
			catch(Exception oe)
			{
				MessageBox.Show(oe.ToString());
			}
		}

		/// <summary>
		/// Parses only when the key exists and its value is non-empty; otherwise the properties
		/// keep their current values. If ConvertFromString throws partway, the properties it
		/// already set stay set.
		/// </summary>
		public void Load(string applicationId)
		{
			try
			{
				Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Dortatro Business Solutions\ProxySettings\" + applicationId);
				if (key != null)
				{
					object raw = key.GetValue("ProxySettings");
					string text = raw != null ? raw.ToString() : null;
					if (text != null && text.Length > 0)
					{
						this.ConvertFromString(text);
						// Clean runs after parsing because it checks the values just loaded, and
						// it may write them back through Save.
						this.Clean(applicationId);
					}
				}
			}
			catch(Exception oe)
			{
				MessageBox.Show(oe.ToString());
			}
		}

		/// <summary>
		/// Strips characters that the matching pattern rejects from each non-null address, port and
		/// bypass value; the credentials are not checked. The registry is rewritten only when some
		/// value changed, so loading an already clean string does not cause a save.
		/// </summary>
		private void Clean(string applicationId)
		{
			bool isDirty = false;
			if (this.HttpProxyAddress != null && 
				!PatternAddress.IsMatch(this.HttpProxyAddress))
			{
				this.HttpProxyAddress = CleanByPattern(this.HttpProxyAddress, PatternAddress);
				isDirty = true;
			}
			if (this.HttpsProxyAddress != null && 
				!PatternAddress.IsMatch(this.HttpsProxyAddress))
			{
				this.HttpsProxyAddress = CleanByPattern(this.HttpsProxyAddress, PatternAddress);
				isDirty = true;
			}
			if (this.FtpProxyAddress != null && 
				!PatternAddress.IsMatch(this.FtpProxyAddress))
			{
				this.FtpProxyAddress = CleanByPattern(this.FtpProxyAddress, PatternAddress);
				isDirty = true;
			}
			if (this.SocksProxyAddress != null && 
				!PatternAddress.IsMatch(this.SocksProxyAddress))
			{
				this.SocksProxyAddress = CleanByPattern(this.SocksProxyAddress, PatternAddress);
				isDirty = true;
			}

			if (this.HttpProxyPort != null && 
				!PatternPort.IsMatch(this.HttpProxyPort))
			{
				this.HttpProxyPort = CleanByPattern(this.HttpProxyPort, PatternPort);
				isDirty = true;
			}
			if (this.HttpsProxyPort != null && 
				!PatternPort.IsMatch(this.HttpsProxyPort))
			{
				this.HttpsProxyPort = CleanByPattern(this.HttpsProxyPort, PatternPort);
				isDirty = true;
			}
			if (this.FtpProxyPort != null && 
				!PatternPort.IsMatch(this.FtpProxyPort))
			{
				this.FtpProxyPort = CleanByPattern(this.FtpProxyPort, PatternPort);
				isDirty = true;
			}
			if (this.SocksProxyPort != null && 
				!PatternPort.IsMatch(this.SocksProxyPort))
			{
				this.SocksProxyPort = CleanByPattern(this.SocksProxyPort, PatternPort);
				isDirty = true;
			}

			if (this.ProxyBypassList != null && 
				!PatternBypass.IsMatch(this.ProxyBypassList))
			{
				this.ProxyBypassList = CleanByPattern(this.ProxyBypassList, PatternBypass);
				isDirty = true;
			}

			if (isDirty)
			{
				this.Save(applicationId);
			}
		}

		/// <summary>
		/// Tests each character on its own against the pattern and removes those that fail. The
		/// index advances only when a character stays, because Remove shifts the next character
		/// into the current position. For example, "80a8" with PatternPort keeps '8' and '0',
		/// removes 'a', keeps '8', and returns "808".
		/// </summary>
		private static string CleanByPattern(string text, Regex pattern)
		{
			int index = 0;
			while (index < text.Length)
			{
				char value = text[index];
				if (!pattern.IsMatch(new string(value, 1)))
				{
					text = text.Remove(index, 1);
				}
				else
				{
					index++;
				}
			}
			return text;
		}

	}
}
