// Stand-in for the CMS's API encoder (the CMS's own cipher and key are not available here):
// AES-CBC then HMAC-SHA256, keyed by the setting MileTro.CMS.EncoderKey, as URL-safe-on-request Base64.
// Without the key, or with a token that was not made with it, both directions throw CryptographicException.
using System;
using System.Configuration;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace MileTro.Utilities
{
	public static class CMSApiEncoder
	{
		private static byte[] Key(string purpose)
		{
			var secret = ConfigurationManager.AppSettings["MileTro.CMS.EncoderKey"];
			if (string.IsNullOrEmpty(secret)) throw new CryptographicException("MileTro.CMS.EncoderKey is not set");
			using (var sha = SHA256.Create()) return sha.ComputeHash(Encoding.UTF8.GetBytes(purpose + ":" + secret));
		}

		public static string Encrypt(string text, bool urlEncode)
		{
			byte[] sealedBytes;
			using (var aes = Aes.Create())
			{
				aes.Key = Key("enc");
				aes.GenerateIV();
				var plain = Encoding.UTF8.GetBytes(text ?? string.Empty);
				using (var enc = aes.CreateEncryptor()) sealedBytes = aes.IV.Concat(enc.TransformFinalBlock(plain, 0, plain.Length)).ToArray();
			}
			using (var mac = new HMACSHA256(Key("mac"))) sealedBytes = sealedBytes.Concat(mac.ComputeHash(sealedBytes)).ToArray();
			var encoded = Convert.ToBase64String(sealedBytes);
			return urlEncode ? HttpUtility.UrlEncode(encoded) : encoded;
		}

		public static string Decrypt(string text, bool urlDecode)
		{
			byte[] all;
			try { all = Convert.FromBase64String((urlDecode ? HttpUtility.UrlDecode(text) : text) ?? string.Empty); }
			catch (FormatException ex) { throw new CryptographicException("Not an encoded token", ex); }
			if (all.Length < 16 + 16 + 32) throw new CryptographicException("Not an encoded token");
			var body = all.Take(all.Length - 32).ToArray();
			byte[] expected;
			using (var mac = new HMACSHA256(Key("mac"))) expected = mac.ComputeHash(body);
			var diff = 0;
			for (var i = 0; i < 32; i++) diff |= expected[i] ^ all[body.Length + i];
			if (diff != 0) throw new CryptographicException("Token was not made with this key");
			using (var aes = Aes.Create())
			{
				aes.Key = Key("enc");
				aes.IV = body.Take(16).ToArray();
				using (var dec = aes.CreateDecryptor()) return Encoding.UTF8.GetString(dec.TransformFinalBlock(body, 16, body.Length - 16));
			}
		}
	}
}
