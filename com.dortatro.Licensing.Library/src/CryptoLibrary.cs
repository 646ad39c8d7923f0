using System;
using System.Collections;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace CryptoDll
{
	/// <summary>
	/// Holds the licence issuer's public key per application and verifies licence signatures with
	/// it. The key material is the X.509 certificate (DER) of the issuer, with an RSA key; a
	/// signature is RSA PKCS#1 v1.5 over the SHA-256 of the signed data.
	/// </summary>
	public sealed class CryptoLibrary
	{
		private static Hashtable keys = Hashtable.Synchronized(new Hashtable());

		private CryptoLibrary()
		{
		}

		/// <summary>
		/// Loads the key material of the application; returns false, and forgets any key loaded
		/// before, when there is none or it holds no RSA public key.
		/// </summary>
		public static unsafe bool loadConfiguration(string applicationID, byte* keyBytes, int length)
		{
			keys.Remove(applicationID);
			if (keyBytes == null || length <= 0)
				return false;
			byte[] data = new byte[length];
			System.Runtime.InteropServices.Marshal.Copy((IntPtr)keyBytes, data, 0, length);
			try
			{
				RSA rsa = new X509Certificate2(data).PublicKey.Key as RSA;
				if (rsa == null)
					return false;
				keys[applicationID] = rsa.ExportParameters(false);
				return true;
			}
			catch (CryptographicException)
			{
				return false;
			}
		}

		public static bool isConfigured(string applicationID)
		{
			return applicationID != null && keys.ContainsKey(applicationID);
		}

		/// <summary>
		/// True only when the signature over data was made with the application's key.
		/// </summary>
		public static bool verify(string applicationID, byte[] data, byte[] signature)
		{
			if (!isConfigured(applicationID))
				return false;
			using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
			{
				rsa.ImportParameters((RSAParameters)keys[applicationID]);
				try
				{
					return rsa.VerifyData(data, CryptoConfig.MapNameToOID("SHA256"), signature);
				}
				catch (CryptographicException)
				{
					return false;
				}
			}
		}
	}
}
