/*
 * Stand-in that decodes nothing: the program's strings are hidden and stay hidden, so StringTable
 * gets no bytes back from here.
 */
using System;


internal static class ByteCipher {
	
	public static byte[] Decrypt(byte[] key, byte[] data) {
		throw new NotSupportedException();
	}
}
