using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

namespace Pelrimex.Installer
{
	/// <summary>
	/// Miscellaneous tools function.
	/// </summary>
	public class InstallTools
	{
		/// <summary>
		/// AES 256 implementation.
		/// </summary>
		private static RijndaelManaged CryptoService;
		
		#region File checksum.
		/// <summary>
		/// SHA512 checksum from file.
		/// </summary>
		public static string HashSHA512(string filename)
		{
			FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
			SHA512Managed sha = new SHA512Managed();
			byte[] sha_hash = sha.ComputeHash(stream);
			stream.Close();
			sha.Clear();
			return Byte2Hex(sha_hash);
		}
		
		/// <summary>
		/// MD5 checksum from file.
		/// </summary>
		public static string HashMD5(string filename)
		{
			FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
			MD5 md5 = System.Security.Cryptography.MD5.Create();
			byte[] md5_hash = md5.ComputeHash(stream);
			stream.Close();
			md5.Clear();
			return Byte2Hex(md5_hash);
		}
		
		/// <summary>
		/// CRC32 checksum hash File.
		/// </summary>
		public static string HashCRC32(string filename)
		{
			FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
			CRC32 crc32 = new CRC32();
			crc32.Initialize();
			byte[] crc_hash = crc32.ComputeHash(stream);
			stream.Close();
			crc32.Clear();
			return Byte2Hex(crc_hash);
		}
		#endregion
		
		/// <summary>
		/// MD5 hash from string.
		/// </summary>
		public static string HashMD5Str(string str)
		{
			MD5 md5 = System.Security.Cryptography.MD5.Create();
			byte[] md5_hash = md5.ComputeHash(Encoding.Default.GetBytes(str));
			return Byte2Hex(md5_hash);
		}
		
		/// <summary>
		/// Hash to Hexadecimal converter.
		/// </summary>
		private static string Byte2Hex(byte[] hash)
		{
			// Produces lowercase hex without dashes, so { 0xAB, 0x01 } becomes "ab01". Stored
			// checksums must use this form to compare equal.
			return BitConverter.ToString(hash).Replace("-", "").ToLower();
		}
		
		#region Crypto service.
		/// <summary>
		/// Crypto service initializer.
		/// </summary>
		private static void InitCryptoService()
		{
			// Never re-initialize CryptoService.
			if (CryptoService != null) return;
			
			// CryptoService is static and built once, then shared by every encrypt and decrypt
			// call.
			CryptoService = new RijndaelManaged();
			CryptoService.KeySize = 256;
			CryptoService.Mode = System.Security.Cryptography.CipherMode.CBC;
			// Zeros padding fills the last 16-byte block with zero bytes, so a 5-byte string
			// encrypts to 16 bytes, which is 24 Base64 characters. Text that itself ends in NUL
			// cannot round-trip.
			CryptoService.Padding = System.Security.Cryptography.PaddingMode.Zeros;
			CryptoService.Key = Convert.FromBase64String("baQPYpktyQVIKxfZIflRVJEhJYnc5I4Vb1K8jafqd4E=");
			CryptoService.IV = Convert.FromBase64String("gOQ+recYSK5m9rQZxfmreg==");
		}

		/// <summary>
		/// AES 256 encryption.
		/// </summary>
		/// <param name="str">Data to encrypt.</param>
		/// <returns>Return encrypt data.</returns>
		public static string CryptStr(string str)
		{
			InitCryptoService();
			// Each call starts a new transform from the same key and IV, so identical input always
			// gives identical output.
			ICryptoTransform transform = CryptoService.CreateEncryptor();
			// Encoding.Default is the system code page. Encrypting and decrypting on machines with
			// different code pages can change non-ASCII text.
			byte[] str_bytes = Encoding.Default.GetBytes(str);
			byte[] encrypt_bytes = transform.TransformFinalBlock(str_bytes, 0, str_bytes.Length);
			string encryted_str = Convert.ToBase64String(encrypt_bytes);
			transform.Dispose();
			return encryted_str;
		}
		
		/// <summary>
		/// AES 256 decryption.
		/// </summary>
		/// <param name="str">Data to decrypt.</param>
		/// <returns>Return decrypt data.</returns>
		public static string DecryptStr(string str)
		{
			InitCryptoService();
			ICryptoTransform transform = CryptoService.CreateDecryptor();
			byte[] crypt_bytes = Convert.FromBase64String(str);
			byte[] bytes = transform.TransformFinalBlock(crypt_bytes, 0, crypt_bytes.Length);
			// Zeros padding leaves trailing NUL characters after the text.
			string data = Encoding.Default.GetString(bytes).TrimEnd('\0');
			transform.Dispose();
			return data;
		}
		#endregion
	}
}
