/*
 * Encrypts and decrypts byte arrays and Base64 strings with Rijndael, writing the IV in front of
 * the ciphertext so decryption can read it back. The overloads without a key parameter get their
 * key string from EncryptKey. When those overloads encrypt, a fresh random alphanumeric string
 * serves as the IV. Keys are UTF-8 bytes copied into a 32-byte buffer, zero-filled when shorter
 * and cut off when longer.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using W = aa.Decrypt;

namespace Galmeza
{
	public class EncryptUtility {
		public EncryptUtility() {
		}
		private static readonly int EncryptPasswordCount = 16;
		
		/// <summary>
		/// Holds 62 characters; GeneratePassword draws each output character from this set.
		/// </summary>
		private static readonly string PasswordChars = "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
		private static readonly int PasswordCharsLength = PasswordChars.Length;

		/// <summary>
		/// Supplies the key string shared by Encrypt(byte[]), Decrypt(byte[]) and their string
		/// overloads.
		/// </summary>
		private static string EncryptKey() {
			return W.DecryptLiteral(new byte[]{0, 0, 0, 0, 0, 0, 0, 0}, false);
		}

		public static byte[] Encrypt(byte[] src) {
			// 暗号化の最初に16文字分のパスワードを作成し先頭に付加する。
			byte[] password = Encoding.UTF8.GetBytes(GeneratePassword(EncryptUtility.EncryptPasswordCount));
			byte[] key = Encoding.UTF8.GetBytes(EncryptUtility.EncryptKey());
			return EncryptUtility.Encrypt(src, key, password, 256, 128, CipherMode.CBC, PaddingMode.PKCS7);
		}
		/// <summary>
		/// The result is Base64 of the IV followed by the ciphertext, and Decrypt(string) reverses
		/// it.
		/// </summary>
		public static string Encrypt(string text) {
			byte[] src = Encoding.UTF8.GetBytes(text);
			byte[] result = EncryptUtility.Encrypt(src);
			return Convert.ToBase64String(result);
		}
		public static byte[] Decrypt(byte[] src) {
			byte[] key = Encoding.UTF8.GetBytes(EncryptUtility.EncryptKey());
			return EncryptUtility.Decrypt(src, key, 256, 128, CipherMode.CBC, PaddingMode.PKCS7);
		}
		public static string Decrypt(string text) {
			byte[] src = Convert.FromBase64String(text);
			byte[] data = EncryptUtility.Decrypt(src);
			return Encoding.UTF8.GetString(data);
		}
		/// <summary>
		/// Here the caller supplies both the key and the IV; the output still begins with the IV.
		/// </summary>
		public static string Encrypt(string text, string key, byte[] iv, int keySize = 256, int blockSize = 128, CipherMode cipherMode = CipherMode.CBC, PaddingMode paddingMode = PaddingMode.PKCS7) {
			byte[] src = Encoding.UTF8.GetBytes(text);
			byte[] _key = Encoding.UTF8.GetBytes(key);
			byte[] result = EncryptUtility.Encrypt(src, _key, iv, keySize, blockSize, cipherMode, paddingMode);
			return Convert.ToBase64String(result);
		}
		public static string Decrypt(string text, string key, int KeySize = 256, int blockSize = 128, CipherMode ciphermode = CipherMode.CBC, PaddingMode paddingmode = PaddingMode.PKCS7) {
			byte[] src = Convert.FromBase64String(text);
			byte[] _key = Encoding.UTF8.GetBytes(key);
			byte[] result = EncryptUtility.Decrypt(src, _key, KeySize, blockSize, ciphermode, paddingmode);
			return Encoding.UTF8.GetString(result);
		}
		public static byte[] Encrypt(byte[] src, byte[] key, byte[] iv, int keySize = 256, int blockSize = 128, CipherMode cipherMode = CipherMode.CBC, PaddingMode paddingMode = PaddingMode.PKCS7) {
			// When iv is null, aes.IV keeps the algorithm object's own value, and that value is
			// the one prepended.
			using (var aes = new RijndaelManaged()) {
				aes.KeySize = keySize;
				// Decryptと同じく、32バイトに0埋めしたキーを使う。
				var keyBuffer = new Byte[32];
				Array.Copy(key, keyBuffer, Math.Min(key.Length, keyBuffer.Length));
				aes.Key = keyBuffer;
				aes.BlockSize = blockSize;
				if (iv != null) {
					aes.IV = iv;
				}
				aes.Mode = cipherMode;
				aes.Padding = paddingMode;
				using (ICryptoTransform encryptor = aes.CreateEncryptor()) {
					byte[] encrypted = encryptor.TransformFinalBlock(src, 0, src.Length);
					// Puts the IV bytes first and the ciphertext after them; Decrypt splits the
					// data at offset 16.
					var list = new List<byte>(aes.IV);
					list.AddRange(encrypted);
					return list.ToArray();
				}
			}
		}
		public static byte[] Decrypt(byte[] src, byte[] key, int KeySize = 256, int blockSize = 128, CipherMode ciphermode = CipherMode.CBC, PaddingMode paddingmode = PaddingMode.PKCS7) {
			using (var aes = new RijndaelManaged()) {
				aes.BlockSize = blockSize;
				aes.KeySize = KeySize;
				aes.Mode = ciphermode;
				aes.Padding = paddingmode;

				// 32バイトの0で埋めたバッファを作成し、キー(パスワード)をコピー.
				// このコピー先のバッファをKeyにする。
				// ※32バイトに満たない場合は0埋めされる。32バイト以上だと追い出される。
				var keyBuffer = new Byte[32];
				for (int i = 0; i < keyBuffer.Length; i++) {
					if (i < key.Length) {
						keyBuffer[i] = key[i];
					}
					else {
						keyBuffer[i] = 0;
					}
				}

				aes.Key = keyBuffer;

				// 暗号化した文字列の先頭から16バイト分をIVにコピーする
				var ivBuffer = new Byte[16];
				// Always takes a 16-byte IV, which matches a 128-bit block. A src shorter than 16
				// bytes makes Array.Copy throw.
				Array.Copy(src, 0, ivBuffer, 0, 16);
				if (ivBuffer != null) {
					aes.IV = ivBuffer;
				}
				using (ICryptoTransform decrypto = aes.CreateDecryptor()) {
					// Everything after the IV is ciphertext, and TransformFinalBlock strips
					// padding according to paddingmode.
					var buffer = decrypto.TransformFinalBlock(src, 16, src.Length - 16);
					return buffer;
				}
			}
		}
		/// <summary>
		/// Reads each character's four random bytes as an unsigned integer and takes it modulo 62.
		/// A count of 0 gives an empty string.
		/// </summary>
		public static string GeneratePassword(int count) {
			var str = new System.Text.StringBuilder(count);
			using (var rng = new RNGCryptoServiceProvider()) {
				byte[] randomBytes = new byte[4];
				for (int i = count - 1; i >= 0; i--) {
					rng.GetBytes(randomBytes);
					int index = (int)(BitConverter.ToUInt32(randomBytes, 0) % (uint)EncryptUtility.PasswordCharsLength);
					str.Append(EncryptUtility.PasswordChars[index]);
				}
			}
			return str.ToString();
		}
	}
}
