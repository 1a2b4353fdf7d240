// Stand-in for osk.exe, the separate registration program that the Register button starts.
// It stands for the licence side, so it always refuses: it makes no key and exits.
using System;

namespace Osk
{
	static class Program
	{
		static int Main(string[] args)
		{
			Console.Error.WriteLine("Registration was refused: this stand-in registers nothing.");
			return 1;
		}
	}
}
