// Stand-in for the Supersonic tracking SDK: each call prints a line.
using System;

public class Supersonic {
	public static void init() { Console.WriteLine("Supersonic init"); }
	public static void reportAppStarted() { Console.WriteLine("Supersonic reportAppStarted"); }
	public static void onPause() { Console.WriteLine("Supersonic onPause"); }
	public static void onResume() { Console.WriteLine("Supersonic onResume"); }
}
