using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Encrypts and decrypts strings with DES.
/// </summary>
internal static class DesCipher
{
	private static byte[] privateKeys = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
	private static byte[] privateVectors = { 0x11, 0x12, 0x13, 0x14, 0x15, 0x16, 0x17, 0x18 };
	private static byte[] privateKeys2 = { 0x21, 0x22, 0x23, 0x24, 0x25, 0x26, 0x27, 0x28 };

	
	/// <summary>
	/// Encrypts the given string with DES and returns the result as Base64
	/// </summary>
	/// <param name="key">The key to use when encrytping the data</param>
	/// <param name="data">The text to encrypt</param>
	/// <returns>An encrypted string</returns>
	public static string EncryptDes(string key, string data)
	{
		byte[] keys = Encoding.UTF8.GetBytes(key.Substring(0,8));
		byte[] privateVector = privateKeys;
		byte[] buffer = Encoding.UTF8.GetBytes(data);

		
		try
		{
			DESCryptoServiceProvider desCrypto = new DESCryptoServiceProvider();
			MemoryStream memoryStream = new MemoryStream();
	
			CryptoStream cryptoStream = 
				new CryptoStream(memoryStream,desCrypto.CreateEncryptor(keys,privateVector),CryptoStreamMode.Write);
			cryptoStream.Write(buffer,0,buffer.Length);
			cryptoStream.FlushFinalBlock();
	
			return Convert.ToBase64String(memoryStream.ToArray());

		}
		catch (Exception){return String.Empty;}
	}

	/// <summary>
	/// Decrypts a Base64 string that was produced by EncryptDes
	/// </summary>
	/// <param name="key">The key to use when decrypting the encrypted data</param>
	/// <param name="encrypted">The encrypted string to decrypt</param>
	/// <returns>A decrypted string</returns>
	public static string DecryptDes(string key, string encrypted)
	{
		try
		{
			byte[] keys = Encoding.UTF8.GetBytes(key.Substring(0,8));
			byte[] privateVector = privateKeys;
			byte[] buffer = Convert.FromBase64String(encrypted);
            
			DESCryptoServiceProvider desCrypto = new DESCryptoServiceProvider();
			MemoryStream memoryStream = new MemoryStream();
	
			CryptoStream cryptoStream = 
				new CryptoStream(memoryStream,desCrypto.CreateDecryptor(keys,privateVector),CryptoStreamMode.Write);
			cryptoStream.Write(buffer,0,buffer.Length);
			cryptoStream.FlushFinalBlock();
			
			return Encoding.UTF8.GetString(memoryStream.ToArray());
		}
		catch (Exception){return String.Empty;}
	}
}
