// Stand-in for the CMS's API encoder (the CMS's own encoding is not available here): a token is the setting
// MileTro.CMS.EncoderKey and the text, in Base64 (URL-encoded on request). A token that doesn't carry the key
// was not issued here: Decrypt refuses it with CryptographicException.
using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace MileTro.Utilities
{
	public static class CMSApiEncoder
	{
		private static string Key => ConfigurationManager.AppSettings["MileTro.CMS.EncoderKey"] + ":";

		public static string Encrypt(string text, bool urlEncode)
		{
			var encoded = Convert.ToBase64String(Encoding.UTF8.GetBytes(Key + text));
			return urlEncode ? HttpUtility.UrlEncode(encoded) : encoded;
		}

		public static string Decrypt(string text, bool urlDecode)
		{
			string plain;
			try { plain = Encoding.UTF8.GetString(Convert.FromBase64String((urlDecode ? HttpUtility.UrlDecode(text) : text) ?? string.Empty)); }
			catch (FormatException ex) { throw new CryptographicException("Not a token", ex); }
			if (!plain.StartsWith(Key, StringComparison.Ordinal)) throw new CryptographicException("Not a token issued here");
			return plain.Substring(Key.Length);
		}
	}
}
