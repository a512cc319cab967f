/*
 * A generic lookup control that pairs a text box, a text block and a button to pick one item of
 * type T from Source. A subclass passes its own parts to myButton001 after InitializeComponent. It
 * overrides GetObjekt to match the typed text, SetText to show the chosen item and OpenWindow01 to
 * supply the picker window. Every text change re-matches SelectedItem. Return confirms a match or
 * opens the picker, and F2 (when Source is set) or the button opens it directly. A confirmed
 * choice raises MoveNext, and a change of selection raises SelectedItemChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Norlero
{
    public class myButton01<T> : UserControl where T : class
    {
        /// <summary>
        /// Hides UserControl.Focus so that focusing the control also moves keyboard focus into the
        /// inner text box once myButton001 has stored it; before that only the control itself is
        /// focused.
        /// </summary>
        public new void Focus()
        {
            base.Focus();
            if (this.TextBox != null)
            {
                this.TextBox.Focus();
            }
        }

        public myButton01()
        {
            this.SelectedItem = default(T);
        }

        /// <summary>
        /// Raised after an item is confirmed by Return or by the picker window; as plain delegate
        /// fields, callers assign or combine handlers directly.
        /// </summary>
        public RoutedEventHandler MoveNext;
        /// <summary>
        /// Raised by the SelectedItem setter whenever it judges the selection changed, which
        /// includes every assignment of null.
        /// </summary>
        public RoutedEventHandler SelectedItemChanged;
        /// <summary>
        /// Meant to be called by the subclass constructor; until it runs TextBox and Button are
        /// null, which is why Focus and Empty check them.
        /// </summary>
        public void myButton001(TextBlock textBlock, TextBox textBox, Button button)
        {
            this.Focusable = true;
            this.TextBlock = textBlock;
            this.TextBox = textBox;
            this.Button = button;
            this.Button.Click += new RoutedEventHandler(Button_Click);
            this.TextBox.KeyDown += new KeyEventHandler(TextBox_KeyDown);
            this.TextBox.LostFocus += new RoutedEventHandler(TextBox_LostFocus);
            this.TextBox.TextChanged += new TextChangedEventHandler(TextBox_TextChanged);

        }

        /// <summary>
        /// Re-matching on every keystroke keeps SelectedItem in step with the text, so it is null
        /// while the text matches nothing.
        /// </summary>
        void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            SetObjekt();
        }

        /// <summary>
        /// On leaving the box, a text that matches nothing is cleared along with the text block, so
        /// an unmatched value does not stay behind.
        /// </summary>
        protected virtual void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            SetObjekt();
            if (this.SelectedItem == null)
            {
                Empty();
            }

        }

        void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Return with no match clears the text and opens the picker; with a match it commits
            // the item and raises MoveNext.
            if (e.Key == Key.Return || e.Key == Key.Return)
            {
                // Without a Source there is nothing to match or pick from, so the key is ignored.
                if (this.Source == null)
                {
                    return;
                }

                T obj = this.GetObjekt();

                if (obj == null)
                {
                    this.TextBox.Text = string.Empty;
                    this.OpenWindow();
                }
                else
                {
                    this.SelectedItem = obj;
                    if (this.MoveNext != null)
                    {
                        this.MoveNext(this, new RoutedEventArgs());
                    }
                }
            }
            else if (e.Key == Key.F2)
            {
                if (this.Source == null)
                {
                    return;
                }
                // F2 opens the picker without first trying to match the text.
                this.OpenWindow();
            }
        }

        void Button_Click(object sender, RoutedEventArgs e)
        {
            this.OpenWindow();
        }

        public TextBlock TextBlock { get; set; }
        public TextBox TextBox { get; set; }
        public Button Button { get; set; }
        /// <summary>
        /// Assigned by the subclass's OpenWindow01 each time the picker is opened.
        /// </summary>
        public myWindow01<T> MyWindow { get; set; }
        public List<T> Source { get; set; }

        /// <summary>
        /// Hook for subclasses to show the selected item; called only after a non-null item is
        /// assigned.
        /// </summary>
        protected virtual void SetText()
        {
        }

        public void Empty()
        {
            this.SelectedItem = default(T);
            if (this.TextBlock != null) { this.TextBlock.Text = string.Empty; }

            if (this.TextBox != null) { this.TextBox.Text = string.Empty; }
        }

        /// <summary>
        /// Subclasses return the Source item matching the current text, or null; the base version
        /// matches nothing.
        /// </summary>
        protected virtual T GetObjekt()
        {
            return default(T);
        }

        protected T selectedItem;
        /// <summary>
        /// Change is decided by reference comparison: assigning null always counts, even when
        /// already null, as does any item when the old one was null or a different instance.
        /// Setting item A twice raises SelectedItemChanged once; setting null twice raises it
        /// twice.
        /// </summary>
        public T SelectedItem
        {
            get { return this.selectedItem; }
            set
            {

                Boolean selectedItemChanged = false;
                if (value == null)
                {
                    selectedItemChanged = true;
                }
                else if (this.selectedItem == null)
                {
                    selectedItemChanged = true;
                }
                else if (this.selectedItem != null && this.selectedItem != value)
                {
                    selectedItemChanged = true;
                }

                this.selectedItem = value;

                // For null only the text block is blanked, leaving the typed text in the box for
                // further editing.
                if (value != null)
                {
                    SetText();
                }
                else
                {
                    if (this.TextBlock != null)
                    {
                        this.TextBlock.Text = string.Empty;

                    }
                }
                if (selectedItemChanged && this.SelectedItemChanged != null)
                {
                    SelectedItemChanged(this, new RoutedEventArgs());
                }

            }
        }

        /// <summary>
        /// Subclasses create the picker here and assign it to MyWindow, which OpenWindow reads
        /// right after this call.
        /// </summary>
        protected virtual void OpenWindow01()
        {
        }

        /// <summary>
        /// Shows the picker modally over Source; a chosen item is committed and raises MoveNext,
        /// while closing without a choice restores the earlier text and refocuses the box.
        /// </summary>
        private void OpenWindow()
        {
            // Saved before the dialog so a cancelled pick puts back what the box held when the
            // picker opened.
            string textBoxText = this.TextBox.Text;
            this.OpenWindow01();
            this.MyWindow.Source = this.Source;
            this.MyWindow.ShowDialog();
            if (this.MyWindow.SelectedItem != null)
            {
                this.SelectedItem = this.MyWindow.SelectedItem;
                if (this.MoveNext != null)
                {
                    this.MoveNext(this, new RoutedEventArgs());
                }
            }
            else
            {
                this.TextBox.Focus();
                this.TextBox.Text = textBoxText;
            }
        }

        /// <summary>
        /// Each assignment goes through the SelectedItem setter, so even a repeated null raises
        /// SelectedItemChanged.
        /// </summary>
        private void SetObjekt()
        {
            if (this.Source == null)
            {
                this.SelectedItem = default(T);
                return;
            }
            T obj = this.GetObjekt();
            if (obj == null)
            {
                this.SelectedItem = default(T);
                return;
            }

            this.SelectedItem = obj;

        }

        /// <summary>
        /// Unlike SetObjekt, a failed match only blanks the text block and leaves SelectedItem as
        /// it was.
        /// </summary>
        private void Empty01()
        {
            if (this.Source == null)
            {
                this.TextBlock.Text = string.Empty;
                return;
            }
            T obj = this.GetObjekt();
            if (obj == null)
            {
                this.TextBlock.Text = string.Empty;
                return;
            }
            this.SelectedItem = obj;

        }
    }


}
