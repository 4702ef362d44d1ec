/*
 * Stand-in of the Facebook SDK: no sign-in and no network, each call prints one line.
 */
using System;

public static class FB {
	public static void ActivateApp () {
		Console.WriteLine("FB ActivateApp");
	}
}
