// Stand-in for the runtime layer that the generated class calls: the streams, the control
// table and the helpers of namespace Dbasic. It is a small working replacement written from
// the callers in src/, with only the members that they use.
using System;
using System.Drawing;
using System.IO;
using System.Text;

namespace Dbasic
{
	// What htStreams holds: every stream the program opens is closed through this.
	public interface IStream
	{
		void Close();
	}

	public class CStreamReader : StreamReader, IStream
	{
		public CStreamReader(string path, Encoding encoding) : base(path, encoding)
		{
		}
	}

	// A new file written in UTF-8 starts with the 3-byte mark, which is why the program takes a
	// file under 5 bytes as empty.
	public class CStreamWriter : StreamWriter, IStream
	{
		public CStreamWriter(string path, bool append, Encoding encoding) : base(path, append, encoding)
		{
		}
	}

	// The table of every control by its name.
	public class CHtControls : System.Collections.Hashtable
	{
	}

	// Only the type of a field that nothing uses.
	public class CCompareNumbers
	{
	}

	public interface IEnhancedControl
	{
		void AddRunTimeEvent(string eventName, string subName);
	}

	public class Other
	{
		private b4p program;

		public Other(b4p program)
		{
			this.program = program;
		}

		// "Vypocet_Spot" in "main" gives "_main_Vypocet_Spot"; the callers put "_" before it and
		// lower it to make the key of htSubs.
		public static string FixRuntimeControlName(string name, string module)
		{
			return "_" + module + "_" + name;
		}

		// The bitmap of the executable's embedded resource of that name.
		public Bitmap GetBitmapFromResource(string name)
		{
			return new Bitmap(program.GetType().Assembly.GetManifestResourceStream(name));
		}

		// The ticks of the date that text gives in exactly that format.
		public long DateTimeParse(string text, string format)
		{
			return DateTime.ParseExact(text, format, b4p.cul).Ticks;
		}
	}
}
