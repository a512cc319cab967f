/*
 * Edits a list of goods rows tied to one kntId in a grid and saves them through RobaKntService.
 * The constructor stores the caller's list and snapshots it, Loaded binds the grid, and cell and
 * text handlers write parsed values straight into the grid's current row. Saving runs on a
 * BackgroundWorker while a modal busy window plays two storyboards; the worker's end and the first
 * storyboard's end are matched so the success animation starts once, and the second storyboard's
 * end hides the busy window and may close this one. On close, rows are compared with the snapshot
 * and the user can save, discard or stay.
 */
using Service01;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PomocniLibrary;
using MessageBox = Xceed.Wpf.Toolkit.MessageBox;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for Roba0001.xaml
    /// </summary>
    public partial class Roba0001 : Window
    {
        /// <summary>
        /// Used from the worker thread in Save, not from the UI thread.
        /// </summary>
        RobaKntService service = new RobaKntService();
   
        private BackgroundWorker bw = new BackgroundWorker();
        public bool Binded { get; set; }
        /// <summary>
        /// One busy window is created per editor and reused for every save, so its Storyboard1End
        /// flag and text carry over between saves.
        /// </summary>
        BusyWindow busyWindow = new BusyWindow(false, false);
        List<Data01.vw_DispozicijaRobaKNT> objekti { get; set; }
        List<Data01.vw_DispozicijaRobaKNT> objekti01 { get; set; }
    

        /// <summary>
        /// Written into KNT_Id of every checked row after a successful update, and passed to the
        /// service with the list.
        /// </summary>
        int kntId;
        /// <summary>
        /// Set from the close prompt's outcome; keeps StoryBoard2_Completed from calling Close on a
        /// window that is already closing.
        /// </summary>
        bool closing = false;
        /// <summary>
        /// Set true by the worker only after Save succeeds. Save01 and the closing handler read it
        /// as the outcome of the last save.
        /// </summary>
        bool save = false;
  

        /// <summary>
        /// Set when the worker succeeds before the first storyboard ends, so StoryBoard_Completed
        /// starts the success animation instead; cleared whenever it is consumed.
        /// </summary>
        bool canRunUspjeh = false;
        public Roba0001(List<Data01.vw_DispozicijaRobaKNT> objekti, int kntId)
        {

            InitializeComponent();

            objekti01 = new List<Data01.vw_DispozicijaRobaKNT>();
            TextBox a = new TextBox();
            
            grid001.EqualWidth = false;
            this.Closing += Window_Closing;
            btnSave.IsEnabled = true;

            bw.DoWork += bw_DoWork;
            bw.RunWorkerCompleted += bw_RunWorkerCompleted;

            busyWindow.StoryBoard.Completed += StoryBoard_Completed;
            busyWindow.StoryBoard2.Completed += StoryBoard2_Completed;

            this.kntId = kntId;

            this.objekti = objekti;

            // With a null list no snapshot is taken. In that case IsKompanijaChanged reports no
            // changes on close.
            if (objekti != null)
            {
                Clone();
            }
            this.Loaded += Dispozicija0001_Loaded;
        }


        /// <summary>
        /// Focusing a cell puts it into edit mode and moves focus to the first Control inside it. A
        /// checkbox is toggled at once, so one click changes it, and the new value is copied onto
        /// the grid's current row.
        /// </summary>
        void DataGrid_CellGotFocus(object sender, RoutedEventArgs e)
        {
            if (e.OriginalSource.GetType() == typeof(DataGridCell))
            {
                var dataGrid = (DataGrid)sender;
                //beginedit
                dataGrid.BeginEdit(e);


                //set focus to the first control contained in the cell
                var contentControl = ControlLibrary.Common.GetVisualChild<Control>(e.OriginalSource as DataGridCell);
                if (contentControl != null)
                {
                    contentControl.Focus();

                    if (contentControl is CheckBox)
                    {
                        (contentControl as CheckBox).IsChecked = !(contentControl as CheckBox).IsChecked.Value;
                        var aaa = dataGrid.CurrentItem as Data01.vw_DispozicijaRobaKNT;

                        if (aaa != null)
                        {
                            aaa.IsChecked = (contentControl as CheckBox).IsChecked;
                        }
                    }
                }
            }
        }

        private void Pakiranje_TextChanged(object sender, TextChangedEventArgs e)
        {
            var aa = sender as TextBox;
            // Text changes made while the box has neither keyboard focus nor mouse capture are
            // ignored, so values the grid sets itself don't overwrite the row.
            if (aa.IsMouseCaptureWithin || aa.IsKeyboardFocusWithin)
            {
                var bb = grid001.CurrentItem as Data01.vw_DispozicijaRobaKNT;
                if (bb == null)
                {
                    return;
                }

                // Rows without a pieces-per-package count are left untouched: neither Pakiranje
                // nor BrojKomada changes.
                if (bb.BrojKomadaUPakiranju == null)
                {
                    return;
                }


                // Empty or unparsable text clears both Pakiranje and BrojKomada and blanks the
                // displayed count in column 7. Text such as "2.5" fails Int32.TryParse and takes
                // this path.
                if (string.IsNullOrWhiteSpace(aa.Text))
                {
                    bb.Pakiranje = null;
                    bb.BrojKomada = null;
                    grid001.GetCell(grid001.GetRowIndex(aa.Parent as DataGridCell), 7).Content = null;
                    return;
                }
                Int32 broj = 0;
                if (!Int32.TryParse(aa.Text, out broj))
                {
                    bb.Pakiranje = null;
                    bb.BrojKomada = null;
                    grid001.GetCell(grid001.GetRowIndex(aa.Parent as DataGridCell), 7).Content = null;
                    return;
                }
                // Example: 3 packages with BrojKomadaUPakiranju 12 gives BrojKomada 36, and 36 is
                // written into column 7 of the row that holds this text box.
                bb.Pakiranje = broj;
                bb.BrojKomada = broj * bb.BrojKomadaUPakiranju;

                grid001.GetCell(grid001.GetRowIndex(aa.Parent as DataGridCell), 7).Content = bb.BrojKomada.ToString001();

            }

        }

        private void Netto_TextChanged(object sender, TextChangedEventArgs e)
        {
            var aa = sender as TextBox;
            // Same focus rule and same clearing on empty or non-integer input as the other text
            // handlers; only Netto is written.
            if (aa.IsMouseCaptureWithin || aa.IsKeyboardFocusWithin)
            {
                var bb = grid001.CurrentItem as Data01.vw_DispozicijaRobaKNT;
                if (bb == null)
                {
                    return;
                }
                if (string.IsNullOrWhiteSpace(aa.Text))
                {
                    bb.Netto = null;
                    return;
                }
                Int32 broj = 0;
                if (!Int32.TryParse(aa.Text, out broj))
                {
                    bb.Netto = null;
                    return;
                }
                bb.Netto = broj;
            }


        }

        private void BrojKomada_TextChanged(object sender, TextChangedEventArgs e)
        {
            var aa = sender as TextBox;
            // BrojKomada typed directly overrides the value derived from Pakiranje until Pakiranje
            // is edited again.
            if (aa.IsMouseCaptureWithin || aa.IsKeyboardFocusWithin)
            {
                var bb = grid001.CurrentItem as Data01.vw_DispozicijaRobaKNT;
                if (bb == null)
                {
                    return;
                }
                if (string.IsNullOrWhiteSpace(aa.Text))
                {
                    bb.BrojKomada = null;
                    return;
                }
                Int32 broj = 0;
                if (!Int32.TryParse(aa.Text, out broj))
                {
                    bb.BrojKomada = null;
                    return;
                }
                bb.BrojKomada = broj;
            }


        }

        private void Volumen_TextChanged(object sender, TextChangedEventArgs e)
        {
            var aa = sender as TextBox;
            // Volumen is written here, but IsKompanijaChanged doesn't compare it, so an edit to it
            // alone raises no prompt on close.
            if (aa.IsMouseCaptureWithin || aa.IsKeyboardFocusWithin)
            {
                var bb = grid001.CurrentItem as Data01.vw_DispozicijaRobaKNT;
                if (bb == null)
                {
                    return;
                }
                if (string.IsNullOrWhiteSpace(aa.Text))
                {
                    bb.Volumen = null;
                    return;
                }
                Int32 broj = 0;
                if (!Int32.TryParse(aa.Text, out broj))
                {
                    bb.Volumen = null;
                    return;
                }
                bb.Volumen = broj;
            }


        }


        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // If this check fails the handler returns before touching e.Cancel, so the window
            // closes without a prompt.
            if (!Main.IsRadnik001(false))
            {
                return;
            }
            SetBusyWindowPosition();
            var cc = true;
            // BeforeChange may run a full save and only returns after the busy window's dialog
            // ends, so save already holds that save's outcome here.
            BeforeChange(false, e, ref cc);
            closing = cc;
            e.Cancel = !cc;
            this.DialogResult = save;

        }


        /// <summary>
        /// MyBind guards against binding twice if Loaded is raised again.
        /// </summary>
        private void Dispozicija0001_Loaded(object sender, RoutedEventArgs e)
        {
            MyBind();
        }


        /// <summary>
        /// Records that the first animation has ended. If the worker already succeeded, the success
        /// animation starts now; otherwise bw_RunWorkerCompleted starts it later.
        /// </summary>
        private void StoryBoard_Completed(object sender, EventArgs e)
        {
            busyWindow.Storyboard1End = true;
            if (canRunUspjeh)
            {
                canRunUspjeh = false;
                busyWindow.Uspjeh();
            }
        }
        /// <summary>
        /// Ends a save cycle: hides the busy window, restores the cursor and re-enables saving.
        /// After a successful save started from the button, the editor closes itself; any exception
        /// from Close is swallowed.
        /// </summary>
        private void StoryBoard2_Completed(object sender, EventArgs e)
        {
            busyWindow.Visibility = Visibility.Hidden;
            this.Cursor = System.Windows.Input.Cursors.Arrow;
            btnSave.IsEnabled = true;

            if (save && !closing)
            {
                try
                {
                    Close();
                }
                catch
                {
                }
               
            }
        }
 

        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            this.Cursor = System.Windows.Input.Cursors.Arrow;

            // A non-null result is the error text from the worker, including an empty string when
            // Save failed without a message, so any failure takes this branch.
            if (e.Result != null)
            {
                this.Cursor = System.Windows.Input.Cursors.Arrow;
                busyWindow.Visibility = Visibility.Hidden;
                MessageBox.Show(e.Result.ToString(), "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);
                if (!busyWindow.Storyboard1End)
                    busyWindow.StoryBoard.Stop();
                btnSave.IsEnabled = true;
                return;

            }

            // On success, whichever finishes last, the worker or the first storyboard, starts
            // Uspjeh exactly once.
            if (busyWindow.Storyboard1End)
            {
                canRunUspjeh = false;
                busyWindow.Uspjeh();
            }
            else
            {
                canRunUspjeh = true;
            }

        }
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {

            string error = null;

            error = "";
            // error starts as an empty string, so e.Result is never null on a failed save.
            if (!Save(ref error))
            {
                e.Result = error;
                return;
            }

            save = true;

        }


        /// <summary>
        /// Sets canContinue to true when nothing changed, the user answers No (edits are rolled
        /// back to the snapshot), or a Yes-triggered save succeeds; Cancel or an exception leaves
        /// it false. gridChange and e are not read.
        /// </summary>
        public void BeforeChange(bool gridChange, EventArgs e, ref bool canContinue)
        {
            try
            {

                canContinue = false;

                if (!IsKompanijaChanged())
                {
                    canContinue = true;

                    return;
                }


                var msg = MessageBox.Show("Roba je promijenjena. Hoćete li spremiti promjene?", "Dispozicija", MessageBoxButton.YesNoCancel, MessageBoxImage.Exclamation);
                if (msg == System.Windows.MessageBoxResult.No)
                {
                    Clone01();
                    canContinue = true;
                    return;
                }

                if (msg == System.Windows.MessageBoxResult.Cancel)
                {
                    canContinue = false;
                    return;
                }

                canContinue = Save01();


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Rows are matched by RobaId. A row with no snapshot match, a different IsChecked, Netto,
        /// Pakiranje or BrojKomada counts as a change. Example: Netto 100 in the snapshot and 120
        /// now returns true.
        /// </summary>
        bool IsKompanijaChanged()
        {
            if (objekti == null)
            {
                return false;
            }
            foreach (var objekt in objekti)
            {
                var objekt01 = objekti01.FirstOrDefault(n => n.RobaId == objekt.RobaId);
                if (objekt01 == null)
                {
                    return true;
                }
                // IsChecked is read through Value on both sides, so both rows must carry a value
                // here.
                if (objekt.IsChecked.Value != objekt01.IsChecked.Value)
                {
                    return true;
                }
                if (objekt.Netto != objekt01.Netto
                    || objekt.Pakiranje != objekt01.Pakiranje
                    || objekt.BrojKomada != objekt01.BrojKomada)
                    {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// This takes a snapshot of the editable rows to compare against for unsaved changes. It is
        /// rebuilt after every successful save, so the new state becomes the baseline. Volumen is
        /// copied but not compared.
        /// </summary>
        void Clone()
        {
            objekti01 = new List<Data01.vw_DispozicijaRobaKNT>();
            foreach (var item in objekti)
            {
                Data01.vw_DispozicijaRobaKNT objekt = new Data01.vw_DispozicijaRobaKNT();
                objekt.BrojKomada = item.BrojKomada;
                objekt.BrojKomadaUPakiranju = item.BrojKomadaUPakiranju;
                objekt.KNT_Id = item.KNT_Id;
                objekt.Pakiranje = item.Pakiranje;
                objekt.DispozicijaId = item.DispozicijaId;
                objekt.IsChecked = item.IsChecked;
                objekt.Naziv = item.Naziv;
                objekt.Netto = item.Netto;
                objekt.PakiranjeJmj = item.PakiranjeJmj;
                
                objekt.RobaId = item.RobaId;
                objekt.TrgovackiNaziv = item.TrgovackiNaziv;
                objekt.VrstaPakiranjaNaziv = item.VrstaPakiranjaNaziv;
                objekt.Volumen = item.Volumen;
                objekti01.Add(objekt);
            }
        }

        /// <summary>
        /// Rebuilds objekti as new copies of the snapshot, discarding edits; the Objekti property
        /// returns this new list afterwards.
        /// </summary>
        void Clone01()
        {
            objekti = new List<Data01.vw_DispozicijaRobaKNT>();
            foreach (var item in objekti01)
            {
                Data01.vw_DispozicijaRobaKNT objekt = new Data01.vw_DispozicijaRobaKNT();
                objekt.BrojKomada = item.BrojKomada;
                objekt.BrojKomadaUPakiranju = item.BrojKomadaUPakiranju;
                objekt.KNT_Id = item.KNT_Id;
                objekt.Pakiranje = item.Pakiranje;
                objekt.DispozicijaId = item.DispozicijaId;
                objekt.IsChecked = item.IsChecked;
                objekt.Naziv = item.Naziv;
                objekt.Netto = item.Netto;
                objekt.PakiranjeJmj = item.PakiranjeJmj;

                objekt.RobaId = item.RobaId;
                objekt.TrgovackiNaziv = item.TrgovackiNaziv;
                objekt.VrstaPakiranjaNaziv = item.VrstaPakiranjaNaziv;
                objekt.Volumen = item.Volumen;
                objekti.Add(objekt);
            }
        }

        void DisableButtons()
        {

            btnSave.IsEnabled = false;

        }

        public bool MyLoad(ref string error)
        {


            return true;
        }


        public List<Data01.vw_DispozicijaRobaKNT> Objekti
        {
            get
            {
                return objekti;
            }
        }


        /// <summary>
        /// ItemsSource is set once; a second call does nothing, even if objekti has since been
        /// replaced.
        /// </summary>
        public void MyBind()
        {
            if (Binded)
                return;
            grid001.ItemsSource = objekti;
            Binded = true;
        }

        /// <summary>
        /// Checks nothing yet and returns true; Save01 depends on it returning false to stop before
        /// any busy window appears.
        /// </summary>
        bool Validacija()
        {
            string greske = "Potrebno je unijeti ";
            if (greske != "Potrebno je unijeti ")
            {
                // Drops the last two characters of the built message before the closing period is
                // added.
                greske = greske.Remove(greske.Length - 2, 2);
                MessageBox.Show(greske + ".", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            return true;


        }

        /// <summary>
        /// Runs on the worker thread. Only after the service reports success are KNT_Id values set
        /// and the snapshot rebuilt, so a failed update keeps the old baseline and the close prompt
        /// still sees the edits.
        /// </summary>
        bool Save(ref string error)
        {
            try
            {
                bool rez = service.Update(objekti, ref error, kntId);
                if (rez == true)
                {
                    SaveObject();
                    if (objekti != null)
                    {
                        Clone();
                    }

                }
                return rez;
            }


            catch (Exception ex)
            {
                // Exceptions are turned into error text rather than rethrown, so
                // bw_RunWorkerCompleted shows them in the message box.
                error = Pomocna.Error(ex, "roba", "");
                return false;
            }

        }





        void AfterSave()
        {

        }


        /// <summary>
        /// Checked rows get kntId and unchecked rows get null. It runs before Clone, so the
        /// snapshot holds the new KNT_Id values.
        /// </summary>
        void SaveObject()
        {
            foreach (var item in objekti)
            {
                if (item.IsChecked.Value)
                {
                    item.KNT_Id = kntId;
                }
                else
                {
                    item.KNT_Id = null;
                }
            }
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // When this check fails, nothing is saved and no busy window appears.
            if (!Main.IsRadnik01(false))
            {
                return;
            }

            SetBusyWindowPosition();
            Save01();
        }

        public void SetBusyWindowPosition()
        {
            // Places the busy window 100 units right of and below this window's top-left corner;
            // with Left 200 and Top 50 it appears at 300, 150.
            busyWindow.Left = this.Left + 100;
            busyWindow.Top = this.Top + 100;
        }
        /// <summary>
        /// Starts a save and blocks in ShowDialog while the worker runs; the return value is the
        /// save flag after the dialog ends, true only if bw_DoWork completed Save successfully.
        /// </summary>
        bool Save01()
        {
            if (!Validacija())
            {
                return false;
            }
            busyWindow.Visibility = Visibility.Visible;
            busyWindow.Text = "Uspješno spremanje roba.";
            busyWindow.Text01 = "Spremam robe...";
            btnSave.IsEnabled = false;
            this.Cursor = System.Windows.Input.Cursors.Wait;

            // Reset before the worker starts so a result from an earlier save can't be returned
            // for this one.
            save = false;
            busyWindow.Begin();
            // The worker is started before ShowDialog because ShowDialog doesn't return until the
            // busy window's dialog ends.
            bw.RunWorkerAsync();
            busyWindow.ShowDialog();
            return save;

        }


    }
}
