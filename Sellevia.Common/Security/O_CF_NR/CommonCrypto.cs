/*
 * Provides one shared, lazily created object that encrypts with AES under the marker scheme of its
 * base class, using fixed static key and IV arrays.
 */
using System.Security.Cryptography;

namespace Sellevia.Common.Security.O_CF_NR
{
	/// <summary>
	///     Shared AES encryption with prefix marking.
	/// </summary>
	public class CommonCrypto : CryptoBaseWithPrefix
	{
		private static readonly byte[] PlaceholderKey = new byte[16];
		private static readonly byte[] PlaceholderIv = new byte[16];

		private static CommonCrypto instance;

		/// <summary>
		/// The constructor is private, so Instance is the only way to get an object.
		/// </summary>
		private CommonCrypto(SymmetricAlgorithm algorithm, byte[] key, byte[] iv) : base(algorithm, key, iv)
		{
		}

		public static CommonCrypto Instance
		{
			// The first read creates the object and later reads return that same one, so every
			// caller shares one algorithm object.
			get { return instance ?? (instance = new CommonCrypto(Aes.Create(), PlaceholderKey, PlaceholderIv)); }
		}
	}
}
