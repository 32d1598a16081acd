/*
 * Encrypts and decrypts strings and byte arrays with AES in CBC mode with PKCS7 padding, carrying
 * strings as Base64 of their UTF-8 bytes. Each public call first brings the key to 16 characters
 * in SetKey. SetKey rebuilds the cached encryptor and decryptor only when that key changes. The
 * data then goes through one of them by way of a CryptoStream.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using MagnuM.Core.Services;

namespace MagnuM.Core.Services
{
	public class AES128CryptoPrivider : ICryptoProvider, IDisposable
	{
		private Aes m_aes;
		private ICryptoTransform m_encryptorTransform, m_decryptorTransform;
		private string m_key;

		public AES128CryptoPrivider()
		{
			m_aes = Aes.Create();
			m_aes.KeySize = m_aes.BlockSize = 128;
			m_aes.Mode = CipherMode.CBC;
			m_aes.Padding = PaddingMode.PKCS7;
			m_aes.IV = new byte[16];
		}

		/// <summary>
		/// NUL characters are stripped before decoding. If Base64 decoding or decryption throws,
		/// the stripped input is returned as it is instead of plaintext.
		/// </summary>
		public string DencryptString(string base64, string key)
		{
			base64 = base64.Replace("\0", string.Empty);
            string str = base64;
			try
			{
				byte[] buffer = Convert.FromBase64String(base64);
				buffer = DecryptData(buffer, key);
				str = Encoding.UTF8.GetString(buffer);
			}
			catch { }
			return str;
		}

		public string EncriptString(string str, string key)
		{
			// Pads with spaces until the character count is a multiple of 16. For example, 20
			// characters get 12 spaces and become 32.
			int rest = str.Length % 16;
			if (rest > 0)
				for (int i = 16 - rest; i > 0; i--) str += " ";

			byte[] buffer = Encoding.UTF8.GetBytes(str);
			buffer = EncryptData(buffer, key);

			return Convert.ToBase64String(buffer);
		}

		public byte[] EncryptData(byte[] data, string key)
		{
			SetKey(key);
			return Transform(data, m_encryptorTransform);
		}

		public byte[] DecryptData(byte[] data, string key)
		{
			SetKey(key);
			return Transform(data, m_decryptorTransform);
		}

		private byte[] Transform(byte[] buffer, ICryptoTransform transform)
		{
			var stream = new MemoryStream();
			// Disposing the CryptoStream flushes the final padded block into the MemoryStream, so
			// ToArray has to run after the using block.
			using (var cs = new CryptoStream(stream, transform, CryptoStreamMode.Write))
			{
				cs.Write(buffer, 0, buffer.Length);
			}
			return stream.ToArray();
		}

		private void SetKey(string key)
		{				
			// A short key gets Constants.FillingKeyVoids appended once per missing character, so a
			// 10-character key gets 6 appends. A longer key is cut to 16 characters. The compare
			// below skips rebuilding the transforms when the key has not changed.
			if (key.Length < 16)
				for (int i = 16 - key.Length, j = 0; j < i; j++) key += Constants.FillingKeyVoids;
			else if (key.Length > 16) key = key.Remove(16);

			if (0 == string.Compare(m_key, key))
				return;

			m_key = key;
			m_aes.Key = Encoding.UTF8.GetBytes(key);
			if (m_encryptorTransform != null) m_encryptorTransform.Dispose();
			m_encryptorTransform = m_aes.CreateEncryptor();
			if (m_decryptorTransform != null) m_decryptorTransform.Dispose();
			m_decryptorTransform = m_aes.CreateDecryptor();
		}

		public void Dispose()
		{
			m_aes.Dispose();
		}
	}
}
