/*
 * Writes one RobaUlaz record into a print row of BrojKoleta, Brutto, Cijena, Dispozicija, Isprava,
 * date, OznakaPrethodnogCarinskogPostupka and RedniBroj cells. The constructor stores the record
 * and the flag and binds immediately, so callers need no separate MyBind call. With ukupno set,
 * the three numeric cells keep their values, the other text cells are blanked, and the date cell
 * shows a bold right-aligned label.
 */
using Norlero.myReports.Roba;
using PomocniLibrary;
using System.Windows;
using System.Windows.Controls;

namespace Norlero.myReports.Roba01
{
    public partial class MyPrint : UserControl
    {
        private RobaUlaz robaUlaz;
        private bool ukupno;
        public MyPrint(RobaUlaz robaUlaz, bool ukupno = false)
        {
            InitializeComponent();
            this.robaUlaz = robaUlaz;
            this.ukupno = ukupno;
            MyBind();
        }
        public void MyBind()
        {
            if (ukupno)
            {
                txtBrojKoleta.Text = robaUlaz.BrojKoleta.ToString01();
                txtBrutto.Text = robaUlaz.Brutto.ToString001(2, false);
                // The price text is followed by a space and the record's Valuta.
                txtCijena.Text = robaUlaz.Cijena.ToString001(2, true) + " " + robaUlaz.Valuta;
                txtDispozicija.Text = "";
                txtIsprava.Text = "";
                txtNadnevak.Text = "Ukupno:  ";
                txtNadnevak.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                txtNadnevak.FontWeight = System.Windows.FontWeights.Bold;
                txtOznakaPrethodnogCarinskogPostupka.Text = "";
                txtRedniBroj.Text = "";
                // The else branch leaves this border, the alignment and the font weight untouched.
                borderRedniBroj.BorderThickness = new Thickness(0, 0, 0.25, 0);

            }
            else
            {
                txtBrojKoleta.Text = robaUlaz.BrojKoleta.ToString01();
                txtBrutto.Text = robaUlaz.Brutto.ToString001(2, false);
                txtCijena.Text = robaUlaz.Cijena.ToString001(2, true) + " " + robaUlaz.Valuta;
                txtDispozicija.Text = robaUlaz.Dispozicija;
                txtIsprava.Text = robaUlaz.IspravaOpis;
                txtNadnevak.Text = robaUlaz.Datum.ToString("dd.MM.yyyy.");
                txtOznakaPrethodnogCarinskogPostupka.Text = robaUlaz.OznakaPrethodnogCarinskogPostupka;
                // RedniBroj gets a trailing dot, so 7 becomes "7.".
                txtRedniBroj.Text = robaUlaz.RedniBroj.ToString() + ".";
            }
        }
    }
}
