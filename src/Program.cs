/*
 * Starts the application by running the translator main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace GoogleTranslator
{
	internal static class Program
	{
		[MTAThread]
		private static void Main()
		{
            Application.Run(new GoogleTranslator());
		}
	}
}
