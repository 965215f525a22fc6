/*
 * Turns an encoded string back into text by XOR-ing each character with a key.
 */
using System;
using System.Reflection;
using System.Text;


internal class StringCipher {
	public static String Decode(String encoded, Int32 key) {
		// Callers outside this assembly get null.
		if (Assembly.GetExecutingAssembly().FullName != Assembly.GetCallingAssembly().FullName) {
			return null;
		}
		var decoded = new StringBuilder();
		for (var i = 0; i < encoded.Length; i++) {
			decoded.Append((Char)(encoded[i] ^ key));
		}
		return decoded.ToString();
	}
}
