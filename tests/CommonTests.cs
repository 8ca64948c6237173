/*
 * Checks three things: the byte compression extensions, the string, byte and stream encryption of
 * CommonCrypto.Instance, and the version strings ToscaVersion reads from assembly attributes.
 * Encrypted values must be recognisable and must decrypt back. When broken, they must fail through
 * TryDecryptToString without throwing.
 */
using System;
using System.IO;
using System.Text;
using Sellevia.Common;
using Sellevia.Common.Security.O_CF_NR;
using Xunit;

namespace Sellevia.Tests
{
	public class CommonTests
	{
		[Fact]
		public void CompressedBytesAreGZipAndRestore()
		{
			// A thousand equal characters compress well, so the compressed form must be shorter.
			var data = Encoding.UTF8.GetBytes(new string('a', 1000));
			var compressed = data.Compress();

			Assert.True(compressed.IsCompressed());
			Assert.True(compressed.Length < data.Length);
			Assert.Equal(data, compressed.Decompress());
			Assert.False(data.IsCompressed());
			// A single byte 31 is only the first of the two GZip signature bytes (31, 139), so it
			// is not taken as compressed.
			Assert.False(new byte[] { 31 }.IsCompressed());
			// Decompressing bytes that are not compressed throws rather than returning them
			// unchanged.
			Assert.ThrowsAny<Exception>(() => data.Decompress());
		}

		[Fact]
		public void StringsAreEncryptedWithPrefixAndDecrypted()
		{
			var crypto = CommonCrypto.Instance;
			var encrypted = crypto.EncryptToString("secret");

			Assert.True(crypto.IsEncrypted(encrypted));
			Assert.DoesNotContain("secret", encrypted);
			// Encrypting already encrypted text returns it unchanged, so a value is never
			// encrypted twice.
			Assert.Equal(encrypted, crypto.EncryptToString(encrypted));
			Assert.Equal("secret", crypto.DecryptToString(encrypted));
			// Text without the encryption marker is returned as it is.
			Assert.Equal("plain", crypto.DecryptToString("plain"));
			Assert.True(crypto.TryDecryptToString(encrypted, out var clearText));
			Assert.Equal("secret", clearText);
		}

		[Fact]
		public void BytesAndStreamsAreEncryptedAndDecrypted()
		{
			var crypto = CommonCrypto.Instance;
			var encrypted = crypto.EncryptToBytes("secret");

			Assert.True(crypto.IsEncrypted(encrypted));
			Assert.Equal("secret", crypto.DecryptToString(encrypted));
			// Unencrypted bytes are read back as UTF-16 text (Encoding.Unicode).
			Assert.Equal("plain", crypto.DecryptToString(Encoding.Unicode.GetBytes("plain")));

			var output = new MemoryStream();
			// The using block ends the encrypting stream before output is read, so anything it
			// writes on closing is in the bytes decrypted below.
			using (var encryptStream = crypto.CreateEncryptStream(output))
			{
				encryptStream.Write(new byte[] { 1, 2, 3 }, 0, 3);
			}
			using (var decryptStream = crypto.CreateDecryptStream(new MemoryStream(output.ToArray())))
			{
				var restored = new MemoryStream();
				decryptStream.CopyTo(restored);
				Assert.Equal(new byte[] { 1, 2, 3 }, restored.ToArray());
			}
		}

		[Fact]
		public void DecryptingBrokenTextFailsQuietly()
		{
			var crypto = CommonCrypto.Instance;
			// The test treats the first 36 characters of an encrypted string as its marker prefix.
			// The broken inputs below therefore still look encrypted and reach decryption.
			var prefix = crypto.EncryptToString("x").Substring(0, 36);

			Assert.False(crypto.TryDecryptToString(prefix + "not base64!", out var clearText));
			Assert.Null(clearText);
			var encrypted = crypto.EncryptToBytes("secret");
			// Dropping the last byte breaks the ciphertext. Both the string form and the byte form
			// must then report false.
			Array.Resize(ref encrypted, encrypted.Length - 1);
			Assert.False(crypto.TryDecryptToString(prefix + Convert.ToBase64String(encrypted), out _));
			Assert.False(crypto.TryDecryptToString(encrypted, out _));
		}

		[Fact]
		public void VersionIsReadFromTheAssemblyAttributes()
		{
			var assembly = typeof(CompressionUtils).Assembly;

			// The test assembly carries version 2026.1.0.42. The full version adds its last part
			// in parentheses. A foreign assembly, here xunit's, gives null.
			Assert.Equal("2026.1.0.42", ToscaVersion.BuildForAssembly(assembly));
			Assert.Equal("2026.1.0.42 (42)", ToscaVersion.FullVersionForAssembly(assembly));
			Assert.Equal("2026.1.0.42 (42)", ToscaVersion.FullVersionForSelleviaAssemblyIfAvailable(assembly));
			Assert.Null(ToscaVersion.FullVersionForSelleviaAssemblyIfAvailable(typeof(FactAttribute).Assembly));
			Assert.Equal(("2026", "2026.1", "2026.1"), (ToscaVersion.Major, ToscaVersion.MajorMinor, ToscaVersion.Public));
			Assert.Equal("Sellevia Program™", ToscaVersion.ProductName);
			Assert.Equal("Copyright © 2026 Sellevia", ToscaVersion.CopyRightShort);
		}
	}
}
