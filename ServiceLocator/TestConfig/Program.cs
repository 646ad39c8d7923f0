using System;
using System.Windows.Forms;

namespace ServiceLocator
{
	// Starts the locator's test app.
	public class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new TestConfig());
		}
	}
}
