/*
 * A TextBox that passes Key.Tab to Common.Send when Enter is pressed. When Numeric is set, the
 * decimal key that the current culture does not use becomes that culture's separator. For example,
 * under a culture whose separator is a comma, pressing the period key inserts a comma.
 */
using System.Windows.Controls;
using System.Globalization;
using System.Windows.Input;
using System.Windows;

namespace ControlLibrary
{
    public class TextBox01: TextBox
    {
        public bool Chemistry { get; set; }
        public bool Numeric { get; set; }

        public TextBox01()
        {
            this.Chemistry = false;
            this.KeyDown += new KeyEventHandler(TextBox01_KeyDown);
        }

        void TextBox01_KeyDown(object sender, KeyEventArgs e)
        {
            // Checked before Numeric, so Enter is redirected on every instance.
            if (e.Key == Key.Return || e.Key == Key.Return)
            {
                Common.Send(Key.Tab);
                return;
            }
            if (!this.Numeric)
            {
                return;
            }
            var v2 = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (v2 == ",")
            {
                if (e.Key == Key.OemPeriod)
                {
                    // Marking the key as handled stops the period. A synthetic TextInput event
                    // carrying a comma is then raised on the box, so the comma is inserted as if
                    // it had been typed.
                    e.Handled = true;
                    RoutedEvent textInputEvent = System.Windows.Input.TextCompositionManager.TextInputEvent;
                    System.Windows.Controls.TextBox src = (System.Windows.Controls.TextBox)sender;
                    src.RaiseEvent(new TextCompositionEventArgs(InputManager.Current.PrimaryKeyboardDevice, new TextComposition(InputManager.Current, src, ","))
                    {
                        RoutedEvent = textInputEvent
                    });
                    return;
                }
            }
            else if (v2 == ".")
            {
                // The mirror case, for cultures that use a period. Any other separator leaves keys
                // untouched.
                if (e.Key == Key.OemComma)
                {
                    e.Handled = true;
                    RoutedEvent textInputEvent = System.Windows.Input.TextCompositionManager.TextInputEvent;
                    System.Windows.Controls.TextBox src = (System.Windows.Controls.TextBox)sender;
                    src.RaiseEvent(new TextCompositionEventArgs(InputManager.Current.PrimaryKeyboardDevice, new TextComposition(InputManager.Current, src, "."))
                    {
                        RoutedEvent = textInputEvent
                    });
                    return;
                }
            }
            return;
        }
    }
}
