/*
 * Encrypts a string with a key and decrypts base64 text back with a key.
 */
using MagnuM.Core.Enums;
using MagnuM.Core.Objects;

namespace MagnuM.Core.Services
{
	public interface ICryptoProvider
	{
		string EncriptString (string str, string key);
		string DencryptString (string base64, string key);
	}
}
