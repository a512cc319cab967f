/*
 * A WPF control that loads one disposition record on a background thread and then hosts the
 * Objekt01 editor for it in its grid. The constructor builds the editor and wires the events.
 * Loaded shows a busy indicator and starts the worker. DoWork calls Objekt01.MyLoad, and on
 * completion the control either shows the error or binds and adds the editor, fills the header
 * button and plays Storyboard1. Both the back button and the editor's delete event reload the main
 * window's list through Window1.LoadObjekti, but the back path first asks Closing, which lets the
 * editor refuse.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.ComponentModel;
using Data01;
using Service01;
using Xceed.Wpf.Toolkit;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for Otpremnica001.xaml
    /// </summary>
    public partial class Otpremnica001 : UserControl, IWindow
    {
        Objekt01 objekt01;
        private Data01.vw_Dispozicija myObjekt;

        private DispozicijaService service = new DispozicijaService();
        private BackgroundWorker bw = new BackgroundWorker();

        public Boolean Binded { get; set; }
        public bool Refresh { get; set; }
        private IWindow window;


        public Otpremnica001(Int32 objektId, Data01.vw_Dispozicija myObjekt, List<Data01.vw_MainDispozicija> objekti, List<Data01.vw_MainDispozicijaKNT> objektiKnt,
            List<Data01.vw_Predmet> predmeti, List<Data01.vw_Dokument> svi_dokumenti, Main.Vrsta vrstaDisp = Main.Vrsta.Nista)
        {
            InitializeComponent();

            this.myObjekt = myObjekt;

            objekt01 = new Objekt01(objektId, myObjekt, objekti, objektiKnt, predmeti, svi_dokumenti, false, vrstaDisp);
            // After a delete the list is reloaded with no id to select.
            objekt01.Delete0001 += new EventHandler(objekt01_Delete01);


            // The button stays disabled and serves only to show the record's header text.
            btnDispozicija.IsEnabled = false;
            btnBack.Click += new System.Windows.RoutedEventHandler(btnBack_Click);
            Loaded += new RoutedEventHandler(Otpremnica001_Loaded);


            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);        
        }

        void objekt01_Delete01(object sender, EventArgs e)
        {
            (Application.Current.MainWindow as Window1).LoadObjekti(false, Norlero.Main.Vrsta01, null, objekt01.objekti, objekt01.objektiKnt, true);
        }

        void btnBack_Click(object sender, RoutedEventArgs e)
        {
            if (!Closing())
                return;

            // The id is read before the list reloads, so the list can reselect the same record.
            Int32 oldObjektId = objekt01.objekt.DispozicijaId;

            (Application.Current.MainWindow as Window1).LoadObjekti(false, Norlero.Main.Vrsta01, oldObjektId, objekt01.objekti, objekt01.objektiKnt, true);
        }

        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
            busyIndicator.IsBusy = false;
            // A non-null Result holds the message from MyLoad, and in that case the editor is
            // never added or bound.
            if (e.Result != null)
            {
                
                Xceed.Wpf.Toolkit.MessageBox.Show(e.Result.ToString());
                return;
            }

            btnDispozicija.IsEnabled = true;
            objekt01.MyBind();
            grid.Children.Add(objekt01);

            btnDispozicija.IsEnabled = false;
            // The header shows three lines: place, then document mark and description, then
            // subject number and description.
            btnDispozicija.Content = objekt01.objekt.Mjesto01Opis + "\r\n" +
                    "Dokument: " + objekt01.objekt.DokumentOznaka + " - " + objekt01.objekt.DokumentOpis + "\r\n" +
                    "Predmet: " + objekt01.objekt.PredmetBroj + " - " + objekt01.objekt.PredmetOpis;

            // From here on, Closing consults the editor before leaving.
            window = objekt01;
            (FindResource("Storyboard1") as System.Windows.Media.Animation.Storyboard).Begin(this);
        }

        /// <summary>
        /// Runs on the worker thread, so it only calls MyLoad and touches no controls.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            string error = string.Empty;
            if (!objekt01.MyLoad(ref error))
                e.Result = error;
        }

        void Otpremnica001_Loaded(object sender, RoutedEventArgs e)
        {
            this.Cursor = Cursors.Wait;
            // Anything at index 1 is an editor from an earlier load, so it is removed to keep a
            // second Loaded from stacking two editors.
            if (grid.Children.Count > 1)
                grid.Children.RemoveAt(1);

            busyIndicator.BusyContent = "Učitavam dispoziciju...";
            busyIndicator.IsBusy = true;
            bw.RunWorkerAsync();
        }


        public bool MyLoad(ref string error)
        {
            // Once MyBind has run, later calls return true at once.
            if (this.Binded)
                return true;
            try
            {
                
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }

            return true;
        }
        public void MyBind()
        {
            this.Binded = true;
        }
        public bool Closing()
        {
            // When IsRadnik001(false) is false, leaving is allowed without asking the editor.
            if (!Main.IsRadnik001(false))
                return true;

            if (null != window)
            {
                Boolean result = false;
                // The editor decides through result, and on true the reference is dropped so later
                // calls pass straight through.
                window.BeforeChange(false, null, ref result);
                if (result)
                    window = null;
                return result;
            }
            return true;
        }
        public void BeforeChange(Boolean gridChange, EventArgs e, ref Boolean canContinue)
        {
            // This control itself never blocks a change.
            canContinue = true;
        }
    }
}
