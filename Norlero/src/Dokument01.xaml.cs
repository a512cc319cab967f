using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Service01;
using Data01;
using PomocniLibrary;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for Dokument01.xaml
    /// </summary>
    public partial class Dokument01 : UserControl, IWindow
    {
        #region Public Properties
        /// <summary>
        /// Set to true at the end of MyBind, so later calls to MyBind return early and do not
        /// insert a second blank entry into the combo lists.
        /// </summary>
        public bool Binded { get; set; }
        #endregion

        #region IWindow Members
        /// <summary>
        /// Always returns true, so the host may close this control without any check for unsaved
        /// edits in the form.
        /// </summary>
        public bool Closing()
        {
            return true;
        }
        #endregion

        #region Local Properties
        #region Service properties
        /// <summary>
        /// Used inside bw_DoWork through Save and Delete, so its Insert, Update and Delete calls
        /// run on the background worker thread.
        /// </summary>
        DokumentService service = new DokumentService();
        #endregion

        #region Object properties
        /// <summary>
        /// The row being edited, or null while a new document is being entered. SaveObject writes
        /// the form into it, and Save and Delete send it to the service.
        /// </summary>
        private Data01.vw_Dokument dokument;
        /// <summary>
        /// Copy of an existing row's values, taken by SaveObject before the form overwrites them.
        /// Save copies it back into dokument when Update throws, so the grid row shows the old
        /// values again.
        /// </summary>
        private Data01.vw_Dokument stari;
        /// <summary>
        /// save and delete are set by bw_DoWork only when the operation succeeded.
        /// StoryBoard2_Completed reads them to choose how to refresh the grid, and Save01 returns
        /// save.
        /// </summary>
        private bool save = false;
        private bool delete = false;
        /// <summary>
        /// Enabled states of the Save and Delete buttons, captured by GetEnabled before a
        /// background operation and restored by SetEnabled when it fails.
        /// </summary>
        private bool save01 = false;
        private bool delete01 = false;
        /// <summary>
        /// Chosen by SaveObject: true when dokument was null, meaning Save must insert rather than
        /// update.
        /// </summary>
        private bool insert = false;
        /// <summary>
        /// Worker completion and the end of the first storyboard can happen in either order. This
        /// flag makes Uspjeh run exactly once, from whichever of the two handlers runs second.
        /// </summary>
        private bool canRunUspjeh = false;
        /// <summary>
        /// The constructor replaces these with the caller's list references, so the blank entries
        /// added by MyBind and the documents inserted by Save also appear in the caller's lists.
        /// </summary>
        List<Data01.vw_Dokument> dokumenti = new List<Data01.vw_Dokument>();
        List<Data01.VrstaDokumenta> vrste = new List<Data01.VrstaDokumenta>();
        List<Data01.TipDokumenta> tipovi = new List<Data01.TipDokumenta>();
        List<Data01.MyPrint> print01 = new List<MyPrint>();
        /// <summary>
        /// Set by the Save and Delete paths just before the worker starts. bw_DoWork reads them to
        /// pick the operation.
        /// </summary>
        private bool save001 = false;
        private bool delete001 = false;
        #endregion

        #region Other properties
        /// <summary>
        /// True when there is no pending new document, such as at start or after a delete.
        /// BeforeChange then lets navigation go ahead without prompting when dokument is null.
        /// </summary>
        bool empty = true;
        #endregion

        #region Background properties
        private BackgroundWorker bw = new BackgroundWorker();
        BusyWindow busyWindow = new BusyWindow(false, false);
        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// Buttons start disabled and the edit panel stays collapsed until a row is selected or New
        /// is pressed. The text and combo handlers are attached last, after all fields are
        /// assigned.
        /// </summary>
        public Dokument01(List<Data01.vw_Dokument> dokumenti, List<VrstaDokumenta> vrste, List<TipDokumenta> tipovi, List<MyPrint> print01)
        {
            InitializeComponent();
            this.grid001.EqualWidth = false;
            this.grid001.SelectionChanged += new SelectionChangedEventHandler(grid_SelectionChanged);
            this.grid001.PreviewKeyDown += new KeyEventHandler(grid001_PreviewKeyDown);
            this.grid001.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(grid001_PreviewMouseLeftButtonDown);
            btnPregled.IsEnabled = false;
            btnSave.IsEnabled = false;
            btnDelete.IsEnabled = false;
            gridNaziv.Visibility = Visibility.Collapsed;
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            busyWindow.StoryBoard.Completed += new EventHandler(StoryBoard_Completed);
            busyWindow.StoryBoard2.Completed += new EventHandler(StoryBoard2_Completed);
            busyWindow.Left = 185;
            busyWindow.Top = 175;
            this.dokumenti = dokumenti;
            this.vrste = vrste;
            this.tipovi = tipovi;
            this.print01 = print01;
            this.cmbVrsta.SelectionChanged += new SelectionChangedEventHandler(cmbVrstaDokumenta_SelectionChanged);
            this.txtOznaka.TextChanged += new TextChangedEventHandler(txtOznaka_TextChanged);
        }
        #endregion

        #region Control Event Handlers
        /// <summary>
        /// The focus check ignores programmatic changes, such as the text set in
        /// grid_SelectionChanged or ClearTextBoxes. Without it, Sum01 would overwrite the checkbox
        /// value just loaded from the row.
        /// </summary>
        private void txtOznaka_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (this.txtOznaka.IsMouseCaptureWithin || this.txtOznaka.IsKeyboardFocusWithin)
            {
                Sum01();
            }
        }

        /// <summary>
        /// The same focus check as for txtOznaka, so that setting SelectedValue from code does not
        /// run Sum01.
        /// </summary>
        private void cmbVrstaDokumenta_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.cmbVrsta.IsMouseCaptureWithin || this.cmbVrsta.IsKeyboardFocusWithin)
            {
                Sum01();
            }
        }

        /// <summary>
        /// Records that the first animation has finished. If the worker already succeeded,
        /// canRunUspjeh is set and the success step runs now instead of from bw_RunWorkerCompleted.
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
        /// Ends the busy sequence and updates the form based on which operation succeeded. When
        /// neither save nor delete is set, the button states captured before the operation are
        /// restored.
        /// </summary>
        private void StoryBoard2_Completed(object sender, EventArgs e)
        {
            busyWindow.Visibility = Visibility.Hidden;
            this.Cursor = Cursors.Arrow;
            empty = false;
            if (save)
            {
                EnableButtons();
                if (insert)
                {
                    // List<T> raises no change notifications, so ItemsSource is reset to make the
                    // grid show the document Save inserted at index 0. The new item is then
                    // selected, which reloads the form through grid_SelectionChanged.
                    this.grid001.ItemsSource = null;
                    this.grid001.ItemsSource = dokumenti;
                    this.grid001.Items.Refresh();
                    this.grid001.SelectedItem = dokument;
                    this.grid001.ScrollIntoView(dokument);
                }
                else
                {
                    this.grid001.Items.Refresh();
                }
            }
            else if (delete)
            {
                // After a delete, the removed row disappears from the grid and the panel is
                // hidden. empty is set back to true so the next navigation does not prompt about
                // an unsaved new document.
                empty = true;
                dokumenti.Remove(dokument);
                this.grid001.Items.Refresh();
                DisableButtons();
                gridNaziv.Visibility = Visibility.Collapsed;
            }
            else
            {
                SetEnabled();
            }
        }

        /// <summary>
        /// e.Result is non-null only when bw_DoWork stored an error string. In that case the error
        /// is shown, the first storyboard is stopped if it is still running, and the buttons are
        /// restored. On success, Uspjeh runs now if the first storyboard has ended; otherwise it is
        /// deferred through canRunUspjeh.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
            if (e.Result != null)
            {
                this.Cursor = Cursors.Arrow;
                busyWindow.Visibility = Visibility.Hidden;
                Xceed.Wpf.Toolkit.MessageBox.Show(e.Result.ToString(), "Dokumenti", MessageBoxButton.OK, MessageBoxImage.Error);
                if (!busyWindow.Storyboard1End)
                {
                    busyWindow.StoryBoard.Stop();
                }
                SetEnabled();
            }
            else
            {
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
        }

        /// <summary>
        /// Runs on the worker thread. The save or delete flag is set only on success; a failure
        /// hands the error text to bw_RunWorkerCompleted through e.Result. If neither save001 nor
        /// delete001 is set, nothing runs and the result stays null.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            string error = string.Empty;
            if (save001)
            {
                if (!Save(ref error))
                {
                    e.Result = error;
                    return;
                }
                save = true;
            }
            else if (delete001)
            {
                if (!Delete(ref error))
                {
                    e.Result = error;
                    return;
                }
                delete = true;
            }
        }

        /// <summary>
        /// When Main.IsRadnik001(true) is true, every key pressed in the grid goes through
        /// BeforeChange. The key is swallowed when the user cancels or the save fails. For keys, no
        /// target row is computed, so a No answer does not move the selection.
        /// </summary>
        private void grid001_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (!Main.IsRadnik001(true))
                return;
            bool canContinue = true;
            BeforeChange(true, e, ref canContinue);
            e.Handled = !canContinue;
        }

        /// <summary>
        /// Walks up the visual tree from the clicked element to the nearest cell or column header.
        /// Clicks outside any cell return early, and header clicks are left unhandled, so only cell
        /// clicks are checked against unsaved edits.
        /// </summary>
        private void grid001_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!Main.IsRadnik001(true))
                return;
            DependencyObject dep = (DependencyObject)e.OriginalSource;
            while ((dep != null) && !(dep is DataGridCell)
                    && !(dep is System.Windows.Controls.Primitives.DataGridColumnHeader))
            {
                dep = VisualTreeHelper.GetParent(dep);
            }
            if (dep == null)
                return;
            if (dep is System.Windows.Controls.Primitives.DataGridColumnHeader)
            {
                e.Handled = false;
                return;
            }
            bool canContinue = true;
            BeforeChange(true, e, ref canContinue);
            e.Handled = !canContinue;
        }

        /// <summary>
        /// A null selection, as after New or an ItemsSource reset, is ignored and the form is left
        /// as it is. chSum is editable only when VrstaDokumenta is "U" or "I" or Oznaka starts with
        /// "DDR". SaveObject applies the same rule when it stores Sum01.
        /// </summary>
        private void grid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.grid001.SelectedItem == null)
                return;
            dokument = this.grid001.SelectedItem as vw_Dokument;
            EnableButtons();
            gridNaziv.Visibility = Visibility.Visible;
            this.cmbVrsta.SelectedValue = dokument.VrstaDokumenta;
            this.cmbTip.SelectedValue = dokument.TipDokumenta;
            this.cmbPrint.SelectedValue = dokument.PrintId;
            this.txtOznaka.Text = dokument.Oznaka;
            this.txtOpis.Text = dokument.Opis;
            if (dokument.VrstaDokumenta == "U" || dokument.VrstaDokumenta == "I")
            {
                this.chSum.IsChecked = dokument.Sum01;
                this.chSum.IsEnabled = true;
            }
            else if (dokument.Oznaka.StartsWith("DDR"))
            {
                this.chSum.IsChecked = dokument.Sum01;
                this.chSum.IsEnabled = true;
            }
            else
            {
                this.chSum.IsChecked = false;
                this.chSum.IsEnabled = false;
            }
        }
        #endregion

        #region Chech changes
        /// <summary>
        /// Applies the chSum rule live while the user edits. If the box was disabled, it is cleared
        /// before being enabled, so it starts unchecked. For example, typing the third letter of
        /// "DDR" into an empty Oznaka makes the text exactly "DDR", so the box is cleared and
        /// enabled; typing "DDR1" next keeps the user's choice. A null cmbVrsta selection skips
        /// straight to the Oznaka test.
        /// </summary>
        private void Sum01()
        {
            if (this.cmbVrsta.SelectedValue != null)
            {
                if (this.cmbVrsta.SelectedValue.ToString() == "U" || this.cmbVrsta.SelectedValue.ToString() == "I")
                {
                    if (!this.chSum.IsEnabled)
                        this.chSum.IsChecked = false;
                    this.chSum.IsEnabled = true;
                    return;
                }
            }
            if (this.txtOznaka.Text.StartsWith("DDR"))
            {
                if (this.txtOznaka.Text == "DDR" && !this.chSum.IsEnabled)
                    this.chSum.IsChecked = false;
                this.chSum.IsEnabled = true;
                return;
            }
            this.chSum.IsChecked = false;
            this.chSum.IsEnabled = false;
        }
        /// <summary>
        /// Decides whether a row change, key press or New may proceed. canContinue starts false, so
        /// an exception, which is caught and shown, blocks the action. The user is asked only when
        /// there is something unsaved: a pending new document, or an existing row whose form values
        /// differ from it.
        /// </summary>
        public void BeforeChange(bool gridChange, System.EventArgs e, ref bool canContinue)
        {
            try
            {
                canContinue = false;
                int selectedIndexNew = -1;
                if (gridChange)
                {
                    // The target row is found from the clicked element. For a Border, its Child is
                    // cast to a ContentPresenter whose Content is either another ContentPresenter
                    // or a TextBlock, and that element's Parent is the cell. An element of another
                    // type throws InvalidCastException inside the try block.
                    if (e is MouseEventArgs)
                    {
                        MouseEventArgs e001 = e as MouseEventArgs;
                        if (e001.OriginalSource != null && e001.OriginalSource is Border)
                        {
                            var entry = (ContentPresenter)((Border)e001.OriginalSource).Child;
                            if (entry.Content is ContentPresenter)
                            {
                                selectedIndexNew = this.grid001.GetRowIndex((DataGridCell)((ContentPresenter)entry.Content).Parent);
                            }
                            else
                            {
                                selectedIndexNew = this.grid001.GetRowIndex((DataGridCell)((TextBlock)entry.Content).Parent);
                            }
                        }
                        else if (e001.OriginalSource != null && e001.OriginalSource is DataGridCell)
                        {
                            selectedIndexNew = this.grid001.GetRowIndex(e001.OriginalSource as DataGridCell);
                        }
                        else
                        {
                            selectedIndexNew = this.grid001.GetRowIndex((DataGridCell)((FrameworkElement)e001.OriginalSource).Parent);
                        }
                    }
                    // A click on the row that is already selected is allowed without a prompt,
                    // because the selection does not change.
                    if (e is MouseEventArgs && selectedIndexNew == this.grid001.SelectedIndex)
                    {
                        canContinue = true;
                        return;
                    }
                }
                // A null dokument with empty false means New was pressed and the form holds an
                // unsaved new document, so the code falls through to the prompt.
                if (dokument == null)
                {
                    if (empty)
                    {
                        canContinue = true;
                        return;
                    }
                }
                else
                {
                    if (!IsKompanijaChanged())
                    {
                        canContinue = true;
                        return;
                    }
                }
                string message = string.Empty;
                if (dokument == null)
                    message = "Novi dokument nije spremljen. Hoćete li spremiti novi dokument?";
                else
                    message = "Dokument je promijenjen. Hoćete li spremiti promjene?";
                MessageBoxResult result = Xceed.Wpf.Toolkit.MessageBox.Show(message, "Dokumenti"
                    , MessageBoxButton.YesNoCancel, MessageBoxImage.Warning);
                // No discards the form edits. For a grid click, the clicked row is selected
                // directly, which reloads the form through grid_SelectionChanged.
                if (result == MessageBoxResult.No)
                {
                    canContinue = true;
                    if (gridChange && selectedIndexNew >= 0)
                    {
                        this.grid001.SelectedIndex = selectedIndexNew;
                    }
                    return;
                }
                else if (result == MessageBoxResult.Cancel)
                {
                    canContinue = false;
                    return;
                }
                // Yes saves through Save01. The action continues only if the save succeeded, so a
                // validation or service failure keeps the user on the current form.
                canContinue = Save01();
            }
            catch (Exception ex)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Returns true at the first form field that differs from dokument, and treats a null
        /// dokument as changed. It reads SelectedValue from all three combos and IsChecked.Value
        /// from chSum, so it expects each combo to have a selection and the checkbox to hold a
        /// value.
        /// </summary>
        private bool IsKompanijaChanged()
        {
            if (this.dokument == null)
                return true;
            if (!Pomocna.AreEqual(this.dokument.VrstaDokumenta, this.cmbVrsta.SelectedValue.ToString()))
                return true;
            if (!Pomocna.AreEqual(this.dokument.TipDokumenta, this.cmbTip.SelectedValue.ToString()))
                return true;
            if (!(this.dokument.PrintId == this.cmbPrint.SelectedValue.ToNullableInt()))
                return true;
            if (!Pomocna.AreEqual(this.dokument.Oznaka, this.txtOznaka.Text))
                return true;
            if (!Pomocna.AreEqual(this.dokument.Opis, this.txtOpis.Text))
                return true;
            if (this.chSum.IsChecked.Value != this.dokument.Sum01)
                return true;
            return false;
        }
        /// <summary>
        /// Used after a delete, when no row is selected: only New stays available.
        /// </summary>
        private void DisableButtons()
        {
            btnNew.IsEnabled = true;
            btnDelete.IsEnabled = false;
            btnSave.IsEnabled = false;
        }
        #endregion

        #region MyChanged
        /// <summary>
        /// Does no loading and reports success; the data arrive through the constructor.
        /// </summary>
        public bool MyLoad(ref string error)
        {
            return true;
        }
        /// <summary>
        /// Puts a blank entry at index 0 of each list so the combos offer an empty choice; the
        /// blank print entry has PrintId 0. Choosing the blank document type leaves cmbVrsta.Text
        /// empty, which Validacija rejects.
        /// </summary>
        public void MyBind()
        {
            if (Binded)
                return;
            this.grid001.ItemsSource = dokumenti;
            vrste.Insert(0, new VrstaDokumenta() { Oznaka = "", Opis = "" });
            cmbVrsta.ItemsSource = vrste;
            cmbVrsta.DisplayMemberPath = "Opis";
            cmbVrsta.SelectedValuePath = "Oznaka";
            tipovi.Insert(0, new TipDokumenta() { Oznaka = "", Opis = "" });
            cmbTip.ItemsSource = tipovi;
            cmbTip.DisplayMemberPath = "Opis";
            cmbTip.SelectedValuePath = "Oznaka";
            print01.Insert(0, new MyPrint() { PrintId = 0, Naziv = "", Opis = "" });
            cmbPrint.ItemsSource = print01;
            cmbPrint.DisplayMemberPath = "Naziv";
            cmbPrint.SelectedValuePath = "PrintId";
            Binded = true;
        }
        #endregion

        #region Delete
        /// <summary>
        /// Only an explicit Yes continues; No and Cancel both return. Button states are captured
        /// before Delete is disabled, so a failure can restore them. The worker is started before
        /// ShowDialog is called.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true))
                return;
            if (Xceed.Wpf.Toolkit.MessageBox.Show("Jeste li sigurni da hoćete izbrisati dokument " + this.dokument.Oznaka
                + " - " + this.dokument.Opis + "."
                    , "Dokumenti", MessageBoxButton.YesNoCancel, MessageBoxImage.Question) != MessageBoxResult.Yes)
                return;
            busyWindow.Visibility = Visibility.Visible;
            busyWindow.Text = "Brisanje dokumenta uspješno.";
            busyWindow.Text01 = "Brišem dokument...";
            GetEnabled();
            btnDelete.IsEnabled = false;
            this.Cursor = Cursors.Wait;
            save = false;
            delete = false;
            empty = false;
            save001 = false;
            delete001 = true;
            busyWindow.Begin();
            bw.RunWorkerAsync();
            busyWindow.ShowDialog();
        }

        /// <summary>
        /// Reports whatever service.Delete returns. An exception is turned into a message by
        /// Pomocna.Error, and that message becomes the worker result.
        /// </summary>
        private bool Delete(ref string error)
        {
            try
            {
                if (service.Delete(dokument.DokumentId))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                error = Pomocna.Error(ex, "dokument", "");
                return false;
            }
        }
        /// <summary>
        /// Must run before a button is disabled for the operation, or SetEnabled would restore the
        /// disabled state.
        /// </summary>
        private void GetEnabled()
        {
            delete01 = btnDelete.IsEnabled;
            save01 = btnSave.IsEnabled;
        }

        private void SetEnabled()
        {
            btnDelete.IsEnabled = delete01;
            btnSave.IsEnabled = save01;
        }
        #endregion

        #region Save
        /// <summary>
        /// Collects every missing required field in one message. For example, with no type and no
        /// description, the message ends in "vrstu dokumenta, opis, ", the trailing ", " is removed
        /// and "." is added. The cmbTip and cmbPrint combos are not checked.
        /// </summary>
        private bool Validacija()
        {
            string message = "Potrebno je unijeti ";
            if (string.IsNullOrWhiteSpace(this.cmbVrsta.Text))
            {
                message += "vrstu dokumenta, ";
            }
            if (string.IsNullOrWhiteSpace(this.txtOznaka.Text))
            {
                message += "oznaku, ";
            }
            if (string.IsNullOrWhiteSpace(this.txtOpis.Text))
            {
                message += "opis, ";
            }
            if (message != "Potrebno je unijeti ")
            {
                message = message.Remove(message.Length - 2, 2);
                Xceed.Wpf.Toolkit.MessageBox.Show(message + ".", "Dokumenti", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            return true;
        }
        /// <summary>
        /// On insert, the new id from the service is stored on the object, which is then put at the
        /// top of the list. If the insert returns false, dokument is cleared and the method reports
        /// failure.
        /// </summary>
        private bool Save(ref string error)
        {
            try
            {
                if (insert)
                {
                    int id = 0;
                    if (service.Insert(dokument, out id))
                    {
                        dokument.DokumentId = id;
                        dokumenti.Insert(0, dokument);
                    }
                    else
                    {
                        dokument = null;
                        error = "Dokument nije spremljen.";
                        return false;
                    }
                }
                else
                {
                    service.Update(dokument);
                }
                return true;
            }
            catch (Exception ex)
            {
                // A failed insert clears dokument so the next save attempt inserts again. A failed
                // update copies stari back, because SaveObject had already written the form values
                // into the object shown in the grid.
                if (insert)
                    dokument = null;
                else
                    Prepisi(stari, dokument);
                error = Pomocna.Error(ex, "dokument", "");
                return false;
            }
        }

        /// <summary>
        /// Performs the same grid refresh that StoryBoard2_Completed performs for inserts: it
        /// rebinds the grid, then selects and scrolls to the new document.
        /// </summary>
        private void AfterSave()
        {
            if (insert)
            {
                this.grid001.ItemsSource = null;
                this.grid001.ItemsSource = dokumenti;
                this.grid001.Items.Refresh();
                this.grid001.SelectedItem = dokument;
                this.grid001.ScrollIntoView(dokument);
            }
        }

        /// <summary>
        /// Must run before Save. It picks insert or update from whether dokument is null, and for
        /// an update it first backs up the current values into stari. Empty combo selections become
        /// an empty TipDokumenta and a PrintId taken from ToNullableInt. The fields ending in 01
        /// and PrintNaziv hold the combos' display text.
        /// </summary>
        private void SaveObject()
        {
            if (this.dokument == null)
            {
                insert = true;
                dokument = new vw_Dokument();
            }
            else
            {
                insert = false;
                stari = new vw_Dokument();
                Prepisi(dokument, stari);
            }
            dokument.VrstaDokumenta = this.cmbVrsta.SelectedValue.ToString();
            dokument.VrstaDokumenta01 = this.cmbVrsta.Text;
            dokument.TipDokumenta = this.cmbTip.SelectedValue == null ? string.Empty : this.cmbTip.SelectedValue.ToString();
            dokument.TipDokumenta01 = this.cmbTip.Text;
            dokument.PrintId = this.cmbPrint.SelectedValue.ToNullableInt();
            dokument.PrintNaziv = this.cmbPrint.Text;
            dokument.Oznaka = this.txtOznaka.Text;
            dokument.Opis = this.txtOpis.Text;
            if (dokument.VrstaDokumenta == "U" || dokument.VrstaDokumenta == "I")
            {
                dokument.Sum01 = this.chSum.IsChecked.Value;
            }
            else
            {
                if (dokument.Oznaka.StartsWith("DDR"))
                {
                    dokument.Sum01 = this.chSum.IsChecked.Value;
                }
                else
                {
                    dokument.Sum01 = false;
                }
            }
        }
        /// <summary>
        /// Copies the editable fields only, not DokumentId, so a restored row keeps its identity.
        /// </summary>
        private void Prepisi(vw_Dokument iz, vw_Dokument u)
        {
            u.VrstaDokumenta = iz.VrstaDokumenta;
            u.VrstaDokumenta01 = iz.VrstaDokumenta01;
            u.TipDokumenta = iz.TipDokumenta;
            u.TipDokumenta01 = iz.TipDokumenta01;
            u.PrintId = iz.PrintId;
            u.PrintNaziv = iz.PrintNaziv;
            u.Oznaka = iz.Oznaka;
            u.Opis = iz.Opis;
            u.Sum01 = iz.Sum01;
        }
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true))
                return;
            Save01();
        }
        /// <summary>
        /// Validates before touching dokument, so a rejected form changes nothing. It returns save,
        /// which bw_DoWork sets only when Save succeeded; BeforeChange uses that value to decide
        /// whether navigation may continue.
        /// </summary>
        private bool Save01()
        {
            if (!Validacija())
                return false;
            busyWindow.Visibility = Visibility.Visible;
            busyWindow.Text = "Uspješno spremanje podataka o dokumentu.";
            busyWindow.Text01 = "Spremam podatke o dokumentu...";
            SaveObject();
            GetEnabled();
            btnSave.IsEnabled = false;
            this.Cursor = Cursors.Wait;
            save = false;
            delete = false;
            empty = false;
            save001 = true;
            delete001 = false;
            busyWindow.Begin();
            bw.RunWorkerAsync();
            busyWindow.ShowDialog();
            return save;
        }
        /// <summary>
        /// The caption "Spremi promjene" marks edit mode, as opposed to the "Spremi" caption that
        /// New sets.
        /// </summary>
        private void EnableButtons()
        {
            btnNew.IsEnabled = true;
            btnSave.IsEnabled = true;
            btnDelete.IsEnabled = true;
            btnSave.Content = "Spremi promjene";
        }
        #endregion

        #region New
        /// <summary>
        /// Passes gridChange false, so BeforeChange skips the row lookup. Setting empty to false
        /// afterwards marks the form as a pending new document, so leaving it later prompts.
        /// </summary>
        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true))
                return;
            bool canContinue = false;
            BeforeChange(false, null, ref canContinue);
            if (canContinue)
            {
                empty = false;
                New();
            }
        }

        private void New()
        {
            try
            {
                // A null dokument tells SaveObject to insert. Clearing the grid selection fires
                // grid_SelectionChanged, which returns early on null, so the cleared form stays
                // empty.
                dokument = null;
                btnNew.IsEnabled = false;
                btnSave.IsEnabled = true;
                btnDelete.IsEnabled = false;
                btnSave.Content = "Spremi";
                ClearTextBoxes();
                this.grid001.SelectedItem = null;
                gridNaziv.Visibility = Visibility.Visible;
                this.chSum.IsEnabled = false;
                this.chSum.IsChecked = false;
                this.txtOznaka.Focus();
            }
            catch (Exception ex)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show("Došlo je do pogreške. Greška je:\r\n" + ex.Message, "Dokumenti",
                    MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        /// <summary>
        /// Clears the combo texts and text boxes. The checkbox is reset separately in New.
        /// </summary>
        private void ClearTextBoxes()
        {
            this.cmbVrsta.Text = string.Empty;
            this.cmbTip.Text = string.Empty;
            this.cmbPrint.Text = string.Empty;
            this.txtOznaka.Text = string.Empty;
            this.txtOpis.Text = string.Empty;
        }
        #endregion
    }
}
