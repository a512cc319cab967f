/*
 * Provides a TextBox for numeric entry whose Text is kept as a number in the current culture's "n"
 * format, with a fixed count of decimals and an optional minimum and maximum. Typed characters are
 * handled in OnPreviewTextInput and editing keys in OnPreviewKeyDown. Both take the sign and group
 * separators out of the text, edit it at the caret and hand it to FormatDisplayValue, which
 * restores the layout, writes the value and places the caret. Writes go through FormatText, which
 * raises _changingText so the Text coercion lets them through; any other assignment to Text, such
 * as a binding or code, is parsed, clamped and reformatted by CoerceText. The Decimals and limit
 * dependency properties are mirrored in fields by their change callbacks, which also reformat the
 * current value.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Globalization;
using PomocniLibrary;
using System.ComponentModel;

namespace ControlLibrary {
    public class NXNumTxt : TextBox {
        /// <summary>
        /// The default is 0 decimals. The 0 to 8 range is checked only in the CLR Decimals setter;
        /// values set on this property directly reach OnDecimalsChanged unchecked.
        /// </summary>
        public static readonly DependencyProperty DecimalsProperty =
           DependencyProperty.Register("Decimals",
               typeof(int), typeof(NXNumTxt),
               new FrameworkPropertyMetadata(
                   (int)0,
                   new PropertyChangedCallback(OnDecimalsChanged)));

        /// <summary>
        /// The default NaN matches the field initializer below and means no minimum; IsSymbolValid
        /// also allows the minus sign in that case.
        /// </summary>
        public static readonly DependencyProperty MinimumValueProperty =
            DependencyProperty.Register("MinimumValue",
                typeof(double), typeof(NXNumTxt),
                new FrameworkPropertyMetadata(
                    (double)double.NaN,
                    new PropertyChangedCallback(OnMinimumValueChanged)));

        public static readonly DependencyProperty MaximumValueProperty =
            DependencyProperty.Register("MaximumValue",
                typeof(double), typeof(NXNumTxt),
                new FrameworkPropertyMetadata(
                    (double)double.NaN,
                    new PropertyChangedCallback(OnMaximumValueChanged)));

        /// <summary>
        /// Field copies of the three dependency properties, kept current by the change callbacks;
        /// the CLR getters read these instead of calling GetValue.
        /// </summary>
        private int _decimalsCachedValue;
        private double _minimumValueCachedValue = double.NaN;
        private double _maximumValueCachedValue = double.NaN;
        /// <summary>
        /// True only while FormatText assigns Text, which tells CoerceText to accept the already
        /// formatted string unchanged.
        /// </summary>
        private bool _changingText;

        /// <summary>
        /// Neither surrounding white space nor an exponent is allowed, so such text fails to parse
        /// and the readers fall back to zero. Group separators are accepted, so formatted text such
        /// as 1,234.50 (en-US) parses.
        /// </summary>
        private const NumberStyles _numberStyle =
            NumberStyles.AllowLeadingSign |
            NumberStyles.AllowDecimalPoint |
            NumberStyles.AllowThousands;

        /// <summary>
        /// Adds a coercion callback to Text for this type, so every Text value passes through
        /// CoerceText before it is stored.
        /// </summary>
        static NXNumTxt() {
            FrameworkPropertyMetadata meta = new FrameworkPropertyMetadata();
            meta.CoerceValueCallback = new CoerceValueCallback(CoerceText);
            TextProperty.OverrideMetadata(typeof(NXNumTxt), meta);
        }

        /// <summary>
        /// Each change to the decimals or a limit reformats the current value; e.g. Decimals going
        /// from 0 to 2 turns 1,234 into 1,234.00 (en-US).
        /// </summary>
        private static void OnDecimalsChanged(DependencyObject s, DependencyPropertyChangedEventArgs e) {
            NXNumTxt numTB = (NXNumTxt)s;
            numTB._decimalsCachedValue = (int)e.NewValue;
            numTB.FormatText(numTB.ValidateLimits(numTB.ValueAsDbl));
        }

        private static void OnMinimumValueChanged(DependencyObject s, DependencyPropertyChangedEventArgs e) {
            NXNumTxt numTB = (NXNumTxt)s;
            numTB._minimumValueCachedValue = (double)e.NewValue;
            numTB.FormatText(numTB.ValidateLimits(numTB.ValueAsDbl));
        }

        private static void OnMaximumValueChanged(DependencyObject s, DependencyPropertyChangedEventArgs e) {
            NXNumTxt numTB = (NXNumTxt)s;
            numTB._maximumValueCachedValue = (double)e.NewValue;
            numTB.FormatText(numTB.ValidateLimits(numTB.ValueAsDbl));
        }

        private static object CoerceText(DependencyObject s, object value) {
            NXNumTxt numTB = s as NXNumTxt;
            if (numTB != null && !numTB._changingText) {
                // Unparsable text becomes 0 and is then clamped and rounded; e.g. with Decimals 2,
                // "1234.567" is stored as "1,234.57" (en-US) and "abc" as "0.00".
                return numTB.ConvertToText(numTB.ValidateLimits(numTB.ParseText((string)value)));
            }
            return value;
        }

        [Category("NXCLibrary.Wpf")]
        [Description("Broj decimala na koliko se zaokružuje uneseni broj (0 do 8)")]
        [DefaultValue(0)]
        public int Decimals {
            get { return _decimalsCachedValue; }
            set {
                // Setting the current value again does nothing; otherwise the value goes through
                // SetValue so that the change callback updates the cache.
                if (_decimalsCachedValue != value) {
                    if (value < 0 || value > 8) {
                        throw new ArgumentOutOfRangeException("Decimals", "Vrijednost mora biti između 0 (cijeli brojevi) i 8.");
                    }
                    SetValue(DecimalsProperty, value);
                }
            }
        }

        [Category("NXCLibrary.Wpf")]
        [Description("Najmanja dozvoljena vrijednost ili Double.NaN ako nema ograničenja")]
        [DefaultValue(double.NaN)]
        public double MinimumValue {
            get { return _minimumValueCachedValue; }
            set {
                // NaN never equals NaN, so assigning NaN always reaches SetValue.
                if (_minimumValueCachedValue != value) {
                    SetValue(MinimumValueProperty, value);
                }
            }
        }

        [Category("NXCLibrary.Wpf")]
        [Description("Najveća dozvoljena vrijednost ili Double.NaN ako nema ograničenja")]
        [DefaultValue(double.NaN)]
        public double MaximumValue {
            get { return _maximumValueCachedValue; }
            set {
                if (_maximumValueCachedValue != value) {
                    SetValue(MaximumValueProperty, value);
                }
            }
        }

        [Browsable(false)]
        public decimal ValueAsDcm {
            get {
                decimal result;
                if (decimal.TryParse(Text, _numberStyle, NumberFormatInfo.CurrentInfo, out result))
                    return result;
                return decimal.Zero;
            }
            set { FormatText(ValidateLimits(Convert.ToDouble(value))); }
        }

        [Browsable(false)]
        public double ValueAsDbl {
            get {
                double result;
                if (double.TryParse(Text, _numberStyle, NumberFormatInfo.CurrentInfo, out result))
                    return result;
                return 0;
            }
            set { FormatText(ValidateLimits(value)); }
        }

        [Browsable(false)]
        public float ValueAsFlt {
            get {
                float result;
                if (float.TryParse(Text, _numberStyle, NumberFormatInfo.CurrentInfo, out result))
                    return result;
                return 0;
            }
            set { FormatText(ValidateLimits(value)); }
        }

        [Browsable(false)]
        public int ValueAsI32 {
            get {
                // Text with a fractional part does not parse as an integer here, so it is read as a
                // double and truncated toward zero.
                int result;
                if (int.TryParse(Text, _numberStyle, NumberFormatInfo.CurrentInfo, out result))
                    return result;
                // Text out of range, e.g. 3,000,000,000, fails both checks and reads as 0 instead
                // of wrapping.
                double dbl;
                if (double.TryParse(Text, _numberStyle, NumberFormatInfo.CurrentInfo, out dbl)
                        && dbl >= int.MinValue && dbl <= int.MaxValue)
                    return (int)dbl;
                return 0;
            }
            set { FormatText(ValidateLimits(value)); }
        }

        [Browsable(false)]
        public short ValueAsI16 {
            get {
                short result;
                if (short.TryParse(Text, _numberStyle, NumberFormatInfo.CurrentInfo, out result))
                    return result;
                double dbl;
                if (double.TryParse(Text, _numberStyle, NumberFormatInfo.CurrentInfo, out dbl)
                        && dbl >= short.MinValue && dbl <= short.MaxValue)
                    return (short)dbl;
                return 0;
            }
            set { FormatText(ValidateLimits(value)); }
        }

        protected override void OnGotFocus(RoutedEventArgs e) {
            base.OnGotFocus(e);
            // Selecting everything on focus lets the first keystroke replace the whole number
            // through the selection-removal path in OnPreviewTextInput.
            if (!IsReadOnly) SelectAll();
            e.Handled = true;
        }

        protected override void OnLostFocus(RoutedEventArgs e) {
            base.OnLostFocus(e);
        }

        protected override void OnPreviewLostKeyboardFocus(KeyboardFocusChangedEventArgs e) {
            // Clamps and rounds the current value before focus moves away, so the text left behind
            // is normalized.
            this.FormatText(ValidateLimits(ValueAsDbl));
            base.OnPreviewLostKeyboardFocus(e);
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e) {
            base.OnPreviewKeyDown(e);
            if (e.Handled || this.IsReadOnly)
                return; // Ignore
            string displayText = this.Text;
            // Sanity check for bind problems (trivial case, makes below code simpler)
            for (int i = 0; i < displayText.Length; i++) {
                if (Char.IsDigit(displayText, i))
                    break;
                if (this.CaretIndex == i) this.CaretIndex++;
                if (this.SelectionLength > 0 && this.SelectionStart == i) {
                    this.SelectionStart++;
                    this.SelectionLength--;
                }
            }
            // Only the arrow keys, Space, Backspace and Delete are handled here; other keys go on
            // unchanged, and typed characters arrive in OnPreviewTextInput.
            if (e.Key != Key.Left && // Caret navigation
                    e.Key != Key.Right &&
                    e.Key != Key.Space && // RTF filtering
                    e.Key != Key.Back && // Manual backspace or delete
                    e.Key != Key.Delete) // Manual forward delete
                return;
            int insert;
            // insert is the edit position in displayText. Each later removal left of it moves it
            // down, so it stays on the same character.
            if (this.SelectionLength > 0) { // Remove selected text first
                displayText = displayText.Substring(0, this.SelectionStart)
                    + displayText.Substring(this.SelectionStart + this.SelectionLength);
                insert = this.SelectionStart;
            }
            else insert = this.CaretIndex;
            // Remove and cache sign, then remove group symbols
            bool isNegNum = false;
            int pos = displayText.IndexOf(NumberFormatInfo.CurrentInfo.NegativeSign);
            if (pos != -1) {
                displayText = displayText.Remove(pos, 1);
                if (insert > pos) insert--;
                while (displayText.StartsWith(" ")) {
                    displayText = displayText.Substring(1);
                    if (insert > 0) insert--;
                }
                isNegNum = true;
            }
            // Strip out any group separators - we'll restore them later
            displayText = RemoveGroupSeparators(displayText, ref insert);
            // At the start or end of the stripped text the arrow key is swallowed; elsewhere it
            // stays unhandled, so the TextBox moves the caret normally.
            if (e.Key == Key.Left) {
                this.SelectionLength = 0;
                if (insert == 0) {
                    e.Handled = true;
                    return;
                }
            }
            else if (e.Key == Key.Right) {
                this.SelectionLength = 0;
                if (insert == displayText.Length) {
                    e.Handled = true;
                    return;
                }
            }
            else if (e.Key == Key.Space)
                e.Handled = true; // Swallow it
            else if (e.Key == Key.Delete || e.Key == Key.Back) {
                // With a selection, the deletion already happened above, so only formatting
                // remains.
                if (this.SelectionLength == 0) {
                    if (e.Key == Key.Delete) {
                        if (insert < displayText.Length) {
                            // Left of the separator a digit is removed. On the separator the caret
                            // steps over it. Right of it the digit becomes 0 and the caret
                            // advances, so the count of decimals stays fixed; e.g. "12.34" with
                            // caret 3 gives "12.04" and caret 4 (en-US).
                            int decPos = displayText.IndexOf(
                                NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
                            if (decPos == -1 || insert < decPos)
                                displayText = displayText.Remove(insert, 1);
                            else if (insert == decPos)
                                insert++;
                            else if (insert > decPos) {
                                if (displayText[insert] != '0')
                                    displayText = displayText.Remove(insert, 1).Insert(insert, "0");
                                insert++;
                            }
                        }
                    }
                    else if (insert > 0) { /// Backspace
                        // Backspace acts on the character left of the caret. If that is the
                        // separator, nothing is removed and the caret only moves left, so "12.34"
                        // with caret 3 gives caret 2; decimals are zeroed as with Delete.
                        insert--;
                        int decPos = displayText.IndexOf(
                                NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
                        if (decPos == -1 || insert < decPos)
                            displayText = displayText.Remove(insert, 1);
                        else if (insert > decPos) {
                            if (displayText[insert] != '0')
                                displayText =
                                    displayText.Remove(insert, 1).Insert(insert, "0");
                        }
                    }
                }
                // Deleting the last digit leaves 0 instead of an empty box.
                if (displayText.Length == 0)
                    displayText = "0";
                FormatDisplayValue(displayText, isNegNum, insert);
                e.Handled = true;
            }
        }

        protected override void OnPreviewTextInput(TextCompositionEventArgs e) {
            base.OnPreviewTextInput(e);
            // Only characters that pass IsSymbolValid are applied. The event is marked handled in
            // every case, so the TextBox itself never inserts anything.
            if (!e.Handled && !this.IsReadOnly && IsSymbolValid(e.Text)) {
                string displayText = this.Text;
                int insert;
                if (this.SelectionLength > 0) { // Remove selected text first
                    displayText = displayText.Substring(0, this.SelectionStart)
                        + displayText.Substring(this.SelectionStart + this.SelectionLength);
                    insert = this.SelectionStart;
                }
                else insert = this.CaretIndex;
                // Remove and cache sign, then remove group symbols 
                bool isNegNum = false;
                // Sign and group separators are taken out as in OnPreviewKeyDown, so the edit
                // works on bare digits; FormatDisplayValue puts them back.
                if (displayText.Length > 0) {
                    int pos = displayText.IndexOf(NumberFormatInfo.CurrentInfo.NegativeSign);
                    if (pos != -1) {
                        displayText = displayText.Remove(pos, 1);
                        if (insert > pos) insert--;
                        while (displayText.StartsWith(" ")) {
                            displayText = displayText.Substring(1);
                            if (insert > 0) insert--;
                        }
                        isNegNum = true;
                    }
                    // Strip out any group separators - we'll restore them later
                    displayText = RemoveGroupSeparators(displayText, ref insert);
                }
                if (e.Text.Equals(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator)
                        || e.Text.Equals(NumberFormatInfo.CurrentInfo.NumberGroupSeparator)) {
                    // Jump past (existing or inserted) decimal point, or add one on end (if allowed)
                    var decPointIndex=displayText.IndexOf(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
                    // A group separator acts like the decimal separator. With no separator yet,
                    // one is added followed by 0; e.g. "12" with caret 2 gives "12.0" and caret 3,
                    // and at position 0 "0." is put in front.
                    if (decPointIndex != -1)
                        insert = decPointIndex + 1;
                    else {
                        if (insert == 0) {
                            displayText = "0" + NumberFormatInfo.CurrentInfo.NumberDecimalSeparator + displayText;
                            insert = 2;
                        }
                        else {
                            displayText = displayText.Substring(0, insert)
                                + NumberFormatInfo.CurrentInfo.NumberDecimalSeparator + "0";
                            insert++;
                        }
                    }
                }
                else if (e.Text.Equals(NumberFormatInfo.CurrentInfo.NegativeSign)) {
                    // The sign is kept apart from the digits, so toggling it leaves them
                    // untouched; FormatDisplayValue adds it back.
                    isNegNum = !isNegNum; // Toggle
                }
                else {
                    int decPos = displayText.IndexOf(
                        NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
                    // Overstrike replaces the digit at the caret only left of the separator and
                    // only while Insert is toggled. A lone leading 0 is also replaced when typing
                    // at position 0 with no selection, so "0.50" with 7 typed at 0 gives "7.50".
                    bool overStrike = insert < displayText.Length
                        && (decPos == -1 || insert < decPos)
                        && Keyboard.IsKeyToggled(Key.Insert);
                    if (!overStrike && SelectionLength == 0 && insert==0) {
                        if (displayText.Length == 1 || decPos == 1) {
                            if (displayText[0] == '0') {
                                overStrike = true;
                            }
                        }
                    }
                    if (overStrike)
                        displayText = displayText.Remove(insert, 1);
                    // Digits typed right of the separator are inserted, and FormatDisplayValue
                    // then cuts the extra decimal; e.g. with Decimals 2, "1.50" with 9 typed at 3
                    // gives "1.950", which is kept as "1.95".
                    displayText = displayText.Insert(insert, e.Text);
                    insert++;
                }
                FormatDisplayValue(displayText, isNegNum, insert);
            }
            e.Handled = true;
        }



        protected override void OnKeyDown(KeyEventArgs e) {
            base.OnKeyDown(e);
            if (e.Key == Key.Return || e.Key==Key.Return) {
                Common.Send(Key.Tab);
            }

        }

        /// <summary>
        /// Empty or unparsable text reads as 0.
        /// </summary>
        private double ParseText(string text) {
            double result;
            if (double.TryParse(text, _numberStyle, NumberFormatInfo.CurrentInfo, out result))
                return result;
            return 0;
        }

        /// <summary>
        /// A value below the minimum or above the maximum is replaced by that limit, so with limits
        /// 0 and 100, 150 becomes 100. A NaN limit leaves the value unchanged, because any
        /// comparison with NaN is false.
        /// </summary>
        private double ValidateLimits(double value) {
            if (MinimumValue != double.NaN && value < MinimumValue)
                return MinimumValue;
            if (MaximumValue != double.NaN && value > MaximumValue)
                return MaximumValue;
            return value;
        }

        /// <summary>
        /// Takes text without sign or group separators and an edit position in it. A leading
        /// separator gets a 0 in front, and decimals past Decimals are truncated; e.g. with
        /// Decimals 2, ".567" becomes "0.56" and the caret moves one place right.
        /// </summary>
        private void FormatDisplayValue(String text, bool isNegNum, int caret) {
            // Ensure decimal places are within allowed range (not rounded here, but when stored)
            int decPos = text.IndexOf(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
            
            if (decPos != -1) {
                if (decPos == 0) {
                    text= "0" + text;
                    decPos++;
                    caret++;
                }
                if (text.Length > decPos + Decimals + 1) {
                    text = text.Substring(0, decPos + Decimals + 1);
                    if (caret > text.Length)
                        caret = text.Length;
                }
            }

            // Remove opening zeros
            while (text.Length > 1 && text[0]=='0') {
                // A zero directly before the separator stops the removal. Other leading zeros are
                // dropped, with the caret moving left for each one, so "007" becomes "7".
                if (text[1].ToString() == NumberFormatInfo.CurrentInfo.NumberDecimalSeparator) {
                    break;
                }
                else {
                    text = text.Substring(1);
                    if (decPos > 0) decPos--;
                    if (caret > 0) caret--;
                }
            }
            // Pad out any needed zeros to right of decimal point
            if (this.Decimals != 0) {
                // When decimals are allowed, a missing separator is added and zeros pad the
                // fraction; e.g. with Decimals 2, "12" becomes "12.00".
                if (decPos == -1) {
                    decPos = text.Length;
                    text += NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
                }
                text = text.PadRight(decPos + this.Decimals + 1, '0');
            }
            // Insert group indicators(commas in the US) every 3 places left of decimal point (or on end)
            for (int j = (decPos != -1 ? decPos : text.Length) - 3; j > 0; j -= 3) {
                // Insertion runs right to left, so each index left of the last insertion is still
                // valid. "1234567" gets separators at 4 and then 1, giving "1,234,567", and the
                // caret moves right for each separator placed before it.
                text = text.Insert(j, NumberFormatInfo.CurrentInfo.NumberGroupSeparator);
                if (caret > j) caret++;
            }
            // Add, and adjust caret for, negative sign
            if (isNegNum) {
                text = NumberFormatInfo.CurrentInfo.NegativeSign + text;
                caret++;
            }
            // Put it in, adjusting caret for any difference from original length
            FormatText(ParseText(text));
            // Text comes from parsing this string and formatting the number again, so it can
            // differ from it, for instance after rounding. Shifting by the length difference keeps
            // the caret at the same distance from the end.
            caret += this.Text.Length - text.Length;
            this.CaretIndex = caret;
            this.SelectionStart = caret;
            this.SelectionLength = 0;
        }

        /// <summary>
        /// Rounds half away from zero to Decimals places, then formats with the culture's "n"
        /// pattern, which adds group separators; e.g. with Decimals 0, 2.5 gives "3" and -2.5 gives
        /// "-3".
        /// </summary>
        private string ConvertToText(double value) {
            var decimals = this.Decimals;
            return
           Math.Round(value, decimals, MidpointRounding.AwayFromZero).ToString(
           "n" + decimals.ToString(), NumberFormatInfo.CurrentInfo);
        }

        /// <summary>
        /// The finally block clears the flag even when the assignment throws, so later Text
        /// assignments are coerced again.
        /// </summary>
        private void FormatText(double value) {
            _changingText = true;
            try {
                Text = ConvertToText(value);
            }
            finally {
                _changingText = false;
            }
        }

        /// <summary>
        /// Removes each group separator and moves the caret left for each one before it; e.g.
        /// "1,234,567" with caret 5 becomes "1234567" with caret 4.
        /// </summary>
        private string RemoveGroupSeparators(string text, ref int caret) {
            int pos;
            while ((pos = text.IndexOf(NumberFormatInfo.CurrentInfo.NumberGroupSeparator)) != -1) {
                text = text.Remove(pos, 1);
                if (caret > pos) caret--;
            }
            return text;
        }

        /// <summary>
        /// Separators are accepted only when decimals are allowed, and the minus sign only with no
        /// minimum or a negative one; any other input must consist of digits only.
        /// </summary>
        private bool IsSymbolValid(string s) {
            if (s.Equals(NumberFormatInfo.CurrentInfo.NumberDecimalSeparator)
                    || s.Equals(NumberFormatInfo.CurrentInfo.NumberGroupSeparator))
                return Decimals != 0;
            if (s.Equals(NumberFormatInfo.CurrentInfo.NegativeSign))
                return MinimumValue.Equals(double.NaN) || MinimumValue < 0;
            foreach (char c in s)
                if (!Char.IsDigit(c))
                    return false;
            return true;
        }
    }
}
