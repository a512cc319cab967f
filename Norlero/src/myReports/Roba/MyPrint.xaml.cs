/*
 * Fills the text cells of one printed row from a single RobaUlaz record. The constructor stores
 * the record and the ukupno flag, then calls MyBind at once, so the row is populated as soon as it
 * is created. When ukupno is true, only the BrojKoleta, Brutto and Cijena cells keep record
 * values; the date cell shows a bold, right-aligned label and every other text cell is emptied.
 */
using Norlero.myReports.Roba01;
using PomocniLibrary;
using System.Windows;
using System.Windows.Controls;
namespace Norlero.myReports.Roba
{
    public partial class MyPrint : UserControl
    {
        private RobaUlaz robaUlaz;
        /// <summary>
        /// Set only in the constructor, so MyBind always takes the same branch for a given
        /// instance.
        /// </summary>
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
                // The price text is followed by a single space and the record's Valuta.
                txtCijena.Text = robaUlaz.Cijena.ToString001(2, true) + " " + robaUlaz.Valuta;
                txtDispozicija.Text = "";
                txtIsprava.Text = "";
                txtNadnevak.Text = "Ukupno:  ";
                txtNadnevak.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                txtNadnevak.FontWeight = System.Windows.FontWeights.Bold;
                txtNazivRobe.Text = "";
                txtOznakaCarinskogPostupka.Text = "";
                txtOznakaPrethodnogCarinskogPostupka.Text = "";
                txtPakiranje.Text = "";
                txtRedniBroj.Text = "";

                // Keeps only the right-hand edge of the row-number cell's border, at 0.25.
                borderRedniBroj.BorderThickness = new Thickness(0, 0, 0.25, 0);

            }
            else
            {
                txtBrojKoleta.Text = robaUlaz.BrojKoleta.ToString01();
                txtBrutto.Text = robaUlaz.Brutto.ToString001(2, false);
                txtCijena.Text = robaUlaz.Cijena.ToString001(2, true) + " " + robaUlaz.Valuta;
                txtDispozicija.Text = robaUlaz.Dispozicija;
                txtIsprava.Text = robaUlaz.IspravaOpis;
                // Dots in this custom pattern are literal, giving a two-digit day and month, a
                // four-digit year and a closing dot.
                txtNadnevak.Text = robaUlaz.Datum.ToString("dd.MM.yyyy.");
                txtNazivRobe.Text = robaUlaz.NazivRobe;
                txtOznakaCarinskogPostupka.Text = robaUlaz.OznakaCarinskogPostupka;
                txtOznakaPrethodnogCarinskogPostupka.Text = robaUlaz.OznakaPrethodnogCarinskogPostupka;
                txtPakiranje.Text = robaUlaz.Pakiranje;
                // A RedniBroj of 3 is shown as "3.".
                txtRedniBroj.Text = robaUlaz.RedniBroj.ToString() + ".";
            }

        }
    }
}
