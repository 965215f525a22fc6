/*
 * Turns an encoded string back into text by XOR-ing each character with a key.
 */
using System;
using System.Reflection;
using System.Text;


internal class StringCipher {
	public static String Decode(String e, Int32 n) {
		// Callers outside this assembly get null.
		if (Assembly.GetExecutingAssembly().FullName != Assembly.GetCallingAssembly().FullName) {
			return null;
		}
		var x = new StringBuilder();
		for (var @by = 0; @by < e.Length; @by++) {
			x.Append((Char)(e[@by] ^ n));
		}
		return x.ToString();
	}
}
