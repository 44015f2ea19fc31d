/*
 * Encrypts a string with TripleDES in CBC mode under a fixed key and IV, and returns the
 * ciphertext as uppercase hexadecimal with no separators. Encode forwards to SimpleTripleDes,
 * which passes its output to ByteArrayToString.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;

namespace ReBot_helper
{
	public class MyCrypt
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string Encode(string text)
		{
			return SimpleTripleDes(text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string SimpleTripleDes(string Data)
		{
			byte[] Key = Encoding.ASCII.GetBytes("textrebot");
			byte[] IV = Encoding.ASCII.GetBytes("85&);5");
			// TripleDES takes a 16-byte key, the text's MD5 hash, and an 8-byte IV, padded with zeros.
			Key = MD5.Create().ComputeHash(Key);
			Array.Resize(ref IV, 8);
			// Characters outside ASCII become '?' before encryption, so different inputs can give
			// the same output.
			byte[] bytes = Encoding.ASCII.GetBytes(Data);
			TripleDES tripleDES = TripleDES.Create();
			tripleDES.IV = IV;
			tripleDES.Key = Key;
			tripleDES.Mode = CipherMode.CBC;
			// Zero padding fills only a partial last block up to 8 bytes, so input that is already
			// a multiple of 8 bytes gets no extra block.
			tripleDES.Padding = PaddingMode.Zeros;
			return ByteArrayToString(tripleDES.CreateEncryptor().TransformFinalBlock(bytes, 0, bytes.Length));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ByteArrayToString(byte[] ba)
		{
			// BitConverter yields text such as "0A-FF", and removing the dashes leaves "0AFF".
			return BitConverter.ToString(ba).Replace("-", "");
		}
	}
}
