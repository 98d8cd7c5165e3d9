/*
 * Asks the user for a line number between 1 and a given maximum. The constructor puts the maximum
 * into the label's text, using that text as a format template, and puts the current number in the
 * box. Key filtering limits typed input to digits, and the OK command stays disabled until the
 * text parses into range. A caller reads LineNumber once DialogResult is true. Number is a
 * separate clamped value that none of this dialog's handlers read or write.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace QuabeVex.CTF.Viewer.UI
{
    public partial class GotoDialog : Window
    {
        public GotoDialog(int currentNumber, int maxNumber)
        {
            InitializeComponent();
            this.maxNumber = maxNumber;
            // The label's XAML content is the format template, and the maximum fills its
            // placeholder.
            lblMaxNumber.Content = string.Format((string)lblMaxNumber.Content, Convert.ToString(maxNumber));
            txtLineNumber.Text = Convert.ToString(currentNumber);
        }

		public bool ContainsText
		{
			get
			{
				return txtLineNumber.Text.Length > 0;
			}
		}

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            txtLineNumber.Focus();
        }

        public int Number
        {
            get
            {
                return number;
            }
            set
            {
                // Clamps into 1..maxNumber. With maxNumber 500, setting 900 stores 500, and
                // setting 0 or -3 stores 1.
                if (value > maxNumber)
                {
                    value = maxNumber;
                }
                if (value < 1)
                {
                    value = 1;
                }
                number = value;
            }
        }

        public long LineNumber
        {
            get
            {
                long l = 0;
                // TryParse leaves l at 0 on empty or unparseable text, and 0 then fails the OK
                // range check.
                Int64.TryParse(txtLineNumber.Text, out l);
                return l;
            }
        }

        public static RoutedCommand OkCommand = new RoutedCommand();

        private void OkCommandBinding_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Returning without setting CanExecute leaves it false, which keeps OK disabled for
            // empty or out-of-range text.
            if (txtLineNumber.Text.Length == 0)
                return;
            if (LineNumber < 1 || LineNumber > maxNumber)
                return;
            e.CanExecute = true;
        }

        private void OkCommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void txtLineNumber_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            string keyString = e.Text;

            for (int i = 0; i < keyString.Length; i++)
            {
                // A single non-numeric character rejects the whole composed input by marking it
                // handled.
                if (!char.IsNumber(keyString[i]))
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        private int number = 1;
        private int maxNumber;
    }
}
