/*
 * Shows one character entry as two text blocks: the character text, and a line "Dec: <number>
 * <description>". It is built either from separate values or from a single pipe-separated string.
 */
using System.Windows.Controls;

namespace BRALEVAN.UserControls
{
    public partial class CharControl : UserControl
    {
        public int decimalValue = 0;

        /// <summary>
        /// The decimal value is kept in a public field for callers, and it is also printed in front
        /// of the description.
        /// </summary>
        public CharControl(int decimal_value, string char_text, string char_description)
        {
            InitializeComponent();
            tbDecimal.Text = char_text;
            this.decimalValue = decimal_value;
            tbDescription.Text = "Dec: " + decimalValue + " " + char_description;
        }

        public CharControl(string inputString)
        {
            InitializeComponent();
            // The input must be "number|text|description". For example, "65| A |sample" gives
            // decimalValue 65, the text "A" and "Dec: 65 sample". Fewer than three parts throw
            // IndexOutOfRangeException, and a non-numeric first part throws FormatException.
            string[] str = inputString.Split('|');

            this.decimalValue = System.Convert.ToInt32(str[0]);
            tbDecimal.Text = str[1].Trim();
            tbDescription.Text = "Dec: " + decimalValue + " " + str[2].Trim();
        }
    }
}
