/*
 * Puts a fixed marker in front of encrypted output so encrypted and clear values can be told
 * apart. Marked strings begin with the marker text, and marked byte arrays begin with its UTF-16
 * bytes. Decryption strips the marker first. Input without the marker is treated as clear text and
 * returned as it is.
 */
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Sellevia.Common.Security
{
	/// <summary>
	///     Encryption, which marks encrypted values with a prefix, so that encrypted and clear values can be told apart.
	/// </summary>
	public abstract class CryptoBaseWithPrefix : CryptoBase
	{
		private const string Prefix = "21489a0b-c163-4a62-b61e-501090c9506a";
		private readonly byte[] BytePrefix = Encoding.Unicode.GetBytes(Prefix);

		protected CryptoBaseWithPrefix(SymmetricAlgorithm algorithm, byte[] key, byte[] iv) : base(algorithm, key, iv)
		{
		}

		public override string DecryptToString(string encrypted)
		{
			if (!IsEncrypted(encrypted))
			{
				return encrypted;
			}
			// Remove cuts Prefix.Length characters, leaving only the Base64 part for the base
			// class to decode.
			return base.DecryptToString(encrypted.Remove(0, Prefix.Length));
		}

		public override string DecryptToString(byte[] encrypted)
		{
			if (!IsEncrypted(encrypted))
			{
				return Encoding.Unicode.GetString(encrypted);
			}
			return base.DecryptToString(encrypted.Skip(BytePrefix.Length).ToArray());
		}

		/// <summary>
		/// Input that is already marked is returned unchanged, so encrypting twice gives the same
		/// result as encrypting once.
		/// </summary>
		public override string EncryptToString(string clearText)
		{
			if (!IsEncrypted(clearText))
			{
				return Prefix + base.EncryptToString(clearText);
			}
			return clearText;
		}

		/// <summary>
		/// Unlike the string path, this one adds the marker every time, even when clearText already
		/// starts with it.
		/// </summary>
		public override byte[] EncryptToBytes(string clearText)
		{
			var encrypted = base.EncryptToBytes(clearText);
			var result = new byte[BytePrefix.Length + encrypted.Length];
			BytePrefix.CopyTo(result, 0);
			encrypted.CopyTo(result, BytePrefix.Length);
			return result;
		}

		public bool IsEncrypted(string encrypted)
		{
			return encrypted.StartsWith(Prefix);
		}

		public bool IsEncrypted(byte[] encrypted)
		{
			// Take returns fewer bytes for shorter input, so an array shorter than the marker
			// never compares equal and counts as clear.
			return encrypted.Take(BytePrefix.Length).SequenceEqual(BytePrefix);
		}
	}
}
