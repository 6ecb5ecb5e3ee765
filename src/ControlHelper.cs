/*
 * Empty class with a public constructor and no state.
 */
using System.Runtime.CompilerServices;


public sealed class ControlHelper {
	
	public ControlHelper() {
		return;
	}
}
