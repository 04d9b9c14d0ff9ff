// Stand-in for the DotNetBar editors: IntegerInput (a whole-number up/down box) and DateTimeInput
// (a date picker), with the extra settings the designers give them.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    public enum eDateTimePickerFormat { Long, Short }

    public class IntegerInput : NumericUpDown
    {
        public new int Value { get { return (int)base.Value; } set { base.Value = value; } }
        public int MinValue { get { return (int)Minimum; } set { Minimum = value; } }
        public int MaxValue { get { return (int)Maximum; } set { Maximum = value; } }
        /// <summary>
        /// ShowUpDown and WatermarkColor are only stored here: the spin buttons always show and no
        /// watermark is drawn, while in DotNetBar ShowUpDown shows or hides the spin buttons.
        /// </summary>
        public bool ShowUpDown { get; set; }
        public Color WatermarkColor { get; set; }
        public BoxStyle BackgroundStyle { get; } = new BoxStyle();
    }
}

namespace DevComponents.Editors.DateTimeAdv
{
    public class DropDownButtonSettings
    {
        public bool Visible { get; set; }
    }

    public class CalendarSettings
    {
        public DateTime[] AnnuallyMarkedDates { get; set; }
        public DateTime[] MarkedDates { get; set; }
        public DateTime[] MonthlyMarkedDates { get; set; }
        public bool ClearButtonVisible { get; set; }
        public bool TodayButtonVisible { get; set; }
        public DateTime DisplayMonth { get; set; }
        public DayOfWeek FirstDayOfWeek { get; set; }
        public BoxStyle CommandsBackgroundStyle { get; } = new BoxStyle();
        public BoxStyle NavigationBackgroundStyle { get; } = new BoxStyle();
    }

    public class DateTimeInput : DateTimePicker, ISupportInitialize
    {
        eDateTimePickerFormat bicim = eDateTimePickerFormat.Long;

        public new eDateTimePickerFormat Format
        {
            get { return bicim; }
            set { bicim = value; base.Format = value == eDateTimePickerFormat.Short ? DateTimePickerFormat.Short : DateTimePickerFormat.Long; }
        }

        public BoxStyle BackgroundStyle { get; } = new BoxStyle();
        /// <summary>
        /// Only stored: the picker's own drop-down button shows whatever Visible holds.
        /// </summary>
        public DropDownButtonSettings ButtonDropDown { get; } = new DropDownButtonSettings();
        public CalendarSettings MonthCalendar { get; } = new CalendarSettings();

        public void BeginInit() { }
        public void EndInit() { }
    }
}
