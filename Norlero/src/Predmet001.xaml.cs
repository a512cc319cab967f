/*
 * A dialog for choosing a vw_Predmet and a vw_Dokument from lists passed to the constructor, with
 * the items matching the given ids preselected. On load, MyBind fills the two pickers once,
 * guarded by Binded. Save checks that both are chosen, copies their ids into PredmetId and
 * DokumentId and sets DialogResult true; Cancel sets it false. After a true result, the chosen ids
 * are available from these properties.
 */
using Data01;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Xceed.Wpf.Toolkit;

namespace Norlero
{
    public partial class Predmet001 : Window
    {
        public bool Binded { get; set; }
        public int PredmetId { get; set; }
        public int DokumentId { get; set; }

        List<vw_Dokument> dokumenti = new List<vw_Dokument>();
        List<vw_Predmet> predmeti = new List<vw_Predmet>();


        public Predmet001(int predmetId, List<vw_Predmet> predmeti, int dokumentId, List<vw_Dokument> dokumenti)
        {
            InitializeComponent();
            PredmetId = predmetId;
            this.predmeti = predmeti;
            DokumentId = dokumentId;
            this.dokumenti = dokumenti;
            this.Loaded += Predmet001_Loaded;
            // Raising MoveNext on the document picker moves focus to Save, while MoveNext on the
            // predmet picker keeps focus on that picker.
            btnDokument.MoveNext += DocumentFind;
            btnPredmet.MoveNext += PredmetFind;
        }

        private void DocumentFind(object sender, RoutedEventArgs e)
        {
            btnSave.Focus();
        }

        private void PredmetFind(object sender, RoutedEventArgs e)
        {
            btnPredmet.Focus();
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try { this.DragMove(); }
            catch { }
        }

        private void Predmet001_Loaded(object sender, RoutedEventArgs e)
        {
            this.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Transparent);
            MyBind();
        }
        public bool MyLoad(ref string error)
        {
            return true;
        }
        /// <summary>
        /// Binded turns later calls into no-ops; if no item carries the given id, FirstOrDefault
        /// returns null and that picker starts without a selection, which Validacija then rejects.
        /// </summary>
        public void MyBind()
        {
            if (Binded)
            {
                return;
            }
            btnPredmet.Source = predmeti;
            vw_Predmet obj = predmeti.FirstOrDefault(n => n.PredmetId == this.PredmetId);
            btnPredmet.SelectedItem = obj;

            btnDokument.Source = dokumenti;
            vw_Dokument gobj = dokumenti.FirstOrDefault(n => n.DokumentId == this.DokumentId);
            btnDokument.SelectedItem = gobj;
            Binded = true;
        }

        private bool Validacija()
        {
            // Each missing field is appended with a trailing ", ", and the message is compared
            // against this unchanged prefix to detect whether anything was added.
            string message = "Potrebno je unijeti ";
            if (btnPredmet.SelectedItem == null)
            {
                message += "predmet, ";
            }
            if (btnDokument.SelectedItem == null)
            {
                message += "dokument, ";
            }
            if (message != "Potrebno je unijeti ")
            {
                // The last two characters are cut, so with both fields missing "Potrebno je
                // unijeti predmet, dokument, " becomes "Potrebno je unijeti predmet, dokument"
                // before the period is appended.
                message = message.Remove(message.Length - 2, 2);
                Xceed.Wpf.Toolkit.MessageBox.Show(message + ".", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            return true;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (!Validacija())
            {
                return;
            }
            if (btnPredmet.SelectedItem != null && btnDokument.SelectedItem != null)
            {
                // The ids of the selected items replace the ids passed to the constructor, so the
                // properties hold the user's choice.
                this.PredmetId = btnPredmet.SelectedItem.PredmetId;
                this.DokumentId = btnDokument.SelectedItem.DokumentId;
                this.DialogResult = true;
            }
            else
                this.DialogResult = false;

            Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            Close();
        }
    }
}
