/*
 * Encrypts and decrypts strings with AES using the key and IV held by each instance. Ciphertext is
 * exchanged as Base64 and plaintext as UTF-8. Both methods turn any exception into an empty
 * string, so a caller cannot tell a failure from empty input.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;


namespace ElveLia
{
	public class Crypto
	{
		/// <summary>
		/// 32バイトの共有鍵
		/// </summary>
		private byte[] key = new byte[32];

		/// <summary>
		/// 16バイトの初期化ベクトル
		/// </summary>
		private byte[] iv = new byte[16];

		/// <summary>
		/// キー加算コンストラクタ
		/// </summary>
		public Crypto(byte addKey = 237)
		{
			// The constructor argument only fills the first key byte. Text therefore decrypts only
			// with an instance built with the same value that encrypted it. GlobalVar.CheckLicense
			// uses the default.
			key[0] = addKey;
			key[1] = 11;
		}

		/// <summary>
		/// Base64形式の暗号文を返します
		/// </summary>
		/// <param name="plainText">平文</param>
		/// <returns>暗号文</returns>
		public string EncryptToBase64(string plainText)
		{
			try
			{
				// Null and empty input both return an empty string without running AES.
				if (plainText == null || plainText == "")
					return "";
				// 文字列をバイト型配列に変換
				byte[] src = Encoding.UTF8.GetBytes(plainText);
				using (AesManaged aes = new AesManaged()) {
					using (ICryptoTransform encryptor = aes.CreateEncryptor(key, iv)) {
						using (MemoryStream ms = new MemoryStream()) {
							using (CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write)) {
								cs.Write(src, 0, src.Length);
							}
							return Convert.ToBase64String(ms.ToArray());
						}
					}
				}
			}
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// Base64形式の暗号文を受け取り、復号して返します
		/// </summary>
		/// <param name="base64Text">暗号文</param>
		/// <returns>復号後</returns>
		public string DecryptFromBase64(string base64Text)
		{
			try
			{
				// A null argument passes this check, but then FromBase64String throws, and the
				// catch turns that into an empty string.
				if (base64Text == "")
					return "";
				// 暗号文をバイト形式の配列に変換
				byte[] encrypt = Convert.FromBase64String(base64Text);
				using (AesManaged aes = new AesManaged())
				{
					using (ICryptoTransform decryptor = aes.CreateDecryptor(key, iv))
					{
						using (MemoryStream srcMs = new MemoryStream(encrypt, false))
						using (MemoryStream dstMs = new MemoryStream())
						{
							using (CryptoStream cs = new CryptoStream(srcMs, decryptor, CryptoStreamMode.Read))
							{
								byte[] data = new byte[4096];
								int size = 0;
								// Reads the decrypted bytes in 4096-byte chunks until the stream
								// ends, collecting them in dstMs before decoding them as UTF-8.
								while ((size = cs.Read(data, 0, 4096)) > 0)
								{
									dstMs.Write(data, 0, size);
								}
							}
							var decrypt2 = dstMs.ToArray();
							return Encoding.UTF8.GetString(decrypt2);
						}
					}
				}
			}
			catch
			{
				return "";
			}
		}


	}
}
