using System;
using System.Security.Cryptography;
using System.Text;

namespace MileTro.Workflow
{
	internal static class TripleDesEncryption
	{
		// Warning!!!!!!!: Make sure to keep this key the same
		private const string Key = "REPLACE_WITH_ENCRYPTION_KEY";

		private static byte[] GetKey()
		{
			using (var sha512 = new SHA512CryptoServiceProvider())
			{
				byte[] computedHash = sha512.ComputeHash(Encoding.UTF8.GetBytes(Key));
				byte[] temp = new byte[24];
				Buffer.BlockCopy(computedHash, 0, temp, 0, 24);
				return temp;
			}
		}

		/// <summary>
		/// Encrypt a string using a SHA-512 derived key, TripleDesCryptoService and ECB
		/// </summary>
		/// <param name="toEncrypt"></param>
		/// <returns></returns>
		public static string Encrypt(string toEncrypt)
		{
			byte[] buffer = Encoding.UTF8.GetBytes(toEncrypt);
		    byte[] key = GetKey();
		    
			using (var tdes = new TripleDESCryptoServiceProvider
			{
				Key = key,
				Mode = CipherMode.ECB,
				Padding = PaddingMode.PKCS7
			})
			using (ICryptoTransform transform = tdes.CreateEncryptor())
			{
				byte[] resultArray = transform.TransformFinalBlock(buffer, 0, buffer.Length);
				tdes.Clear();
				return Convert.ToBase64String(resultArray, 0, resultArray.Length);
			}
		}

		/// <summary>
		/// Decrypt a string using a SHA-512 derived key, TripleDesCryptoService and ECB
		/// </summary>
		/// <param name="cipherString"></param>
		/// <returns></returns>
		public static string Decrypt(string cipherString)
		{
			byte[] buffer = Convert.FromBase64String(cipherString);
			byte[] key = GetKey();

            using (var tdes = new TripleDESCryptoServiceProvider
			{
				Key = key,
				Mode = CipherMode.ECB,
				Padding = PaddingMode.PKCS7
			})
			using (ICryptoTransform transform = tdes.CreateDecryptor())
			{
				byte[] resultArray = transform.TransformFinalBlock(buffer, 0, buffer.Length);
				tdes.Clear();
				return Encoding.UTF8.GetString(resultArray);
			}
		}
	}
}
