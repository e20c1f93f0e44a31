/*
 * Checks round trips through EncryptUtility for bytes and strings, with and without an explicit
 * key. The output starts with the 16-byte IV, so Decrypt takes only the data and a key. A random
 * alphanumeric password serves as the IV text.
 */
using System;
using System.Linq;
using System.Text;
using Galmeza;
using Xunit;

public class EncryptUtilityTests
{
	/// <summary>
	/// 32 bytes once UTF-8 encoded.
	/// </summary>
	static readonly byte[] Key = Encoding.UTF8.GetBytes("0123456789abcdef0123456789ABCDEF");

	[Fact]
	public void KeyedBytesRoundTripWithTheIvInFront()
	{
		// 16 alphanumeric characters encode to exactly 16 UTF-8 bytes, which is the IV length used
		// below.
		string password = EncryptUtility.GeneratePassword(16);
		Assert.Matches("^[0-9a-zA-Z]{16}$", password);
		byte[] iv = Encoding.UTF8.GetBytes(password);
		byte[] data = Enumerable.Range(0, 1000).Select(i => (byte)(i * 7)).ToArray();

		byte[] cipher = EncryptUtility.Encrypt(data, Key, iv);

		// The IV is written in clear as the first 16 bytes of the output. That is how Decrypt
		// recovers it without being passed one.
		Assert.Equal(iv, cipher.Take(16));
		Assert.NotEqual(data, cipher.Skip(16).Take(data.Length));
		Assert.Equal(data, EncryptUtility.Decrypt(cipher, Key));
	}

	[Fact]
	public void KeyedStringsRoundTrip()
	{
		byte[] iv = Encoding.UTF8.GetBytes(EncryptUtility.GeneratePassword(16));
		// The same 32 bytes used as a string key.
		string key = Encoding.UTF8.GetString(Key);

		string cipher = EncryptUtility.Encrypt("カード 42 枚", key, iv);

		Assert.Equal("カード 42 枚", EncryptUtility.Decrypt(cipher, key));
		// A 16-byte key is padded with zeros to 32 bytes on both sides.
		Assert.Equal("カード 42 枚", EncryptUtility.Decrypt(EncryptUtility.Encrypt("カード 42 枚", key.Substring(0, 16), iv), key.Substring(0, 16)));
	}

	[Fact]
	public void KeylessDecryptUsesTheKeyTheObfuscatorYields()
	{
		// The obfuscator's stand-in decodes nothing: its key is the literal's eight zero bytes,
		// which Decrypt pads with zeros to 32.
		byte[] iv = Encoding.UTF8.GetBytes(EncryptUtility.GeneratePassword(16));
		byte[] cipher = EncryptUtility.Encrypt(Encoding.UTF8.GetBytes("save data"), new byte[32], iv);

		// The keyless overloads are checked for raw bytes, for Base64 text, and for output of the
		// keyless string Encrypt.
		Assert.Equal("save data", Encoding.UTF8.GetString(EncryptUtility.Decrypt(cipher)));
		Assert.Equal("save data", EncryptUtility.Decrypt(Convert.ToBase64String(cipher)));
		Assert.Equal("save data", EncryptUtility.Decrypt(EncryptUtility.Encrypt("save data")));
	}
}
