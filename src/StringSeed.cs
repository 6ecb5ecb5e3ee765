/*
 * Stand-in that decodes nothing: the program's strings are hidden and stay hidden, so StringTable
 * gets no seed from here.
 */
using System;


internal static class StringSeed {
	
	public static long Get() {
		throw new NotSupportedException();
	}
}
