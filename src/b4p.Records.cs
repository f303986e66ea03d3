/*
 * Handles the click actions of a fuel-log screen; every action catches its own exceptions, reports
 * them through ShowError with its name, and returns "". Buttons 40–44 add their caption value to a
 * running total kept in button56's caption. The menu actions copy entry values into shared
 * var__main_* fields and run named subs from htSubs, load a selected table1 row into the editors,
 * delete a row, or export table1 to print.htm. Button57 registers a vehicle file in Auto.csv. The
 * current data file's name is read from the first line of Set.ini, and each stream is added to
 * htStreams under a fixed key, then closed and removed before its key is used again.
 */
using System;
using System.IO;

namespace Dbasic
{
public partial class b4p
{
	/// <summary>
	/// Converts caption or field text to a number using the culture in cul, treating "" as 0. Any
	/// other text that is not a number makes double.Parse throw, which the calling action's catch
	/// reports.
	/// </summary>
	private static double Val(string value)
	{
		return value == "" ? 0d : double.Parse(value, cul);
	}

	//Start of Action - main_button40_click
	private string __main_button40_click()
	{
		try
		{
			// Empty captions count as 0 through Val, so with button56 "" and button40 "5" the
			// total becomes "5". A further click with "10" on the total gives "15".
			var__main_text1 = __main_button56.Text;
			var__main_text2 = __main_button40.Text;
			__main_button56.Text = (Val(var__main_text1) + Val(var__main_text2)).ToString(cul);
			return "";
		}
		catch(Exception ex)
		{
			ShowError(ex, "_main_button40_click");
			return "";
		}
	}
	//End of Action - main_button40_click
	//Start of Action - main_button41_click
	private string __main_button41_click()
	{
		try
		{
			var__main_text1 = __main_button56.Text;
			var__main_text2 = __main_button41.Text;
			__main_button56.Text = (Val(var__main_text1) + Val(var__main_text2)).ToString(cul);
			return "";
		}
		catch(Exception ex)
		{
			ShowError(ex, "_main_button41_click");
			return "";
		}
	}
	//End of Action - main_button41_click
	//Start of Action - main_button42_click
	private string __main_button42_click()
	{
		try
		{
			var__main_text1 = __main_button56.Text;
			var__main_text2 = __main_button42.Text;
			__main_button56.Text = (Val(var__main_text1) + Val(var__main_text2)).ToString(cul);
			return "";
		}
		catch(Exception ex)
		{
			ShowError(ex, "_main_button42_click");
			return "";
		}
	}
	//End of Action - main_button42_click
	//Start of Action - main_button43_click
	private string __main_button43_click()
	{
		try
		{
			var__main_text1 = __main_button56.Text;
			var__main_text2 = __main_button43.Text;
			__main_button56.Text = (Val(var__main_text1) + Val(var__main_text2)).ToString(cul);
			return "";
		}
		catch(Exception ex)
		{
			ShowError(ex, "_main_button43_click");
			return "";
		}
	}
	//End of Action - main_button43_click
	//Start of Action - main_button44_click
	private string __main_button44_click()
	{
		try
		{
			var__main_text1 = __main_button56.Text;
			var__main_text2 = __main_button44.Text;
			__main_button56.Text = (Val(var__main_text1) + Val(var__main_text2)).ToString(cul);
			return "";
		}
		catch(Exception ex)
		{
			ShowError(ex, "_main_button44_click");
			return "";
		}
	}
	//End of Action - main_button44_click
	//Start of Action - main_menu11_click
	private string __main_menu11_click()
	{
		try
		{
			__main_form4.close();
			return "";
		}
		catch(Exception ex)
		{
			ShowError(ex, "_main_menu11_click");
			return "";
		}
	}
	//End of Action - main_menu11_click
	//Start of Action - main_menu10_click
	private string __main_menu10_click()
	{
		try
		{
			// The values in buttons 53–56 are copied into buttons 45–48 first, so the shared
			// fields below read the copied values.
			__main_button45.Text = __main_button53.Text;
			__main_button46.Text = __main_button54.Text;
			__main_button47.Text = __main_button55.Text;
			__main_button48.Text = __main_button56.Text;
			// Stored with dateFormat, the same format menu14 uses to parse Datum back into the
			// calendar.
			var__main_datum = __main_calendar1.Value.ToString(dateFormat, cul);
			var__main_stanice = __main_combobox2.Text;
			var__main_ccs = __main_button45.Text;
			var__main_tachometr = __main_button46.Text;
			var__main_palivo = __main_button47.Text;
			var__main_platba = __main_button48.Text;
			// The last row index of table1's view, for example "2" with three rows or "-1" when
			// the table is empty.
			var__main_y = (__main_table1.dataTable.DefaultView.Count - 1).ToString(cul);
			((del0)htSubs["_" + Other.FixRuntimeControlName("Click_Click", "main").ToLower(cul)])();
			__main_form4.close();
			return "";
		}
		catch(Exception ex)
		{
			ShowError(ex, "_main_menu10_click");
			return "";
		}
	}
	//End of Action - main_menu10_click
	//Start of Action - main_menu12_click
	private string __main_menu12_click()
	{
		try
		{
			__main_form5.close();
			return "";
		}
		catch(Exception ex)
		{
			ShowError(ex, "_main_menu12_click");
			return "";
		}
	}
	//End of Action - main_menu12_click
	//Start of Action - main_menu4_click
	private string __main_menu4_click()
	{
		try
		{
			__main_form5.show();
			return "";
		}
		catch(Exception ex)
		{
			ShowError(ex, "_main_menu4_click");
			return "";
		}
	}
	//End of Action - main_menu4_click
	//Start of Action - main_menu14_click
	private string __main_menu14_click()
	{
		try
		{
			__main_form2.show();
			__main_calendar1.m_dayPicker.dow = "PUSCPSN";
			__main_calendar1.m_dayPicker.firstDay = 1;
			// The current cell's row number is kept as text and converted back with Val for each
			// GetCell. It is used as the row index in every lookup below.
			var__main_vyber = __main_table1.CurrentCell.RowNumber.ToString(cul);
			var__main_datum = (string)__main_table1.GetCell("Datum", (int)Val(var__main_vyber), true);
			var__main_stanice = (string)__main_table1.GetCell("Stanice", (int)Val(var__main_vyber), true);
			var__main_ccs = (string)__main_table1.GetCell("CCS", (int)Val(var__main_vyber), true);
			var__main_tachometr = (string)__main_table1.GetCell("Tachometr", (int)Val(var__main_vyber), true);
			var__main_palivo = (string)__main_table1.GetCell("Objem", (int)Val(var__main_vyber), true);
			var__main_platba = (string)__main_table1.GetCell("Platba", (int)Val(var__main_vyber), true);
			var__main_cena = (string)__main_table1.GetCell("Cena", (int)Val(var__main_vyber), true);
			var__main_spotreba = (string)__main_table1.GetCell("Spotřeba", (int)Val(var__main_vyber), true);
			var__main_dojezd = (string)__main_table1.GetCell("Dojezd", (int)Val(var__main_vyber), true);
			__main_combobox2.Text = var__main_stanice;
			__main_button45.Text = var__main_ccs;
			__main_button46.Text = var__main_tachometr;
			__main_button47.Text = var__main_palivo;
			__main_button48.Text = var__main_platba;
			__main_label17.Text = var__main_cena;
			__main_label18.Text = var__main_spotreba;
			__main_label19.Text = var__main_dojezd;
			// The stored text is parsed with dateFormat, and the result is passed to the
			// single-argument DateTime constructor, which takes ticks.
			__main_calendar1.Value = new DateTime(Other.DateTimeParse(var__main_datum, dateFormat));
			return "";
		}
		catch(Exception ex)
		{
			ShowError(ex, "_main_menu14_click");
			return "";
		}
	}
	//End of Action - main_menu14_click
	//Start of Action - main_button57_click
	private string __main_button57_click()
	{
		try
		{
			var__main_auto = __main_textbox5.Text;
			// The vehicle name typed in textbox5 becomes the file name, so "A" gives "A.csv" in
			// b4pdir.
			var__main_nazev = var__main_auto + ".csv";
			if (File.Exists(Path.Combine(b4pdir,var__main_nazev)))
			{
				// An existing file is left untouched; otherwise opening a writer with append false
				// creates an empty file.
				var__main_nic = "0";
			}
			else
			{
				htStreams.Add("_main_c2", new CStreamWriter(Path.Combine(b4pdir,var__main_nazev), false, System.Text.Encoding.UTF8));
			}
			// The check covers both branches, since _main_c2 is only added when the file was
			// created.
			if (htStreams.Contains("_main_c2"))
			{
				((IStream)htStreams["_main_c2"]).Close();
				htStreams.Remove("_main_c2");
				GC.Collect();
			}
			// Opened with append true, so each click adds the file name as a new line of Auto.csv.
			htStreams.Add("_main_c3", new CStreamWriter(Path.Combine(b4pdir,"Auto.csv"), true, System.Text.Encoding.UTF8));
			((StreamWriter)htStreams["_main_c3"]).WriteLine(var__main_nazev);
			if (htStreams.Contains("_main_c3"))
			{
				((IStream)htStreams["_main_c3"]).Close();
				htStreams.Remove("_main_c3");
				GC.Collect();
			}
			__main_form3.close();
			__main_table2.dataTable.Clear();
			__main_table2.dataTable.AcceptChanges();
			// Files shorter than 5 bytes are treated as empty and not loaded, leaving table2
			// cleared.
			if (new FileInfo(Path.Combine(b4pdir,"Auto.csv")).Length<5)
			{
				var__main_nic = "0";
			}
			else
			{
				__main_table2.LoadCSV("Auto.csv", ';', false, false);
			}
			__main_combobox1.Items.Clear();
			var__main_r = (__main_table2.dataTable.DefaultView.Count - 1).ToString(cul);
			var__main_i = "0";
			// With an empty table2, var__main_r is "-1" and the loop does not run, leaving
			// combobox1 empty. The counter stays a string and goes through Val on each pass.
			while (Val(var__main_i)<=Val(var__main_r))
			{
				var__main_seznam = (string)__main_table2.GetCell("Flotila", (int)Val(var__main_i), true);
				__main_combobox1.Items.Add(var__main_seznam);
				var__main_i = (Val(var__main_i) + 1).ToString(cul);
			}
			__main_textbox5.Text = "";
			return "";
		}
		catch(Exception ex)
		{
			ShowError(ex, "_main_button57_click");
			return "";
		}
	}
	//End of Action - main_button57_click
	//Start of Action - main_menu16_click
	private string __main_menu16_click()
	{
		// These locals hide the shared fields of the same names, so the export loop does not
		// change the values menu10 and menu14 work with.
		string var__main_datum = "";
		string var__main_stanice = "";
		string var__main_ccs = "";
		string var__main_tachometr = "";
		string var__main_palivo = "";
		string var__main_platba = "";
		string var__main_cena = "";
		string var__main_spotreba = "";
		string var__main_dojezd = "";
		try
		{
			htStreams.Add("_main_c5", new CStreamReader(Path.Combine(b4pdir,"Set.ini"), System.Text.Encoding.UTF8));
			string line = ((StreamReader)htStreams["_main_c5"]).ReadLine();
			// An empty Set.ini yields "@eof@", which is then used as the data file name.
			var__main_m = line == null ? "@eof@" : line;
			if (htStreams.Contains("_main_c5"))
			{
				((IStream)htStreams["_main_c5"]).Close();
				htStreams.Remove("_main_c5");
				GC.Collect();
			}
			__main_combobox1.Text = var__main_m;
			__main_table1.dataTable.Clear();
			__main_table1.dataTable.AcceptChanges();
			// FileInfo.Length throws if the named file does not exist, which sends control to the
			// catch. Files under 5 bytes leave table1 empty.
			if (new FileInfo(Path.Combine(b4pdir,(var__main_m))).Length<5)
			{
				var__main_nic = "0";
			}
			else
			{
				__main_table1.LoadCSV(var__main_m, ';', false, false);
			}
			// The writer is opened with append false, so each export replaces the previous
			// print.htm.
			htStreams.Add("_main_c2", new CStreamWriter(Path.Combine(b4pdir,"print.htm"), false, System.Text.Encoding.UTF8));
			((StreamWriter)htStreams["_main_c2"]).WriteLine("<table>");
			((StreamWriter)htStreams["_main_c2"]).WriteLine("<tr>");
			((StreamWriter)htStreams["_main_c2"]).WriteLine("<td><b>Datum</b>&nbsp; &nbsp;</td> <td><b>Stanice</b>&nbsp; &nbsp;</td> <td><b>CCS</b>&nbsp; &nbsp;</td> <td><b>Tachometr</b>&nbsp; &nbsp;</td> <td><b>Objem</b>&nbsp; &nbsp;</td> <td><b>Platba</b>&nbsp; &nbsp;</td> <td><b>Cena</b>&nbsp; &nbsp;</td> <td><b>Spotřeba</b>&nbsp; &nbsp;</td> <td><b>Dojezd</b></td>");
			((StreamWriter)htStreams["_main_c2"]).WriteLine("</tr>");
			var__main_i = "0";
			// The loop runs to var__main_r, the last index of the rows just loaded.
			var__main_r = (__main_table1.dataTable.DefaultView.Count - 1).ToString(cul);
			while (Val(var__main_i)<=Val(var__main_r))
			{
				var__main_datum = (string)__main_table1.GetCell("Datum", (int)Val(var__main_i), true);
				var__main_stanice = (string)__main_table1.GetCell("Stanice", (int)Val(var__main_i), true);
				var__main_ccs = (string)__main_table1.GetCell("CCS", (int)Val(var__main_i), true);
				var__main_tachometr = (string)__main_table1.GetCell("Tachometr", (int)Val(var__main_i), true);
				var__main_palivo = (string)__main_table1.GetCell("Objem", (int)Val(var__main_i), true);
				var__main_platba = (string)__main_table1.GetCell("Platba", (int)Val(var__main_i), true);
				var__main_cena = (string)__main_table1.GetCell("Cena", (int)Val(var__main_i), true);
				var__main_spotreba = (string)__main_table1.GetCell("Spotřeba", (int)Val(var__main_i), true);
				var__main_dojezd = (string)__main_table1.GetCell("Dojezd", (int)Val(var__main_i), true);
				((StreamWriter)htStreams["_main_c2"]).WriteLine("<tr>");
				((StreamWriter)htStreams["_main_c2"]).WriteLine("<td>" + var__main_datum + "&nbsp; &nbsp;</td> <td>" + var__main_stanice + "&nbsp; &nbsp;</td> <td>" + var__main_ccs + "&nbsp; &nbsp;</td> <td>" + var__main_tachometr + "&nbsp; &nbsp;</td> <td>" + var__main_palivo + "&nbsp; &nbsp;</td> <td>" + var__main_platba + "&nbsp; &nbsp;</td> <td>" + var__main_cena + "&nbsp; &nbsp;</td> <td>" + var__main_spotreba + "&nbsp; &nbsp;</td> <td>" + var__main_dojezd + "&nbsp; &nbsp;</td>");
				((StreamWriter)htStreams["_main_c2"]).WriteLine("</tr>");
				var__main_i = (Val(var__main_i) + 1).ToString(cul);
			}
			// In the total row below, label2's text is placed in the eighth cell, under the
			// Spotřeba header. The seven cells before it hold the label and blanks.
			var__main_value1 = __main_label2.Text;
			((StreamWriter)htStreams["_main_c2"]).WriteLine("<tr>");
			((StreamWriter)htStreams["_main_c2"]).WriteLine("<td> <b>CELKEM:</b> </td> <td> </td> <td> </td> <td> </td> <td> </td> <td> </td> <td> </td> <td><b> " + var__main_value1 + "</b>&nbsp; &nbsp; </td> <td></td>");
			((StreamWriter)htStreams["_main_c2"]).WriteLine("</tr>");
			((StreamWriter)htStreams["_main_c2"]).WriteLine("</table>");
			if (htStreams.Contains("_main_c2"))
			{
				((IStream)htStreams["_main_c2"]).Close();
				htStreams.Remove("_main_c2");
				GC.Collect();
			}
			return "";
		}
		catch(Exception ex)
		{
			// A failed export closes its writer and frees its key, so that later saves can add it.
			if (htStreams.Contains("_main_c2"))
			{
				((IStream)htStreams["_main_c2"]).Close();
				htStreams.Remove("_main_c2");
			}
			ShowError(ex, "_main_menu16_click");
			return "";
		}
	}
	//End of Action - main_menu16_click
	//Start of Action - main_menu15_click
	private string __main_menu15_click()
	{
		try
		{
			var__main_vyber = __main_table1.CurrentCell.RowNumber.ToString(cul);
			// The row number is used as an index into DefaultView, so the deleted row is the one
			// at that position in the view. AcceptChanges then removes it from the table.
			__main_table1.dataTable.DefaultView[(int)Val(var__main_vyber)].Delete();
			__main_table1.dataTable.AcceptChanges();
			htStreams.Add("_main_c5", new CStreamReader(Path.Combine(b4pdir,"Set.ini"), System.Text.Encoding.UTF8));
			string line = ((StreamReader)htStreams["_main_c5"]).ReadLine();
			var__main_m = line == null ? "@eof@" : line;
			if (htStreams.Contains("_main_c5"))
			{
				((IStream)htStreams["_main_c5"]).Close();
				htStreams.Remove("_main_c5");
				GC.Collect();
			}
			// Saving comes before Clear, since clearing first would leave nothing but an empty
			// table to write back. The reload that follows makes table1 show exactly what was
			// saved.
			__main_table1.SaveCSV(var__main_m, ';', false);
			__main_combobox1.Text = var__main_m;
			__main_table1.dataTable.Clear();
			__main_table1.dataTable.AcceptChanges();
			if (new FileInfo(Path.Combine(b4pdir,var__main_m)).Length<5)
			{
				var__main_nic = "0";
			}
			else
			{
				__main_table1.LoadCSV(var__main_m, ';', false, false);
			}
			((del0)htSubs["_" + Other.FixRuntimeControlName("Vypocet_Spot", "main").ToLower(cul)])();
			// Average of var__main_value1 over var__main_r rows, formatted with "N1" to one
			// decimal. If var__main_r is "0" the division gives Infinity or NaN rather than
			// throwing.
			var__main_value2 = (Val(var__main_value1)/Val(var__main_r)).ToString("N1", cul);
			// label2 holds the average shown, and menu16 later prints it in the export's total
			// row.
			__main_label2.Text = var__main_value2;
			return "";
		}
		catch(Exception ex)
		{
			ShowError(ex, "_main_menu15_click");
			return "";
		}
	}
	//End of Action - main_menu15_click
}//End of Class
}
