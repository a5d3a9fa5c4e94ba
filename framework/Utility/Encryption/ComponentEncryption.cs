namespace BrariVan.Utility.Encryption
{
	using System;
	using System.IO;
	using System.Security.Cryptography;
	using System.Text;

	/// <summary>
	/// Reversible encryption of stored secrets such as passwords: AES-256 in CBC mode with the
	/// product's fixed key and a random IV per value; the result is Base64 text (IV followed by the
	/// cipher text). <c>DecryptData(EncryptData(x)) == x</c>.
	/// </summary>
	public static class ComponentEncryption
	{
		#region Fields

		private const int IvLength = 16;
		private static readonly byte[] _salt = Encoding.ASCII.GetBytes("BrariVan.Component");
		private static readonly Lazy<byte[]> _key = new Lazy<byte[]>(DeriveKey);

		#endregion

		/// <summary>The encrypted text of <paramref name="data"/>; null and "" are returned unchanged.</summary>
		public static string EncryptData(string data)
		{
			if (string.IsNullOrEmpty(data))
				return data;
			using (Aes aes = CreateAes())
			{
				aes.GenerateIV();
				using (MemoryStream stream = new MemoryStream())
				{
					stream.Write(aes.IV, 0, IvLength);
					using (CryptoStream crypto = new CryptoStream(stream, aes.CreateEncryptor(), CryptoStreamMode.Write))
					{
						byte[] plain = Encoding.UTF8.GetBytes(data);
						crypto.Write(plain, 0, plain.Length);
					}
					return Convert.ToBase64String(stream.ToArray());
				}
			}
		}

		/// <summary>
		/// The plain text of a value made by <see cref="EncryptData"/>; null and "" are returned
		/// unchanged. Text that is not such a value throws a <see cref="CryptographicException"/>.
		/// </summary>
		public static string DecryptData(string data)
		{
			if (string.IsNullOrEmpty(data))
				return data;
			byte[] bytes;
			try
			{
				bytes = Convert.FromBase64String(data);
			}
			catch (FormatException exception)
			{
				throw new CryptographicException("The value is not encrypted data.", exception);
			}
			if (bytes.Length <= IvLength || (bytes.Length - IvLength) % IvLength != 0)
				throw new CryptographicException("The value is not encrypted data.");
			using (Aes aes = CreateAes())
			{
				byte[] iv = new byte[IvLength];
				Array.Copy(bytes, iv, IvLength);
				aes.IV = iv;
				using (ICryptoTransform decryptor = aes.CreateDecryptor())
				{
					byte[] plain = decryptor.TransformFinalBlock(bytes, IvLength, bytes.Length - IvLength);
					return Encoding.UTF8.GetString(plain);
				}
			}
		}

		private static Aes CreateAes()
		{
			Aes aes = Aes.Create();
			aes.KeySize = 256;
			aes.Mode = CipherMode.CBC;
			aes.Padding = PaddingMode.PKCS7;
			aes.Key = _key.Value;
			return aes;
		}

		private static byte[] DeriveKey()
		{
			using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes("BrariVan component encryption key", _salt, 1000))
				return derive.GetBytes(32);
		}
	}
}
