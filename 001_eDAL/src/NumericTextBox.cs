/*
 * Extends the WinForms TextBox into a numeric entry box that filters keystrokes to digits,
 * allowing one decimal point in Decimal mode. It also swaps a default value in and out on focus
 * and reformats decimal text when focus leaves. Type chooses the mode and resets the default text.
 * Precesion and Type together shape the regex that OnKeyPress rebuilds before every keystroke to
 * cap digits after the point. DefaultStringWhenEmpty is validated against the current Type, so set
 * Type first, because setting Type later overwrites a custom default. FocusNextControlOnEner makes
 * Enter act as Tab.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace eDAL
{
    public class NumericTextBox : TextBox
    {
        /// <summary>
        /// Selects Integer or Decimal mode; read by the key-press and leave handlers, the default
        /// setter and SetRegexPattern.
        /// </summary>
        private TextBoxType _Type;

        public TextBoxType Type
        {
            get { return _Type; }
            set
            {
                // The default is replaced before _Type is stored, so switching mode discards any
                // DefaultStringWhenEmpty set earlier.
                if (value == TextBoxType.Integer)
                    _defaultStringWhenEmpty = "0";
                else
                    _defaultStringWhenEmpty = "0.0";
 
                _Type = value;
            }
        }
        private bool focusNextControlOnEner;

        public bool FocusNextControlOnEner
        {
            get { return focusNextControlOnEner; }
            set { focusNextControlOnEner = value; }
        }

        private int _precision;
        private int _length;
        private string _regexPattern;
        private string _defaultStringWhenEmpty;

        public string DefaultStringWhenEmpty
        {
            get { return _defaultStringWhenEmpty; }
            set 
            {
                // Validation uses the current Type: text that fails int.TryParse, or
                // double.TryParse in Decimal mode, falls back to "0" or "0.0", keeping the default
                // parseable for the double.Parse in OnGotFocus.
                if (Type == TextBoxType.Integer)
                {
                    int result;
                    if (!int.TryParse(value, out result))
                    {
                        _defaultStringWhenEmpty = "0";
                    }
                    else
                        _defaultStringWhenEmpty = value;
                }
                else 
                {
                    double result;
                    if (!double.TryParse(value, out result))
                    {
                        _defaultStringWhenEmpty = "0.0";
                    }
                    else
                        _defaultStringWhenEmpty = value;

                }
            
            }
        }


        public int Length
        {
            get { return _length; }
            set
            {
                // Zero or negative values become 1, so Length = 0 sets MaxLength to 1 rather than
                // passing 0 through.
                if (value <= 0)
                {
                    _length = 1;
                }
                else
                {
                    _length = value;
                }
                this.MaxLength = _length;
            }
        }


        public int Precesion
        {
            get { return _precision; }
            set
            {
                // Clamped to at least 1 like Length; the regex is rebuilt at once so the new digit
                // cap applies to the next keystroke.
                if (value <= 0)
                {
                    _precision = 1;
                }
                else
                {
                    _precision = value;
                }
                SetRegexPattern();
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Rebuilt on every key because the pattern also depends on Type, which may have
            // changed since Precesion was last set.
            SetRegexPattern();
            base.OnKeyPress(e);

            if (Type == TextBoxType.Decimal)
            {
                // Letters and symbols are swallowed, while control characters such as backspace
                // still pass through.
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                {
                    e.Handled = true;
                }

                // only allow one decimal point
                if (e.KeyChar == '.' && this.Text.IndexOf('.') > -1)
                {
                    // A second point is always rejected; when the existing point is the first
                    // character, the text is also rewritten as "0.".
                    if (this.Text.IndexOf('.') == 0)
                    {
                        this.Text = "0.";
                    }
                    e.Handled = true;
                }


                // Once the text already holds a point followed by Precesion digits, further keys
                // other than backspace (8) typed after the point with nothing selected are blocked;
                // with Precesion 2, "3.14" takes no more decimal digits.
                if (Regex.IsMatch(this.Text, _regexPattern) && e.KeyChar != 8 && this.SelectionLength == 0 && this.SelectionStart > this.Text.IndexOf('.'))
                {
                    e.Handled = true;
                }

            }
            else
            {
                // Integer mode accepts only digits and control keys, so neither a sign nor a point
                // can be typed.
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
              
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (!string.IsNullOrEmpty(this.Text))
            {
                double current;
                // Text numerically equal to the default is cleared so typing replaces it, e.g.
                // "0.00" against default "0.0" (both 0); an empty box shows the default instead.
                if (double.TryParse(this.Text, out current) && current == double.Parse(_defaultStringWhenEmpty))
                {
                    this.Clear();
                }
            }
            else
            {
                this.Text = _defaultStringWhenEmpty;
            }
        }


        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // Only Decimal text is reformatted on leave; Integer text stays as typed.
            if (Type == TextBoxType.Decimal)
            {
                if (string.IsNullOrEmpty(this.Text))
                {
                    // The format string is built by Extensions.Append from "0.", Precesion and
                    // "0", and the same format is used for empty and typed text.
                    this.Text = decimal.Parse("0").ToString(Extensions.Append("0.", Precesion, "0"));
                }
                else
                {
                    decimal value;
                    // When parsing fails, TryParse leaves value at 0, so unparseable text is
                    // rewritten as a formatted zero.
                    decimal.TryParse(this.Text, out value);
                    this.Text = value.ToString(Extensions.Append("0.", Precesion, "0"));
                }
            }

        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (FocusNextControlOnEner)
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Sending a Tab keystroke moves focus to the next control in tab order.
                    SendKeys.Send("{Tab}");
                }
            }
        }

        public NumericTextBox()
        {
            // Type is set first so its setter fills the default; Precesion 1 then builds the
            // regex, and the box starts out showing "0".
            Type = TextBoxType.Integer;
            Precesion = 1;
            _defaultStringWhenEmpty = "0";

            this.Text = _defaultStringWhenEmpty;
        }

        private void SetRegexPattern()
        {
            // The pattern is a literal point followed by _precision digit classes, e.g. precision
            // 2 gives "\.\d\d", matched anywhere in the text; in Integer mode it stays a bare
            // point.
            _regexPattern = @"\.";
            if (Type == TextBoxType.Decimal)
            {

                for (int i = 0; i < _precision; i++)
                {
                    _regexPattern += @"\d";
                }
            }
        }

    }
}
