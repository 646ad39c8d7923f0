using System;
using System.Timers;

namespace AsyncBusinessLayer
{
	/// <summary>
	/// Raises a layer's StillWorkingOnRequest while one of its requests runs: every Interval
	/// milliseconds from the start of the request until it is disposed, on a timer thread.
	/// </summary>
	internal sealed class StillWorking : IDisposable
	{
		internal const double Interval = 1000;
		private readonly Timer timer = new Timer(Interval);

		internal StillWorking(object sender, EventHandler fire)
		{
			timer.Elapsed += delegate { fire(sender, EventArgs.Empty); };
			timer.Start();
		}

		public void Dispose()
		{
			timer.Dispose();
		}
	}
}
