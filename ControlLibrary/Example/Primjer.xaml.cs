using System.Windows;

namespace Example
{
    /// <summary>
    /// A TabWindow with one page: its button loads the page on first use and shows it again after.
    /// </summary>
    public partial class Primjer
    {
        private Osobe osobe;

        public Primjer()
        {
            InitializeComponent();
            TabWindow01(mainGrid, grid01, grid02);
        }

        public override bool MyLoad(ref string error)
        {
            return true;
        }

        protected override void EnableButtons()
        {
            btnOsobe.IsEnabled = true;
        }

        private void btnOsobe_Click(object sender, RoutedEventArgs e)
        {
            if (!ButtonClickBegin(btnOsobe, "Učitavam osobe..."))
                return;

            if (osobe == null)
            {
                osobe = new Osobe();
                NullWindow01(osobe);
            }
            else
            {
                NotNullWindow01(osobe);
            }
        }
    }
}
