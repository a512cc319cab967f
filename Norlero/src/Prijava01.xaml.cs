using System.Windows;
using System.Windows.Input;
using Data01;
using Service01;

namespace Norlero
{
    /// <summary>
    /// Signs the user in through MyMembership.TestPassword; on success the dialog result is true
    /// and Main holds the user and the role flags. A refusal shows the service's message and the
    /// window stays.
    /// </summary>
    public partial class Prijava01 : Window
    {
        public Prijava01()
        {
            InitializeComponent();
            Loaded += (s, e) => txtKorisnickoIme.Focus();
        }

        private void btnPrijava_Click(object sender, RoutedEventArgs e)
        {
            vw_Korisnik korisnik = null;
            string poslovniSubjekt = null;
            string error = string.Empty;

            bool ok;
            this.Cursor = Cursors.Wait;
            try
            {
                ok = new MyMembership().TestPassword(txtKorisnickoIme.Text.Trim(), txtLozinka.Password, ref korisnik, ref poslovniSubjekt, ref error);
            }
            catch (System.Exception ex)
            {
                ok = false;
                error = "Ne mogu pristupiti programu. Greška je:\r\n" + ex.Message;
            }
            this.Cursor = Cursors.Arrow;

            if (!ok)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show(error, "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                txtLozinka.Focus();
                return;
            }

            Main.Prijava(korisnik, poslovniSubjekt);
            DialogResult = true;
        }
    }
}
