/*
 * Event handlers for one screen. They share fields of the partial class b4p and use the culture
 * cul to parse and format numbers. The click handler reads a file name from the first line of
 * Set.ini and checks that file's size. It then either zeroes three result labels or computes three
 * figures from shared string fields and a table cell. Four row buttons open form4 and copy their
 * texts into buttons 53 to 56, four clear buttons empty one of those each, and keypad buttons add
 * their own caption to one of them. Every handler catches any exception, passes it with its own
 * name to ShowError, and returns an empty string.
 */
using System;
namespace Dbasic 
{ 
	public partial class b4p
	{
		// Sub:  - Click
		//- události
		private string __main_click_click()
		{
			// The text read from Set.ini, assigned before use.
			string _line = "";
			// The reader is stored in htStreams under "_main_c5" so it can be looked up by that
			// key and closed below; the same key is tested and removed once reading is done.
			try {
			htStreams.Add("_main_c5", new CStreamReader(System.IO.Path.Combine(b4pdir, "Set.ini"), System.Text.Encoding.UTF8));
			// Only the first line of Set.ini is used; ReadLine returns null when the file has no
			// lines, and the next line handles that case.
			_line = ((System.IO.StreamReader)htStreams["_main_c5"]).ReadLine();
			// A null line becomes "@eof@", so var__main_m is never null when it is joined to
			// b4pdir as a file name below.
			var__main_m = _line == null ? "@eof@" : _line;
			// Closing and removing the entry frees the key, so a later click can add "_main_c5"
			// again; the GC.Collect call sits inside the same block and runs only when the key was
			// present.
			if (htStreams.Contains("_main_c5"))
				{((IStream)htStreams["_main_c5"]).Close(); htStreams.Remove("_main_c5");
			System.GC.Collect();}
			
			// FileInfo.Length throws FileNotFoundException when the named file does not exist,
			// which sends control to the catch block and leaves the labels untouched. A file of 0
			// to 4 bytes takes the zero branch; 5 bytes or more goes on to the calculation.
			if (new System.IO.FileInfo(System.IO.Path.Combine(b4pdir, var__main_m)).Length < 5d) { 
			// Each result is written both to its shared field and to its label, so after this
			// branch the fields and the labels hold the same "0" text.
			var__main_spotreba = "0";
			__main_label18.Text = var__main_spotreba;
			var__main_cena = "0";
			__main_label17.Text = var__main_cena;
			var__main_dojezd = "0";
			__main_label19.Text = var__main_dojezd;
			}else {
			// The row index comes from var__main_y: an empty string gives row 0, otherwise it is
			// parsed with cul and cast to int, which truncates, so "3" reads row 3 and "2.7" reads
			// row 2. The cell text becomes var__main_posledni, the value subtracted from
			// var__main_tachometr below.
			var__main_posledni = (string)__main_table1.GetCell("Tachometr", (int)(var__main_y == "" ? 0d : double.Parse(var__main_y, cul)), true);
			// "N1" shows the results with one decimal and group separators in culture cul.
			// Consumption is litres per 100 km driven since the previous odometer reading: fuel /
			// (odometer - previous) * 100. For example, 40 litres over 52300 - 51800 = 500 km
			// gives 8.0. If the odometer equals the previous reading, double division gives
			// Infinity or NaN rather than throwing, and that text is shown as it is.
			var__main_spotreba = ((var__main_palivo == "" ? 0d : double.Parse(var__main_palivo, cul)) / ((var__main_tachometr == "" ? 0d : double.Parse(var__main_tachometr, cul)) - (var__main_posledni == "" ? 0d : double.Parse(var__main_posledni, cul))) * 100d).ToString("N1", cul);
			__main_label18.Text = var__main_spotreba;
			// var__main_platba is divided by var__main_palivo, both parsed with cul and empty
			// treated as 0, and shown with one decimal: 1200 over 40 gives "30.0". An empty or
			// zero var__main_palivo yields Infinity or NaN text instead of an exception.
			var__main_cena = ((var__main_platba == "" ? 0d : double.Parse(var__main_platba, cul)) / (var__main_palivo == "" ? 0d : double.Parse(var__main_palivo, cul))).ToString("N1", cul);
			__main_label17.Text = var__main_cena;
			// The distance uses ToString(cul) without "N1", so it keeps full precision and has no
			// group separators: 52300 minus 51800 shows as "500", and a negative difference is
			// shown as it is.
			var__main_dojezd = ((var__main_tachometr == "" ? 0d : double.Parse(var__main_tachometr, cul)) - (var__main_posledni == "" ? 0d : double.Parse(var__main_posledni, cul))).ToString(cul);
			__main_label19.Text = var__main_dojezd;
			}
			
			return "";
			}
			catch (Exception e) {
				// Any parse, file or table failure in the try block ends here; labels already set
				// before the failure keep their new values, so label18 can be updated while
				// label17 and label19 are not.
				ShowError(e, "_main_click_click");
				return "";
			}
		}		
		// Sub:  - Show
		//- vyvolání okna
		private string __main_form2_show()
		{
			try {
			// Showing the form resets the combo box, the four row buttons and the three result
			// labels to their starting texts; the shared fields var__main_spotreba, var__main_cena
			// and var__main_dojezd keep whatever they held.
			__main_combobox2.Text = "";
			__main_button45.Text = "0";
			__main_button46.Text = "0";
			__main_button47.Text = "0";
			__main_button48.Text = "0";
			__main_label17.Text = "0";
			__main_label18.Text = "0";
			__main_label19.Text = "0";
			// The calendar's day-picker fields are assigned directly on each show, alongside the
			// text resets above.
			__main_calendar1.m_dayPicker.dow = "PUSCPSN";
			__main_calendar1.m_dayPicker.firstDay = 1;
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_form2_show");
				return "";
			}
		}
		// Sub:  - Řádek 1
		private string __main_button45_click()
		{
			try {
			// form4 is shown first, then all four row values are copied into buttons 53 to 56,
			// which the keypad handlers add to; the four row handlers have identical bodies, so
			// clicking any row copies all four.
			__main_form4.show();
			__main_button53.Text = __main_button45.Text;
			__main_button54.Text = __main_button46.Text;
			__main_button55.Text = __main_button47.Text;
			__main_button56.Text = __main_button48.Text;
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button45_click");
				return "";
			}
		}
		// Sub:  - Řádek 2
		private string __main_button46_click()
		{
			try {
			// Same body as the first row handler: form4 opens and all four row values are copied,
			// not just this row's.
			__main_form4.show();
			__main_button53.Text = __main_button45.Text;
			__main_button54.Text = __main_button46.Text;
			__main_button55.Text = __main_button47.Text;
			__main_button56.Text = __main_button48.Text;
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button46_click");
				return "";
			}
		}
		// Sub:  - Řádek 3
		private string __main_button47_click()
		{
			try {
			// Identical to the other row handlers; the clicked row does not change which targets
			// are filled.
			__main_form4.show();
			__main_button53.Text = __main_button45.Text;
			__main_button54.Text = __main_button46.Text;
			__main_button55.Text = __main_button47.Text;
			__main_button56.Text = __main_button48.Text;
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button47_click");
				return "";
			}
		}
		// Sub:  - Řádek 4
		private string __main_button48_click()
		{
			try {
			// Identical to the other row handlers; any earlier keypad totals in buttons 53 to 56
			// are overwritten by the row texts.
			__main_form4.show();
			__main_button53.Text = __main_button45.Text;
			__main_button54.Text = __main_button46.Text;
			__main_button55.Text = __main_button47.Text;
			__main_button56.Text = __main_button48.Text;
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button48_click");
				return "";
			}
		}
		// Sub:  - Smazat 1
		//- Smazat------------------------------------------------------------------
		private string __main_button49_click()
		{
			try {
			// Clearing leaves an empty text, which the keypad handlers read as 0, so the next
			// press on this row starts a new sum from that key's caption.
			__main_button53.Text = "";
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button49_click");
				return "";
			}
		}
		// Sub:  - Smazat 2
		private string __main_button50_click()
		{
			try {
			// Same as the first clear, for button54, which keypads 15 to 24 add into.
			__main_button54.Text = "";
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button50_click");
				return "";
			}
		}
		// Sub:  - Smazat 3
		private string __main_button51_click()
		{
			try {
			// Same as the first clear, for button55, which keypads 25 to 34 add into.
			__main_button55.Text = "";
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button51_click");
				return "";
			}
		}
		// Sub:  - Smazat 4
		private string __main_button52_click()
		{
			try {
			// Same as the first clear, for button56, which keypads 35 to 39 add into.
			__main_button56.Text = "";
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button52_click");
				return "";
			}
		}
		// Sub:  - Řádek 1
		//- Řádek 1-----------------------------------------Progresive keypad 1
		private string __main_button1_click()
		{
			try {
			// The running total is read from button53 and the pressed key's caption into the
			// shared fields var__main_text1 and var__main_text2; every keypad handler overwrites
			// them, so they hold only the last press.
			var__main_text1 = __main_button53.Text;
			var__main_text2 = __main_button1.Text;
			// An empty text counts as 0 and both are parsed with cul: a total of "120" plus a
			// caption of "50" gives "170", and an empty total plus "50" gives "50". A text that
			// cul cannot parse throws FormatException, which goes to ShowError and leaves button53
			// unchanged.
			__main_button53.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button1_click");
				return "";
			}
		}
		// Sub:  - Řádek 2
		//- Řádek 2-----------------------------------------Progresive keypad 2
		private string __main_button2_click()
		{
			try {
			// Buttons 1 to 10 all add into button53; only the caption that is read differs between
			// them.
			var__main_text1 = __main_button53.Text;
			var__main_text2 = __main_button2.Text;
			__main_button53.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button2_click");
				return "";
			}
		}
		// Sub:  - Řádek 3
		//- Řádek 3-----------------------------------------Progresive keypad 3
		private string __main_button3_click()
		{
			try {
			var__main_text1 = __main_button53.Text;
			var__main_text2 = __main_button3.Text;
			__main_button53.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button3_click");
				return "";
			}
		}
		// Sub:  - Řádek 4
		//- Řádek 4-----------------------------------------Progresive keypad 4
		private string __main_button4_click()
		{
			try {
			var__main_text1 = __main_button53.Text;
			var__main_text2 = __main_button4.Text;
			__main_button53.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button4_click");
				return "";
			}
		}
		// Sub:  - Řádek 5
		//- Řádek 5-----------------------------------------Progresive keypad 5
		private string __main_button5_click()
		{
			try {
			// Same summing into button53, taking button5's caption as the amount.
			var__main_text1 = __main_button53.Text;
			var__main_text2 = __main_button5.Text;
			__main_button53.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button5_click");
				return "";
			}
		}
		// Sub:  - Řádek 6
		//- Řádek 6-----------------------------------------Progresive keypad 6
		private string __main_button6_click()
		{
			try {
			var__main_text1 = __main_button53.Text;
			var__main_text2 = __main_button6.Text;
			__main_button53.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button6_click");
				return "";
			}
		}
		// Sub:  - Řádek 7
		//- Řádek 7-----------------------------------------Progresive keypad 7
		private string __main_button7_click()
		{
			try {
			// Same summing into button53, taking button7's caption as the amount.
			var__main_text1 = __main_button53.Text;
			var__main_text2 = __main_button7.Text;
			__main_button53.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button7_click");
				return "";
			}
		}
		// Sub:  - Řádek 8
		//- Řádek 8-----------------------------------------Progresive keypad 8
		private string __main_button8_click()
		{
			try {
			var__main_text1 = __main_button53.Text;
			var__main_text2 = __main_button8.Text;
			__main_button53.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button8_click");
				return "";
			}
		}
		// Sub:  - Řádek 9
		//- Řádek 9-----------------------------------------Progresive keypad 9
		private string __main_button9_click()
		{
			try {
			// Same summing into button53, taking button9's caption as the amount.
			var__main_text1 = __main_button53.Text;
			var__main_text2 = __main_button9.Text;
			__main_button53.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button9_click");
				return "";
			}
		}
		// Sub:  - Řádek 10
		//- Řádek 10----------------------------------------Progresive keypad 10
		private string __main_button10_click()
		{
			try {
			var__main_text1 = __main_button53.Text;
			var__main_text2 = __main_button10.Text;
			__main_button53.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button10_click");
				return "";
			}
		}
		// Sub:  - Řádek 2
		//- Řádek 2-----------------------------------------Progresive keypad 15
		private string __main_button15_click()
		{
			try {
			// Keypads 15 to 24 add into button54, the second row value, with the same empty-as-0
			// rule and cul parsing as keypad 1.
			var__main_text1 = __main_button54.Text;
			var__main_text2 = __main_button15.Text;
			// Example: button54 "35" and caption "5" give "40"; the sum is written back with
			// ToString(cul), so any decimal separator follows cul and can be parsed again on the
			// next press.
			__main_button54.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button15_click");
				return "";
			}
		}
		// Sub:  - Řádek 2
		//- Řádek 2-----------------------------------------Progresive keypad 16
		private string __main_button16_click()
		{
			try {
			var__main_text1 = __main_button54.Text;
			var__main_text2 = __main_button16.Text;
			__main_button54.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button16_click");
				return "";
			}
		}
		// Sub:  - Řádek 2
		//- Řádek 2-----------------------------------------Progresive keypad 17
		private string __main_button17_click()
		{
			try {
			var__main_text1 = __main_button54.Text;
			var__main_text2 = __main_button17.Text;
			__main_button54.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button17_click");
				return "";
			}
		}
		// Sub:  - Řádek 2
		//- Řádek 2-----------------------------------------Progresive keypad 18
		private string __main_button18_click()
		{
			try {
			var__main_text1 = __main_button54.Text;
			var__main_text2 = __main_button18.Text;
			__main_button54.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button18_click");
				return "";
			}
		}
		// Sub:  - Řádek 2
		//- Řádek 2-----------------------------------------Progresive keypad 19
		private string __main_button19_click()
		{
			try {
			// Same summing into button54, taking button19's caption as the amount.
			var__main_text1 = __main_button54.Text;
			var__main_text2 = __main_button19.Text;
			__main_button54.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button19_click");
				return "";
			}
		}
		// Sub:  - Řádek 2
		//- Řádek 2-----------------------------------------Progresive keypad 20
		private string __main_button20_click()
		{
			try {
			var__main_text1 = __main_button54.Text;
			var__main_text2 = __main_button20.Text;
			__main_button54.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button20_click");
				return "";
			}
		}
		// Sub:  - Řádek 2
		//- Řádek 2-----------------------------------------Progresive keypad 21
		private string __main_button21_click()
		{
			try {
			var__main_text1 = __main_button54.Text;
			var__main_text2 = __main_button21.Text;
			__main_button54.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button21_click");
				return "";
			}
		}
		// Sub:  - Řádek 2
		//- Řádek 2-----------------------------------------Progresive keypad 22
		private string __main_button22_click()
		{
			try {
			// Same summing into button54, taking button22's caption as the amount.
			var__main_text1 = __main_button54.Text;
			var__main_text2 = __main_button22.Text;
			__main_button54.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button22_click");
				return "";
			}
		}
		// Sub:  - Řádek 2
		//- Řádek 2-----------------------------------------Progresive keypad 23
		private string __main_button23_click()
		{
			try {
			var__main_text1 = __main_button54.Text;
			var__main_text2 = __main_button23.Text;
			__main_button54.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button23_click");
				return "";
			}
		}
		// Sub:  - Řádek 2
		//- Řádek 2-----------------------------------------Progresive keypad 24
		private string __main_button24_click()
		{
			try {
			var__main_text1 = __main_button54.Text;
			var__main_text2 = __main_button24.Text;
			__main_button54.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button24_click");
				return "";
			}
		}
		// Sub:  - Řádek 3
		//- Řádek 3-----------------------------------------Progresive keypad 25
		private string __main_button25_click()
		{
			try {
			// Keypads 25 to 34 add into button55, the third row value, using the same parse, add
			// and format steps.
			var__main_text1 = __main_button55.Text;
			var__main_text2 = __main_button25.Text;
			__main_button55.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button25_click");
				return "";
			}
		}
		// Sub:  - Řádek 3
		//- Řádek 3-----------------------------------------Progresive keypad 26
		private string __main_button26_click()
		{
			try {
			var__main_text1 = __main_button55.Text;
			var__main_text2 = __main_button26.Text;
			__main_button55.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button26_click");
				return "";
			}
		}
		// Sub:  - Řádek 3
		//- Řádek 3-----------------------------------------Progresive keypad 27
		private string __main_button27_click()
		{
			try {
			// Same summing into button55, taking button27's caption as the amount.
			var__main_text1 = __main_button55.Text;
			var__main_text2 = __main_button27.Text;
			__main_button55.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button27_click");
				return "";
			}
		}
		// Sub:  - Řádek 3
		//- Řádek 3-----------------------------------------Progresive keypad 28
		private string __main_button28_click()
		{
			try {
			var__main_text1 = __main_button55.Text;
			var__main_text2 = __main_button28.Text;
			__main_button55.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button28_click");
				return "";
			}
		}
		// Sub:  - Řádek 3
		//- Řádek 3-----------------------------------------Progresive keypad 29
		private string __main_button29_click()
		{
			try {
			var__main_text1 = __main_button55.Text;
			var__main_text2 = __main_button29.Text;
			__main_button55.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button29_click");
				return "";
			}
		}
		// Sub:  - Řádek 3
		//- Řádek 3-----------------------------------------Progresive keypad 30
		private string __main_button30_click()
		{
			try {
			var__main_text1 = __main_button55.Text;
			var__main_text2 = __main_button30.Text;
			__main_button55.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button30_click");
				return "";
			}
		}
		// Sub:  - Řádek 3
		//- Řádek 3-----------------------------------------Progresive keypad 31
		private string __main_button31_click()
		{
			try {
			// Same summing into button55, taking button31's caption as the amount.
			var__main_text1 = __main_button55.Text;
			var__main_text2 = __main_button31.Text;
			__main_button55.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button31_click");
				return "";
			}
		}
		// Sub:  - Řádek 3
		//- Řádek 3-----------------------------------------Progresive keypad 32
		private string __main_button32_click()
		{
			try {
			var__main_text1 = __main_button55.Text;
			var__main_text2 = __main_button32.Text;
			__main_button55.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button32_click");
				return "";
			}
		}
		// Sub:  - Řádek 3
		//- Řádek 3-----------------------------------------Progresive keypad 33
		private string __main_button33_click()
		{
			try {
			var__main_text1 = __main_button55.Text;
			var__main_text2 = __main_button33.Text;
			__main_button55.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button33_click");
				return "";
			}
		}
		// Sub:  - Řádek 3
		//- Řádek 3-----------------------------------------Progresive keypad 34
		private string __main_button34_click()
		{
			try {
			// Same summing into button55, taking button34's caption as the amount.
			var__main_text1 = __main_button55.Text;
			var__main_text2 = __main_button34.Text;
			__main_button55.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button34_click");
				return "";
			}
		}
		// Sub:  - Řádek 4
		//- Řádek 4----------------------------------------Progresive keypad 35
		private string __main_button35_click()
		{
			try {
			// Keypad handlers 35 to 39 add into button56, the fourth row value, using the same
			// parse, add and format steps.
			var__main_text1 = __main_button56.Text;
			var__main_text2 = __main_button35.Text;
			__main_button56.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button35_click");
				return "";
			}
		}
		// Sub:  - Řádek 4
		//- Řádek 4----------------------------------------Progresive keypad 36
		private string __main_button36_click()
		{
			try {
			var__main_text1 = __main_button56.Text;
			var__main_text2 = __main_button36.Text;
			__main_button56.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button36_click");
				return "";
			}
		}
		// Sub:  - Řádek 4
		//- Řádek 4----------------------------------------Progresive keypad 37
		private string __main_button37_click()
		{
			try {
			// Same summing into button56, taking button37's caption as the amount.
			var__main_text1 = __main_button56.Text;
			var__main_text2 = __main_button37.Text;
			__main_button56.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button37_click");
				return "";
			}
		}
		// Sub:  - Řádek 4
		//- Řádek 4----------------------------------------Progresive keypad 38
		private string __main_button38_click()
		{
			try {
			var__main_text1 = __main_button56.Text;
			var__main_text2 = __main_button38.Text;
			__main_button56.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button38_click");
				return "";
			}
		}
		// Sub:  - Řádek 4
		//- Řádek 4----------------------------------------Progresive keypad 39
		private string __main_button39_click()
		{
			try {
			var__main_text1 = __main_button56.Text;
			var__main_text2 = __main_button39.Text;
			// Repeated presses accumulate: pressing a key captioned "10" three times from an empty
			// button56 gives "10", "20", then "30".
			__main_button56.Text = ((var__main_text1 == "" ? 0d : double.Parse(var__main_text1, cul)) + (var__main_text2 == "" ? 0d : double.Parse(var__main_text2, cul))).ToString(cul);
			return "";
			}
			catch (Exception e) {
				ShowError(e, "_main_button39_click");
				return "";
			}
		}
	}
}
