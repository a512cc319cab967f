/*
 * A plain container of MyText values with no behaviour of its own. Every property is a public
 * auto-property that stays null until a caller assigns it, so any consumer must set each text it
 * later reads. Blank lines group related entries, such as a base text and its 01 variant.
 */
using PomocniLibrary;

namespace ControlLibrary
{
    public class MyWindowText
    {
        public MyText Novi { get; set; }
        public MyText Izbrisi { get; set; }
        public MyText View { get; set; }

        public MyText NoviUpitnik { get; set; }
        public MyText SaveUpitnik { get; set; }
        public MyText IzbrisiUpitnik { get; set; }

        public MyText BusyWindow { get; set; }
        public MyText BusyWindow01 { get; set; }

        public MyText Brisanje { get; set; }
        public MyText Brisanje01 { get; set; }

        public MyText Copy { get; set; }
        public MyText Copy01 { get; set; }

        public MyText Kopy { get; set; }
        public MyText AddModeTopText { get; set; }
        public MyText UpdateModeTopText { get; set; }

        public MyText AddError { get; set; }
        public MyText UpdateError { get; set; }
        public MyText IzbrisiError { get; set; }

        public MyText Osvjezi { get; set; }
        public MyText Osvjezi01 { get; set; }
        public MyText OsvjeziText { get; set; }

        public MyText BrojText { get; set; }

    }
}
