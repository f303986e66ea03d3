using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Dbasic;
using Xunit;

// The tests share the data files beside b4p.exe, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	static class Harness
	{
		// The program's folder, where it reads its data files (not the runner's shadow copy).
		public static readonly string Dir = Path.GetDirectoryName(new Uri(typeof(b4p).Assembly.CodeBase).LocalPath);

		public static void Write(string file, params string[] lines)
		{
			File.WriteAllText(Path.Combine(Dir, file), lines.Length == 0 ? "" : string.Join("\n", lines) + "\n");
		}

		// A fleet of one vehicle, selected, with that log.
		public static void OneVehicle(params string[] log)
		{
			Write("Auto.csv", "Octavia.csv");
			Write("Set.ini", "Octavia.csv");
			Write("Octavia.csv", log);
		}

		public static string[] Lines(string file)
		{
			return File.ReadAllLines(Path.Combine(Dir, file));
		}

		// Starts the real program on its own STA thread, runs script from the first
		// Application.Idle and ends the program through Menu > Konec, unless it has quit
		// already. What the script saw is
		// asserted by the caller once the thread has ended; a dialog left open fails the run.
		public static b4p Run(Action<b4p> script)
		{
			b4p program = null;
			Exception failure = null;
			Thread thread = new Thread(() =>
			{
				EventHandler idle = null;
				idle = delegate
				{
					Application.Idle -= idle;
					program = (b4p)Thread.GetData(Thread.GetNamedDataSlot("b4p"));
					try
					{
						script(program);
					}
					catch (Exception e)
					{
						failure = e;
					}
					if (!program.quitFlag)
						Click(program, "__main_menu5");
				};
				Application.Idle += idle;
				new b4p(new string[0]);
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.IsBackground = true;
			thread.Start();
			Assert.True(thread.Join(TimeSpan.FromSeconds(30)), "the program did not end: is a dialog open?");
			if (failure != null)
				throw new Exception("the script failed", failure);
			return program;
		}

		// Clicks a button or a menu as a user would: a disabled one does nothing.
		public static void Click(b4p program, string name)
		{
			object control = program.htControls[name];
			if (control is MenuItem)
			{
				if (((MenuItem)control).Enabled)
					((MenuItem)control).PerformClick();
			}
			else
				((Button)control).PerformClick();
		}

		public static T Get<T>(b4p program, string name)
		{
			return (T)program.htControls[name];
		}

		public static string Text(b4p program, string name)
		{
			return Get<Control>(program, name).Text;
		}
	}
}
