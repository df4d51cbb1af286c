/*
 * Turns encrypted byte arrays back into strings with RSA: each 128-byte block is read as a big
 * integer, raised to the exponent modulo n, and stripped of leading zero bytes before UTF-8
 * decoding. The static constructor sets up the exponent and modulus before DecryptLiteral first
 * runs.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Mono.Math;

namespace StringDecryption
{
[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
public class StringDecryptor
{
	private static byte[] publicKey;
	private static int blockLengthField;
	private static int exponentField;
	private static BigInteger nField;

	private static string Translate(byte[] bytes)
	{
		int start = 0;
		for (; start < bytes.Length; start++)
		{
			if (bytes[start] != 0)
			{
				break;
			}
		}
		if (start != bytes.Length)
		{
			byte[] text = new byte[bytes.Length - start];
			Buffer.BlockCopy(bytes, start, text, 0, bytes.Length - start);
			return Encoding.UTF8.GetString(text);
		}
		return string.Empty;
	}

	public static string DecryptLiteral(byte[] encrypted, bool trimEnds)
	{
		if (encrypted.Length == blockLengthField)
		{
			BigInteger block = new BigInteger(encrypted);
			byte[] plain = block.ModPow((BigInteger)exponentField, nField).GetBytes();
			string result = Translate(plain);
			if (trimEnds)
			{
				// Drops the first and last characters, so a 5-character result keeps its middle 3.
				return result.Substring(1, result.Length - 2);
			}
			return result;
		}
		StringBuilder builder = new StringBuilder();
		// Trailing bytes short of a full block are ignored; each block is decoded on its own and
		// appended.
		for (int index = 0; index < encrypted.Length / blockLengthField; index++)
		{
			byte[] chunk = new byte[blockLengthField];
			Buffer.BlockCopy(encrypted, index * blockLengthField, chunk, 0, blockLengthField);
			BigInteger chunkValue = new BigInteger(chunk);
			byte[] chunkPlain = chunkValue.ModPow((BigInteger)exponentField, nField).GetBytes();
			builder.Append(Translate(chunkPlain));
		}
		if (trimEnds)
		{
			string joined = builder.ToString();
			return joined.Substring(1, joined.Length - 2);
		}
		return builder.ToString();
	}

	static StringDecryptor() {
	    // Placeholder RSA public key blob: 20-byte header followed by the 128-byte modulus.
	    publicKey = new byte[148];

		blockLengthField = 128;
        // The exponent is read little-endian from blob bytes 16 to 18, so bytes 1, 0, 1 would give
        // 65537.
        exponentField = publicKey[16] | publicKey[17] << 8 | publicKey[18] << 16;

		byte[] mod = new byte[blockLengthField];
		Buffer.BlockCopy(publicKey, 20, mod, 0, blockLengthField);
		// The blob stores the modulus little-endian, so it is reversed into the big-endian order
		// this BigInteger constructor reads.
		Array.Reverse(mod);
		nField = new BigInteger(mod);
	}
}
}
