/*
 * Wraps a symmetric algorithm whose key and IV are set once in the constructor, and converts
 * between text, bytes and Base64. Encryption turns text into UTF-16 bytes, writes them through a
 * CryptoStream into memory and Base64-encodes the result for the string form. Decryption reverses
 * these steps. The string methods are virtual so subclasses can step into the conversion. The Try
 * methods turn any exception into a false result.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Sellevia.Common.Security
{
	/// <summary>
	///     Base class for symmetric encryption and decryption of strings and bytes.
	/// </summary>
	public abstract class CryptoBase
	{
		private readonly SymmetricAlgorithm algorithm;

		/// <summary>
		/// Setting Key and IV here fixes them for every encryptor and decryptor this instance
		/// creates later.
		/// </summary>
		protected CryptoBase(SymmetricAlgorithm algorithm, byte[] key, byte[] iv)
		{
			this.algorithm = algorithm;
			this.algorithm.Key = key;
			this.algorithm.IV = iv;
		}

		/// <summary>
		/// By the CryptoStream default, disposing the returned stream also disposes input.
		/// </summary>
		public CryptoStream CreateDecryptStream(Stream input)
		{
			return new CryptoStream(input, algorithm.CreateDecryptor(), CryptoStreamMode.Read);
		}

		public CryptoStream CreateEncryptStream(Stream output)
		{
			return new CryptoStream(output, algorithm.CreateEncryptor(), CryptoStreamMode.Write);
		}

		/// <summary>
		/// Invalid Base64 text throws FormatException before any decryption is attempted.
		/// </summary>
		public virtual string DecryptToString(string encrypted)
		{
			var encryptedBytes = Convert.FromBase64String(encrypted);
			return DecryptToString(encryptedBytes);
		}

		public virtual string DecryptToString(byte[] encrypted)
		{
			var clearBytes = DecryptToBytes(encrypted);
			return Encoding.Unicode.GetString(clearBytes);
		}

		public virtual string EncryptToString(string clearText)
		{
			return Convert.ToBase64String(EncryptToBytes(clearText));
		}

		public virtual byte[] EncryptToBytes(string clearText)
		{
			var clearBytes = Encoding.Unicode.GetBytes(clearText);
			return EncryptToBytes(clearBytes);
		}

		/// <summary>
		/// Any exception, such as bad Base64 or a padding error, is caught and reported as false
		/// with clearText set to null.
		/// </summary>
		public bool TryDecryptToString(string encrypted, out string clearText)
		{
			try
			{
				clearText = DecryptToString(encrypted);
				return true;
			}
			catch (Exception)
			{
				clearText = null;
				return false;
			}
		}

		public bool TryDecryptToString(byte[] encrypted, out string clearText)
		{
			try
			{
				clearText = DecryptToString(encrypted);
				return true;
			}
			catch (Exception)
			{
				clearText = null;
				return false;
			}
		}

		private byte[] DecryptToBytes(byte[] encrypted)
		{
			using (var memoryStream = new MemoryStream())
			{
				using (var cryptoStream = new CryptoStream(memoryStream, algorithm.CreateDecryptor(), CryptoStreamMode.Write))
				{
					cryptoStream.Write(encrypted, 0, encrypted.Length);
				}
				// ToArray runs only after the inner using has ended, because disposing the
				// CryptoStream writes the final padded block; reading earlier would lose it.
				return memoryStream.ToArray();
			}
		}

		/// <summary>
		/// This overload is not virtual, so subclasses that override the string overloads do not
		/// change this byte path.
		/// </summary>
		public byte[] EncryptToBytes(byte[] clearText)
		{
			using (var memoryStream = new MemoryStream())
			{
				using (var cryptoStream = new CryptoStream(memoryStream, algorithm.CreateEncryptor(), CryptoStreamMode.Write))
				{
					cryptoStream.Write(clearText, 0, clearText.Length);
				}
				return memoryStream.ToArray();
			}
		}
	}
}
