/*
 * Sets a NumericUpDown's value after clamping it to the control's Minimum and Maximum, because
 * assigning Value outside that range throws ArgumentOutOfRangeException.
 */
namespace IxvaTor.Shared.Extension
{
    using System.Windows.Forms;

    public static class NumericUpDownExtension
    {
        public static void SetDoubleValue(this NumericUpDown numericUpDown, double value)
        {
            // The decimal cast throws OverflowException for NaN, infinity, or values beyond
            // decimal's range.
            numericUpDown.SetValue((decimal)value);
        }

        public static void SetValue(this NumericUpDown numericUpDown, decimal value)
        {
            if (value < numericUpDown.Minimum)
            {
                value = numericUpDown.Minimum;
            }
            else if (value > numericUpDown.Maximum)
            {
                value = numericUpDown.Maximum;
            }

            numericUpDown.Value = value;
        }
    }
}
