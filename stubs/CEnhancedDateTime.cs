// Stand-in for the runtime layer's date box and its drop-down month grid. A small working
// replacement written from the callers in src/.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls
{
	public class CEnhancedDateTime : Control, IEnhancedControl
	{
		public string name;
		// In the designer's notation: "dd/mm/yyyy" is day/month/year.
		public string dateFormat = "dd/mm/yyyy";
		public CDayPicker m_dayPicker;
		private DateTime value = DateTime.Today;
		private b4p program;

		public CEnhancedDateTime(b4p program)
		{
			this.program = program;
			m_dayPicker = new CDayPicker(this);
		}

		public DateTime Value
		{
			get { return value; }
			set { this.value = value; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Sunken);
			TextRenderer.DrawText(e.Graphics, value.ToString(dateFormat.Replace('m', 'M'), b4p.cul), Font, ClientRectangle, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
		}

		// A click drops the month grid below the box, or folds it away.
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (m_dayPicker.Parent == null)
				Parent.Controls.Add(m_dayPicker);
			m_dayPicker.Bounds = new Rectangle(Left, Bottom, 154, 144);
			m_dayPicker.month = value;
			m_dayPicker.Visible = !m_dayPicker.Visible;
			m_dayPicker.BringToFront();
		}

		// A date box raises none of the events that the program has subs for.
		public void AddEvents()
		{
		}

		public void AddRunTimeEvent(string eventName, string subName)
		{
			CEnhancedObject.Join(program, this, eventName, subName);
		}
	}

	// The month grid: a title row ("<", the month, ">"), a row of the day headers, then six weeks.
	public class CDayPicker : Control
	{
		// The seven one-letter column headers in the order shown; the first column is the weekday
		// firstDay (0 Sunday).
		public string dow = "SMTWTFS";
		public int firstDay;
		internal DateTime month;
		private CEnhancedDateTime box;

		public CDayPicker(CEnhancedDateTime box)
		{
			this.box = box;
			Visible = false;
			BackColor = Color.White;
		}

		// The day in the first column of the first week.
		private DateTime FirstShown()
		{
			DateTime first = new DateTime(month.Year, month.Month, 1);
			return first.AddDays(-(((int)first.DayOfWeek - firstDay + 7) % 7));
		}

		private Rectangle Cell(int column, int row)
		{
			return new Rectangle(column * Width / 7, row * Height / 8, Width / 7, Height / 8);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			e.Graphics.DrawRectangle(Pens.Black, 0, 0, Width - 1, Height - 1);
			TextRenderer.DrawText(e.Graphics, "<", Font, Cell(0, 0), ForeColor);
			TextRenderer.DrawText(e.Graphics, month.ToString("MM/yyyy", b4p.cul), Font, new Rectangle(0, 0, Width, Height / 8), ForeColor);
			TextRenderer.DrawText(e.Graphics, ">", Font, Cell(6, 0), ForeColor);
			DateTime day = FirstShown();
			for (int column = 0; column < 7; column++)
				TextRenderer.DrawText(e.Graphics, dow.Substring(column, 1), Font, Cell(column, 1), ForeColor);
			for (int row = 2; row < 8; row++)
			{
				for (int column = 0; column < 7; column++, day = day.AddDays(1))
				{
					if (day == box.Value.Date)
						e.Graphics.FillRectangle(Brushes.LightBlue, Cell(column, row));
					TextRenderer.DrawText(e.Graphics, day.Day.ToString(b4p.cul), Font, Cell(column, row), day.Month == month.Month ? ForeColor : Color.Gray);
				}
			}
		}

		// "<" and ">" turn the month; a day picked becomes the box's Value and folds the grid away.
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			int column = Math.Min(e.X * 7 / Width, 6);
			int row = e.Y * 8 / Height;
			if (row == 0 && (column == 0 || column == 6))
			{
				month = month.AddMonths(column == 0 ? -1 : 1);
				Invalidate();
			}
			else if (row >= 2)
			{
				box.Value = FirstShown().AddDays((row - 2) * 7 + column);
				Visible = false;
			}
		}
	}
}
