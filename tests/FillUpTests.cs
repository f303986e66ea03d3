/*
 * Drives the fill-up entry of the real program through Harness.Run by clicking its menus and
 * keypad buttons and by sending mouse events to the date box. The program's computed fields are
 * read during the run, and the vehicle log is read back after the program ends.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;
using Xunit;

namespace Tests
{
	public class FillUpTests
	{
		static void Press(b4p program, string key, int times)
		{
			for (int i = 0; i < times; i++)
				Harness.Click(program, key);
		}

		// What a user does with the mouse, sent to the control's own handler.
		static void Send(Control control, string handler, EventArgs e)
		{
			// OnClick and OnMouseDown are protected overrides, so they are looked up among the
			// non-public instance methods and invoked with the event's arguments.
			control.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
		}

		[Fact]
		public void RecordingAFillUpThroughTheKeypadAppendsItToTheLog()
		{
			Harness.OneVehicle("12/01/2026;Shell;100;5;40;1450;36.3;0;0");
			string[] results = null;
			string average = null, odometer = null;
			bool form2Shown = false;
			Harness.Run(program =>
			{
				Harness.Click(program, "__main_menu1");
				// The date box drops its month grid; the first column of its second week is picked.
				CEnhancedDateTime date = Harness.Get<CEnhancedDateTime>(program, "__main_calendar1");
				Send(date, "OnClick", EventArgs.Empty);
				CDayPicker grid = date.m_dayPicker;
				// OnClick has just set the grid to 154 by 144, so x is 11 and y is 63; OnMouseDown
				// then takes column 11 * 7 / 154 = 0 and row 63 * 8 / 144 = 3, the first cell of
				// the second week.
				Send(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, grid.Width / 14, grid.Height * 7 / 16, 0));
				Harness.Get<CEnhancedCombo>(program, "__main_combobox2").SelectedIndex = 1;
				Harness.Click(program, "__main_button46");
				Press(program, "__main_button5", 2);
				Press(program, "__main_button18", 1);
				Harness.Click(program, "__main_button50");
				Press(program, "__main_button18", 3);
				Press(program, "__main_button30", 2);
				Press(program, "__main_button41", 4);
				Harness.Click(program, "__main_menu10");
				results = new[] { "__main_button45", "__main_button46", "__main_button47", "__main_button48", "__main_label17", "__main_label18", "__main_label19" }
					.Select(name => Harness.Text(program, name)).ToArray();
				Harness.Click(program, "__main_menu6");
				// A closed form other than the main one is only hidden, so Visible false shows
				// that menu6 closed the entry form.
				form2Shown = Harness.Get<Form>(program, "__main_form2").Visible;
				odometer = (string)Harness.Get<CEnhancedTable>(program, "__main_table1").GetCell("Tachometr", 1, true);
				average = Harness.Text(program, "__main_label2");
			});
			DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			// The same day as FirstShown with firstDay 1, plus a week: if the 1st is a Wednesday,
			// (3 + 6) % 7 is 2 and 7 - 2 gives the 6th, the Monday in the first column of the
			// second week.
			DateTime secondMonday = first.AddDays(7 - ((int)first.DayOfWeek + 6) % 7);
			// 36 / 10 per litre, 10 / (27 - 5) * 100 l/100 km, over 27 - 5 km.
			Assert.Equal(new[] { "10", "27", "10", "36", "3.6", "45.5", "22" }, results);
			// The new record is appended after the existing one, its date written month first and
			// its second field the text of the combo's item at index 1.
			Assert.Equal(new[] { "12/01/2026;Shell;100;5;40;1450;36.3;0;0", secondMonday.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + ";OMV;10;27;10;36;3.6;45.5;22" }, Harness.Lines("Octavia.csv"));
			Assert.False(form2Shown);
			Assert.Equal("27", odometer);
			Assert.Equal("45.5", average);
		}

		[Fact]
		public void TheFirstFillUpOfAnEmptyLogHasNoResults()
		{
			Harness.OneVehicle();
			string[] results = null;
			Harness.Run(program =>
			{
				Harness.Click(program, "__main_menu1");
				Harness.Click(program, "__main_button45");
				Press(program, "__main_button18", 1);
				Press(program, "__main_button30", 1);
				Press(program, "__main_button41", 1);
				Harness.Click(program, "__main_menu10");
				results = new[] { "__main_label17", "__main_label18", "__main_label19" }.Select(name => Harness.Text(program, name)).ToArray();
				Harness.Click(program, "__main_menu6");
			});
			Assert.Equal(new[] { "0", "0", "0" }, results);
			// Only the tail is compared, so the leading fields such as the date may take any
			// value; Single also requires that the log now holds exactly one line.
			Assert.EndsWith(";0;9;5;9;0;0;0", Harness.Lines("Octavia.csv").Single());
		}

		[Fact]
		public void StornoLeavesTheEntryAndTheLogAsTheyWere()
		{
			Harness.OneVehicle("12/01/2026;Shell;100;5;40;1450;36.3;0;0");
			string odometer = null;
			// Both start true so that each assertion fails unless the script reached the read.
			bool form4Shown = true, form2Shown = true;
			Harness.Run(program =>
			{
				Harness.Click(program, "__main_menu1");
				Harness.Click(program, "__main_button45");
				Press(program, "__main_button18", 2);
				Harness.Click(program, "__main_menu11");
				form4Shown = Harness.Get<Form>(program, "__main_form4").Visible;
				odometer = Harness.Text(program, "__main_button46");
				Harness.Click(program, "__main_menu7");
				form2Shown = Harness.Get<Form>(program, "__main_form2").Visible;
			});
			Assert.False(form4Shown);
			Assert.Equal("0", odometer);
			Assert.False(form2Shown);
			Assert.Equal(new[] { "12/01/2026;Shell;100;5;40;1450;36.3;0;0" }, Harness.Lines("Octavia.csv"));
		}
	}
}
