/*
 * Computes several display variants of one input string once, in the constructor, and exposes each
 * as a property.
 */
using PomocniLibrary;  

namespace ControlLibrary
{
    public class MyText
    {
        public MyText(string text)
        {
            Text = text;
            // A null text throws here; ToUpper follows the current culture.
            BigText = Text.ToUpper();
            Text01 = Text.FirstCharToUpper();
            Text001 = Text01.EndItWidth01(":");
            GetText = Text01.EndItWidth01("...");
            // ErrorText, like BigText, starts from raw Text; the other suffixed variants start
            // from Text01.
            ErrorText = Text.EndItWidth01(", ");
            RecenicaText = Text01.EndItWidth01(".");
            UpitnikText = Text01.EndItWidth01("?");
            SpaceEndText = Text01.RemoveEndChars("?").EndItWidth01(" ");
        }
        /// <summary>
        /// Derived properties are not recomputed if Text changes later.
        /// </summary>
        public string Text { get; protected set; }
        public string BigText { get; protected set; }
        public string ErrorText { get; protected set; }
        public string Text01 { get; protected set; }
        public string Text001 { get; protected set; }
        public string GetText { get; protected set; }
        public string RecenicaText { get; protected set; }
        public string UpitnikText { get; protected set; }
        public string SpaceEndText { get; protected set; }
    }
}
