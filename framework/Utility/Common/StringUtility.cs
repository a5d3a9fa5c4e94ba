/*
 * Turns escaped directory-name text back into plain text. Runs of \XX hex pairs are gathered as
 * bytes and decoded together as UTF-8, so a character spread over several pairs comes out whole;
 * any other backslash keeps only the character after it.
 */
namespace BrariVan.Utility.Common
{
	using System;
	using System.Globalization;
	using System.Text;

	/// <summary>Text helpers.</summary>
	public static class StringUtility
	{
		/// <summary>
		/// Removes the escaping of a directory name part (RFC 4514): "\," becomes ",", "\\" becomes
		/// "\" and a "\XX" hex pair becomes that byte, read as UTF-8.
		/// </summary>
		public static string Unescape(string value)
		{
			// Text without a backslash, null and "" included, is returned unchanged.
			if (string.IsNullOrEmpty(value) || value.IndexOf('\\') < 0)
				return value;
			StringBuilder result = new StringBuilder(value.Length);
			// Each byte takes three characters, so value.Length bytes always suffice.
			byte[] bytes = new byte[value.Length];
			int byteCount = 0;
			for (int i = 0; i < value.Length; i++)
			{
				int b;
				// Example: "\41\42" stores two bytes, each step skipping both digits.
				if (value[i] == '\\' && IsHexPair(value, i + 1, out b))
				{
					bytes[byteCount++] = (byte)b;
					i += 2;
					continue;
				}
				// Pending bytes are decoded before any plain character, keeping the order.
				if (byteCount > 0)
				{
					result.Append(Encoding.UTF8.GetString(bytes, 0, byteCount));
					byteCount = 0;
				}
				// A trailing lone backslash is kept as it is.
				if (value[i] == '\\' && i + 1 < value.Length)
					i++;
				result.Append(value[i]);
			}
			if (byteCount > 0)
				result.Append(Encoding.UTF8.GetString(bytes, 0, byteCount));
			return result.ToString();
		}

		private static bool IsHexPair(string value, int index, out int b)
		{
			b = 0;
			return index + 1 < value.Length
				&& Uri.IsHexDigit(value[index]) && Uri.IsHexDigit(value[index + 1])
				&& int.TryParse(value.Substring(index, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out b);
		}
	}
}
