using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Pelnelix.Lib.Security
{

	#region SecurityManager
	/// <summary>
	/// Provides basic security helper functions.
	/// </summary>
	public class SecurityManager 
	{

		private const string IV = "IV_PLACEHOLDER__";
		private const string KEY = "KEY_PLACEHOLDER_KEY_PLACEHOLDER_";

		/// <summary>
		/// Encrypts an array of bytes.
		/// </summary>
		/// <param name="sourceArray">Bytes to encrypt.</param>
		/// <param name="iv">Initial Vector.</param>
		/// <param name="key">Key.</param>
		/// <returns>Encrypted bytes.</returns>
		public static byte[] EncryptByteArray(byte[] sourceArray, string iv, string key) 
		{									
			MemoryStream ms = new MemoryStream();
			CryptoStream cs = new CryptoStream(ms, PrepareRijndaelAlg(iv, key).CreateEncryptor(), CryptoStreamMode.Write);											
			cs.Write(sourceArray, 0, sourceArray.Length);
			cs.Close();
			byte[] data = ms.ToArray();			
			ms.Close();
			return data;									
		}

		/// <summary>
		/// Encrypts an array of bytes using default key and IV.
		/// </summary>
		/// <param name="sourceArray">Bytes to encrypt.</param>
		/// <returns>Encrypted bytes.</returns>
		public static byte[] EncryptByteArray(byte[] sourceArray)
		{
			return EncryptByteArray(sourceArray, IV, KEY);
		}

		/// <summary>
		/// Encrypts string using default key and IV.
		/// </summary>
		/// <param name="source">String to encrypt.</param>
		/// <returns>Encrypted string.</returns>
		public static string EncryptString(string source) 
		{
			return EncryptString(source, IV, KEY);			
		}

		/// <summary>
		/// Encrypts string.
		/// </summary>
		/// <param name="source">String to encrypt.</param>
		/// <param name="iv">Initial Vector.</param>
		/// <param name="key">Key.</param>
		/// <returns>Encrypted string.</returns>
		public static string EncryptString(string source, string iv, string key) 
		{			
			byte[] s = Encrypt(source, PrepareRijndaelAlg(iv, key));
			return Convert.ToBase64String(s);
		}

		/// <summary>
		/// Decrpyts an array of bytes using default key and IV.
		/// </summary>
		/// <param name="sourceArray">Bytes to decrypt.</param>
		/// <returns>Bytes decrypted.</returns>
		public static byte[] DecryptByteArray(byte[] sourceArray) 
		{
			return DecryptByteArray(sourceArray, IV, KEY);
		}

		/// <summary>
		/// Decrpyts an array of bytes.
		/// </summary>
		/// <param name="sourceArray">Bytes to decrypt.</param>
		/// <param name="iv">Initial Vector.</param>
		/// <param name="key">Key.</param>
		/// <returns>Bytes decrypted.</returns>
		public static byte[] DecryptByteArray(byte[] sourceArray, string iv, string key) 
		{
			MemoryStream ms = new MemoryStream(sourceArray);
			CryptoStream cs = new CryptoStream(ms, PrepareRijndaelAlg(iv, key).CreateDecryptor(), CryptoStreamMode.Read);
			byte[] data = new byte[sourceArray.Length - 1];
			Array.Resize(ref data, cs.Read(data, 0, data.Length));
			cs.Close();
			ms.Close();
			return data;
		}

		/// <summary>
		/// Decrypts string using default key and IV.
		/// </summary>
		/// <param name="source">String to decrypt.</param>
		/// <returns>Decrypted string.</returns>
		public static string DecryptString(string source)
		{
			return DecryptString(source, IV, KEY);
		}

		/// <summary>
		/// Decrypts string.
		/// </summary>
		/// <param name="source">String to decrypt.</param>
		/// <param name="iv">Initial Vector.</param>
		/// <param name="key">Key.</param>
		/// <returns>Decrypted string.</returns>
		public static string DecryptString(string source, string iv, string key) 
		{
			byte[] c = Convert.FromBase64String(source);
			string retString = Decrypt(c, PrepareRijndaelAlg(iv, key));
			return retString;
		}

		/// <summary>
		/// Hashes a string.
		/// </summary>
		/// <param name="source">String to hash.</param>
		/// <returns>Hash of string.</returns>
		public static string MD5Hash(string source) 
		{
			MD5 md5 = new MD5CryptoServiceProvider();
			byte[] buff = System.Text.Encoding.ASCII.GetBytes(source);
			byte[] hash = md5.ComputeHash(buff);
			return BitConverter.ToString(hash).Replace("-", "").ToLower();
		}

		/// <summary>
		/// Pads or resizes an IV (initial vector) to correct length 16.
		/// </summary>
		/// <param name="iv">IV to resize.</param>
		/// <returns>Resized IV.</returns>
		public static string NormalizeIV(string iv) 
		{
			string retVal = iv;
			if (retVal.Length == 0) throw new ArgumentException("An empty value cannot be padded.", "iv");
			while(retVal.Length < 16) 
			{
				retVal += retVal;
			}
			return retVal.Substring(0, 16);
		}

		/// <summary>
		/// Pads or resizes a key to correct length 32.
		/// </summary>
		/// <param name="key">Key to resize.</param>
		/// <returns>Resized key.</returns>
		public static string NormalizeKey(string key) 
		{
			string retVal = key;
			if (retVal.Length == 0) throw new ArgumentException("An empty value cannot be padded.", "key");
			while(retVal.Length < 32) 
			{
				retVal += retVal;
			}
			return retVal.Substring(0, 32);
		}


		private static byte[] Encrypt(string plainText, SymmetricAlgorithm key) 
		{			
			MemoryStream src = new MemoryStream();
			//Let's make our cryptographic stream to use rijndael
			CryptoStream cryptStream = new CryptoStream(src, key.CreateEncryptor(), CryptoStreamMode.Write);
			//write to the stream
			StreamWriter sw = new StreamWriter(cryptStream);
			sw.Write(plainText);				
			sw.Close();
			cryptStream.Close();
			byte[] returnByteArray = src.ToArray();
			src.Close();
			return returnByteArray;
			
		}

		private static string Decrypt(byte[] cypherText, SymmetricAlgorithm key) 
		{						
			MemoryStream src = new MemoryStream(cypherText);			
			CryptoStream cryptoStream = new CryptoStream(src, key.CreateDecryptor(), CryptoStreamMode.Read);						
			StreamReader sr = new StreamReader(cryptoStream);			
			string returnString = sr.ReadToEnd();						
			sr.Close();
			cryptoStream.Close();
			src.Close();
			return returnString;
		}

		private static Rijndael PrepareRijndaelAlg(string iv, string key) 
		{
			Rijndael rd = Rijndael.Create();
			rd.IV = System.Text.Encoding.ASCII.GetBytes(iv);
			rd.Key = System.Text.Encoding.ASCII.GetBytes(key);
			return rd;
		}

	}
	#endregion
}
