/*
 * Shows a list of places in a grid with a form to add, edit or delete one, and sends each change
 * to MjestoService on a BackgroundWorker while a BusyWindow plays its animations. A grid click,
 * key press or the New button first goes through BeforeChange, which asks whether to save unsaved
 * edits. Save01 and btnDelete_Click set the flags that tell bw_DoWork what to run. The worker
 * result and the two storyboard completions then meet in shared fields (save, delete, insert,
 * canRunUspjeh, empty) that decide how the grid and buttons are updated at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Service01;
using Xceed.Wpf.Toolkit;
using System.Windows.Input;
using Data01;
using PomocniLibrary;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for mjesta01.xaml
    /// </summary>
    public partial class Mjesta01 : UserControl, IWindow
    {
        private MjestoService service = new MjestoService();

        private DrzavaService service01 = new DrzavaService();


        /// <summary>
        /// The grid row being edited, or a new row built by SaveObject; null means the form holds a
        /// new, unsaved place.
        /// </summary>
        private vw_Mjesto mjesto01;
        /// <summary>
        /// Values of mjesto01 saved by SaveObject before it overwrites the row, so Save can put
        /// them back if an update throws.
        /// </summary>
        private int staraDrzavaId;
        private string staraOznaka;
        private string stariNaziv;
        private string stariNaziv01;

        /// <summary>
        /// Entity built from the form by SaveObject and passed to the service's Insert or Update.
        /// </summary>
        private Mjesto mjesto;

        /// <summary>
        /// save and delete are set by bw_DoWork only when the operation succeeded. save01 and
        /// delete01 hold button states kept by GetEnabled. insert marks an insert rather than an
        /// update. canRunUspjeh defers Uspjeh until the first storyboard ends.
        /// </summary>
        bool save, delete, save01, delete01, insert, canRunUspjeh;

        private BackgroundWorker bw = new BackgroundWorker();

        private BusyWindow busyWindow = new BusyWindow(false, false);

        /// <summary>
        /// save001 and delete001 pick the operation bw_DoWork runs. empty is true while the form
        /// shows no record (at start and after a delete), so BeforeChange does not prompt.
        /// </summary>
        private bool save001, delete001, empty = true;


        public Mjesta01()
        {
            InitializeComponent();

            // Until a row is selected or New is clicked, the form is hidden and only New can be
            // used.
            this.grid001.EqualWidth = false;

            this.grid001.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(grid_SelectionChanged);

            this.grid001.PreviewKeyDown += new System.Windows.Input.KeyEventHandler(grid001_PreviewKeyDown);

            this.grid001.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(grid001_PreviewMouseLeftButtonDown);

            this.btnPregled.IsEnabled = false;

            this.btnSave.IsEnabled = false;

            this.btnDelete.IsEnabled = false;

            this.gridNaziv.Visibility = Visibility.Hidden;

            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(bw_DoWork);

            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

            this.busyWindow.StoryBoard.Completed += new EventHandler(StoryBoard_Completed);

            this.busyWindow.StoryBoard2.Completed += new EventHandler(StoryBoard2_Completed);

            this.busyWindow.Left = 185;

            this.busyWindow.Top = 175;
        }

        /// <summary>
        /// The first animation and the worker can finish in either order; whichever finishes second
        /// calls Uspjeh. Here the animation ended last because bw_RunWorkerCompleted already set
        /// canRunUspjeh.
        /// </summary>
        private void StoryBoard_Completed(object sender, EventArgs e)
        {
            this.busyWindow.Storyboard1End = true;

            if (this.canRunUspjeh)
            {
                this.canRunUspjeh = false;
                this.busyWindow.Uspjeh();
            }
        }

        /// <summary>
        /// Final step of a save or delete, run after the second storyboard. It applies the outcome
        /// that bw_DoWork recorded in save or delete. When neither flag is set, the button states
        /// kept before the operation are restored.
        /// </summary>
        private void StoryBoard2_Completed(object sender, EventArgs e)
        {
            this.busyWindow.Visibility = Visibility.Hidden;
            this.Cursor = Cursors.Arrow;
            this.empty = false;

            if (this.save)
            {
                this.EnableButtons();

                // An inserted row was added at index 0 of objekti by Save. Resetting ItemsSource
                // makes the grid show it before it is selected and scrolled into view.
                if (this.insert)
                {
                    this.grid001.ItemsSource = null;
                    this.grid001.ItemsSource = this.objekti;
                    this.grid001.Items.Refresh();
                    this.grid001.SelectedItem = this.mjesto01;
                    this.grid001.ScrollIntoView(this.mjesto01);
                }
                else
                {
                    this.grid001.Items.Refresh();
                }
            }
            else if (this.delete)
            {
                // With the record gone, the form is empty again, so a later BeforeChange with no
                // selection continues without a prompt.
                this.empty = true;
                this.objekti.Remove(this.mjesto01);
                this.grid001.Items.Refresh();
                this.DisableButtons();
                this.gridNaziv.Visibility = Visibility.Hidden;
            }
            else
            {
                this.SetEnabled();
            }
        }



        private void bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Arrow;

            // A non-null Result is the error text set by bw_DoWork. The busy window is hidden, the
            // first animation is stopped if it is still running, and the buttons are restored.
            if (e.Result != null)
            {
                this.Cursor = Cursors.Arrow;
                this.busyWindow.Visibility = Visibility.Hidden;
                Xceed.Wpf.Toolkit.MessageBox.Show(e.Result.ToString(), "Mjesta", MessageBoxButton.OK, MessageBoxImage.Hand);

                if (!this.busyWindow.Storyboard1End)
                {
                    this.busyWindow.StoryBoard.Stop();
                }

                this.SetEnabled();
            }
            else
            {
                // On success, Uspjeh runs now if the first animation has already ended; otherwise
                // StoryBoard_Completed runs it.
                if (this.busyWindow.Storyboard1End)
                {
                    this.canRunUspjeh = false;
                    this.busyWindow.Uspjeh();
                }
                else
                {
                    this.canRunUspjeh = true;
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread. A failed Save or Delete puts its error text in e.Result and
        /// returns before setting save or delete, so StoryBoard2_Completed does nothing with the
        /// grid for that case.
        /// </summary>
        private void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            string error = string.Empty;

            if (this.save001)
            {
                if (!this.Save(ref error))
                {
                    e.Result = error;
                    return;
                }

                this.save = true;
            }
            else if (this.delete001)
            {
                if (!this.Delete(ref error))
                {
                    e.Result = error;
                    return;
                }

                this.delete = true;
            }
        }


        /// <summary>
        /// Users for whom Main.IsAdmin01 is false get the key untouched. For others the key is
        /// swallowed when BeforeChange does not allow leaving the current record.
        /// </summary>
        private void grid001_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (!Main.IsAdmin01())
            {
                return;
            }

            bool cc = true;
            this.BeforeChange(true, e, ref cc);
            e.Handled = !cc;
        }

        private void grid001_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!Main.IsAdmin01())
            {
                return;
            }

            // Walks up the visual tree from the clicked element to the cell or column header it
            // belongs to. Clicks outside both are let through without a prompt.
            DependencyObject dep = (DependencyObject)e.OriginalSource;

            while ((dep != null) && !(dep is DataGridCell) && !(dep is System.Windows.Controls.Primitives.DataGridColumnHeader))
            {
                dep = VisualTreeHelper.GetParent(dep);
            }

            if (dep == null)
            {
                return;
            }

            // Header clicks are never blocked and never trigger the save prompt.
            if (dep is System.Windows.Controls.Primitives.DataGridColumnHeader)
            {
                e.Handled = false;
                return;
            }

            bool cc = true;
            this.BeforeChange(true, e, ref cc);
            e.Handled = !cc;
        }



        /// <summary>
        /// A null selection is ignored, so clearing the selection in New or BeforeChange leaves the
        /// form as it is. Otherwise the selected row is copied into the combo box and text boxes.
        /// </summary>
        private void grid_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (this.grid001.SelectedItem == null)
            {
                return;
            }

            this.mjesto01 = this.grid001.SelectedItem as vw_Mjesto;
            this.EnableButtons();
            this.gridNaziv.Visibility = Visibility.Visible;

            this.cmbCountry.SelectedValue = this.mjesto01.DrzavaId;
            this.txtOznaka.Text = this.mjesto01.Oznaka;
            this.txtNaziv.Text = this.mjesto01.Naziv;
        }

        /// <summary>
        /// Decides whether the user may leave the current record. canContinue is set to false first
        /// and becomes true only on a clicked already-selected row, an empty form, an unchanged
        /// record, a No answer, or a successful save. Callers use it to block the grid input or to
        /// skip New.
        /// </summary>
        public void BeforeChange(bool gridChange, EventArgs e, ref bool canContinue)
        {
            try
            {
                canContinue = false;

                int row = -1;

                // For mouse input, the row index is found from the clicked element. It may be a
                // Border whose child ContentPresenter holds another ContentPresenter or a
                // TextBlock inside the cell, the DataGridCell itself, or an element whose Parent
                // is the cell.
                if (gridChange)
                {
                    if (e is MouseEventArgs)
                    {
                        MouseEventArgs mee = e as MouseEventArgs;

                        if (mee.OriginalSource != null && (mee.OriginalSource) is Border)
                        {
                            object dd = ((ContentPresenter)((Border)(mee.OriginalSource)).Child).Content;

                            if (dd is ContentPresenter)
                            {
                                row = this.grid001.GetRowIndex((DataGridCell)((ContentPresenter)dd).Parent);
                            }
                            else
                            {
                                row = this.grid001.GetRowIndex((DataGridCell)(((TextBlock)dd).Parent));
                            }
                        }
                        else if (mee.OriginalSource != null && (mee.OriginalSource) is DataGridCell)
                        {
                            row = this.grid001.GetRowIndex(mee.OriginalSource as DataGridCell);
                        }
                        else
                        {
                            row = this.grid001.GetRowIndex((DataGridCell)((mee.OriginalSource as FrameworkElement).Parent));
                        }
                    }

                    // A click on the row that is already selected changes nothing, so it passes
                    // without a prompt. Key events never take this path.
                    if (e is MouseEventArgs && row == this.grid001.SelectedIndex)
                    {
                        canContinue = true;
                        return;
                    }
                }

                // With mjesto01 null, a form that is not empty holds a new place typed by the
                // user, which counts as unsaved.
                if (this.mjesto01 == null)
                {
                    if (this.empty)
                    {
                        canContinue = true;
                        return;
                    }
                }
                else
                {
                    if (!this.IsKompanijaChanged())
                    {
                        canContinue = true;
                        return;
                    }
                }

                string message = string.Empty;

                if (this.mjesto01 == null)
                {
                    message = "Novo mjesto nije spremljeno. Hoćete li spremiti novo mjesto?";
                }
                else
                {
                    message = "Mjesto je promijenjeno. Hoćete li spremiti promjene?";
                }

                var result = Xceed.Wpf.Toolkit.MessageBox.Show(message, "Mjesta", MessageBoxButton.YesNoCancel, MessageBoxImage.Exclamation);

                // No discards the edits. For grid input the clicked row is selected directly; for
                // keyboard events row is still -1 at this point.
                if (result == MessageBoxResult.No)
                {
                    canContinue = true;

                    if (gridChange)
                    {
                        this.grid001.SelectedIndex = row;
                    }

                    return;
                }
                else if (result == MessageBoxResult.Cancel)
                {
                    canContinue = false;
                    return;
                }

                // Yes saves through the same path as the Save button; leaving is allowed only if
                // that save succeeded.
                canContinue = this.Save01();

            }
            catch (Exception mess)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show(mess.Message);
            }
        }


        /// <summary>
        /// Reports whether the form differs from mjesto01 in country, code or name, compared with
        /// the Pomocna helpers. A missing mjesto01 always counts as changed.
        /// </summary>
        private bool IsKompanijaChanged()
        {
            if (this.mjesto01 == null)
            {
                return true;
            }

            if (!PomocniLibrary.Pomocna.AreEqual01(this.mjesto01.DrzavaId, this.cmbCountry.SelectedValue))
            {
                return true;
            }

            if (!PomocniLibrary.Pomocna.AreEqual(this.mjesto01.Oznaka, this.txtOznaka.Text))
            {
                return true;
            }


            if (!PomocniLibrary.Pomocna.AreEqual(this.mjesto01.Naziv, this.txtNaziv.Text))
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Binded and Osvjezi control MyLoad and MyBind: data is loaded and bound on the first
        /// call, and again only when Osvjezi is set.
        /// </summary>
        public bool Binded
        {
            get;
            set;
        }

        public bool Osvjezi
        {
            get;
            set;
        }


        /// <summary>
        /// Always lets the host close this view.
        /// </summary>
        public bool Closing()
        {
            return true;
        }


        /// <summary>
        /// State after a delete: only New stays usable.
        /// </summary>
        private void DisableButtons()
        {
            this.btnNew.IsEnabled = true;
            this.btnDelete.IsEnabled = false;
            this.btnSave.IsEnabled = false;
        }



        private List<vw_Mjesto> objekti = new List<vw_Mjesto>();

        private List<Drzava> objekti01 = new List<Drzava>();




        /// <summary>
        /// Must run before MyBind, which binds the lists loaded here. An exception leaves both
        /// lists unchanged and returns its message through error.
        /// </summary>
        public bool MyLoad(ref string error)
        {
            try
            {
                if (!this.Binded || this.Osvjezi)
                {
                    this.objekti = this.service.GetAll01().ToList();
                    this.objekti01 = this.service01.GetAll().ToList();
                }
            }
            catch (Exception mess)
            {
                error = mess.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Setting Osvjezi back to false makes later calls do nothing until a refresh is requested
        /// again.
        /// </summary>
        public void MyBind()
        {
            if (this.Binded && !this.Osvjezi)
            {
                return;
            }

            


            this.Osvjezi = false;
            this.grid001.ItemsSource = this.objekti;

            // Adds a blank country with id 0 at the top of the combo box. The lists are freshly
            // loaded before each bind, so this entry is added once per load.
            this.objekti01.Insert(0, new Drzava()
            {
                DrzavaId = 0,
                Naziv = ""
            });

            this.cmbCountry.ItemsSource = this.objekti01;
           
            this.cmbCountry.DisplayMemberPath = "Naziv";
            this.cmbCountry.SelectedValuePath = "DrzavaId";
            this.Binded = true;
        }



        /// <summary>
        /// Only No and Cancel are offered besides Yes, and anything but Yes aborts. The busy window
        /// texts are set before the dialog opens; delete001 makes bw_DoWork call Delete.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true))
            {
                return;
            }

            var result = Xceed.Wpf.Toolkit.MessageBox.Show("Jeste li sigurni da hoćete izbrisati mjesto " +
                this.mjesto01.Oznaka + " - " + this.mjesto01.Naziv + ".", "Mjesta", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);


            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            this.busyWindow.Visibility = Visibility.Visible;
            this.busyWindow.Text = "Brisanje mjesta uspješno.";
            this.busyWindow.Text01 = "Brišem mjesto...";

            // Button states are kept so SetEnabled can restore them if the delete does not go
            // through.
            this.GetEnabled();
            this.btnDelete.IsEnabled = false;

            this.Cursor = Cursors.Wait;

            this.save = false;
            this.delete = false;
            this.empty = false;

            this.save001 = false;
            this.delete001 = true;

            this.busyWindow.Begin();
            this.bw.RunWorkerAsync();
            this.busyWindow.ShowDialog();
        }

        /// <summary>
        /// Runs on the worker thread. It returns the service's own result, and turns an exception
        /// into a message built by Pomocna.Error.
        /// </summary>
        private bool Delete(ref string error)
        {
            try
            {
                if (this.service.Delete(this.mjesto01.MjestoId))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception mess)
            {
                error = Pomocna.Error(mess, "mjesto", "");
                return false;
            }
        }

        /// <summary>
        /// GetEnabled keeps the Delete and Save button states before an operation, and SetEnabled
        /// restores them after a failure.
        /// </summary>
        private void GetEnabled()
        {
            this.delete01 = this.btnDelete.IsEnabled;
            this.save01 = this.btnSave.IsEnabled;
        }


        private void SetEnabled()
        {
            this.btnDelete.IsEnabled = this.delete01;
            this.btnSave.IsEnabled = this.save01;
        }

        /// <summary>
        /// Lists every missing field in one message. Each name is added with ", " and the last two
        /// characters are cut off. For example, a missing code and name give "Potrebno je unijeti
        /// oznaku, naziv" plus a final period. Choosing the blank country counts as missing, since
        /// its display text is empty.
        /// </summary>
        private bool Validacija()
        {
            string error = "Potrebno je unijeti ";

            if (string.IsNullOrWhiteSpace(this.cmbCountry.Text))
            {
                error += "državu, ";
            }

            if (string.IsNullOrWhiteSpace(this.txtOznaka.Text))
            {
                error += "oznaku, ";
            }

            if (string.IsNullOrWhiteSpace(this.txtNaziv.Text))
            {
                error += "naziv, ";
            }

            if (error != "Potrebno je unijeti ")
            {
                error = error.Remove(error.Length - 2, 2);
                Xceed.Wpf.Toolkit.MessageBox.Show(error + ".", "Mjesta", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs on the worker thread after SaveObject has already written the form values into
        /// mjesto01.
        /// </summary>
        private bool Save(ref string error)
        {
            try
            {
                if (this.insert)
                {
                    int id = 0;

                    // The new id from the service is copied to both the entity and the grid row,
                    // and the row goes to the top of objekti for StoryBoard2_Completed to show.
                    if (this.service.Insert(this.mjesto, out id))
                    {
                        this.mjesto.MjestoId = id;
                        this.mjesto01.MjestoId = id;
                        this.objekti.Insert(0, this.mjesto01);
                    }
                    else
                    {
                        mjesto01 = null;
                        return false;
                    }
                }
                else
                {
                    this.service.Update(this.mjesto);
                } 
                
                
                return true;
            }
            catch (Exception mess)
            {
                // On failure the grid row shown to the user must not keep the values that were not
                // saved. A new row is dropped, so the form stays in insert mode. An existing row
                // gets the values saved in SaveObject back.
                if (this.insert)
                {
                    this.mjesto01 = null;
                }
                else
                {
                    this.mjesto01.DrzavaId = staraDrzavaId;
                    this.mjesto01.Oznaka = staraOznaka;
                    this.mjesto01.Naziv = stariNaziv;
                    this.mjesto01.Naziv01 = stariNaziv01;
                }

                error = Pomocna.Error(mess, "mjesto", "");
                return false;
            }
        }

        /// <summary>
        /// Rebinds the grid after an insert and selects and scrolls to the new row, the same steps
        /// StoryBoard2_Completed takes.
        /// </summary>
        private void AfterSave()
        {
            if (this.insert)
            {
                this.grid001.ItemsSource = null;
                this.grid001.ItemsSource = this.objekti;
                this.grid001.Items.Refresh();
                this.grid001.SelectedItem = this.mjesto01;
                this.grid001.ScrollIntoView(this.mjesto01);
            }
        }


        /// <summary>
        /// Builds the entity to send and updates the grid row with the form values. An existing
        /// record keeps its id and has its old values saved first for rollback. A null mjesto01
        /// starts an insert with new objects.
        /// </summary>
        private void SaveObject()
        {
            if (this.mjesto01 == null)
            {
                this.insert = true;
                this.mjesto = new Mjesto();
                this.mjesto01 = new vw_Mjesto();
            }
            else
            {
                this.insert = false;
                staraDrzavaId = this.mjesto01.DrzavaId;
                staraOznaka = this.mjesto01.Oznaka;
                stariNaziv = this.mjesto01.Naziv;
                stariNaziv01 = this.mjesto01.Naziv01;
                this.mjesto = new Mjesto();
                this.mjesto.MjestoId = this.mjesto01.MjestoId;
            }

            // The country id comes from the combo box's SelectedValue, bound to DrzavaId by
            // MyBind. Naziv01 takes the displayed country name so the grid row shows it without a
            // reload.
            this.mjesto.DrzavaId = this.cmbCountry.SelectedValue.ToString().ToInt01();
            this.mjesto.Oznaka = this.txtOznaka.Text;
            this.mjesto.Naziv = this.txtNaziv.Text;

            this.mjesto01.DrzavaId = this.mjesto.DrzavaId;
            this.mjesto01.Oznaka = this.mjesto.Oznaka;
            this.mjesto01.Naziv = this.mjesto.Naziv;
            this.mjesto01.Naziv01 = this.cmbCountry.Text;
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true))
            {
                return;
            }

            this.Save01();
        }

        /// <summary>
        /// Shared by the Save button and BeforeChange. The return value is the save flag read after
        /// ShowDialog returns, which bw_DoWork sets only after a successful Save.
        /// </summary>
        private bool Save01()
        {
            if (!this.Validacija())
            {
                return false;
            }

            this.busyWindow.Visibility = Visibility.Visible;
            this.busyWindow.Text = "Uspješno spremanje mjesta.";
            this.busyWindow.Text01 = "Spremam mjesto...";

            this.SaveObject();

            this.GetEnabled();
            this.btnSave.IsEnabled = false;

            this.Cursor = Cursors.Wait;

            // Leftover outcome flags from an earlier operation are cleared so
            // StoryBoard2_Completed reacts only to this save.
            this.save = false;
            this.delete = false;
            this.empty = false;

            this.save001 = true;
            this.delete001 = false;

            this.busyWindow.Begin();
            this.bw.RunWorkerAsync();
            this.busyWindow.ShowDialog();

            return this.save;
        }



        /// <summary>
        /// State while an existing record is shown: all buttons work and Save is labelled for
        /// updating.
        /// </summary>
        private void EnableButtons()
        {
            this.btnNew.IsEnabled = true;
            this.btnSave.IsEnabled = true;
            this.btnDelete.IsEnabled = true;
            this.btnSave.Content = "Spremi promjene";
        }

        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(true))
            {
                return;
            }

            // BeforeChange is called with no grid event, so it skips the row lookup and only
            // checks for unsaved edits.
            bool canContinue = false;
            this.BeforeChange(false, null, ref canContinue);

            if (canContinue)
            {
                // Marks the form as holding a new entry, so a later BeforeChange prompts even
                // though no row is selected.
                this.empty = false;
                this.New();
            }
        }

        /// <summary>
        /// With mjesto01 set to null, the next save inserts. Clearing the grid selection raises
        /// SelectionChanged, which ignores a null selection and leaves the cleared form alone.
        /// </summary>
        private void New()
        {
            try
            {
                this.mjesto01 = null;
                this.btnNew.IsEnabled = false;
                this.btnSave.IsEnabled = true;
                this.btnDelete.IsEnabled = false;
                this.btnSave.Content = "Spremi";

                this.ClearTextBoxes();
                this.grid001.SelectedItem = null;
                this.gridNaziv.Visibility = Visibility.Visible;
                this.cmbCountry.Focus();
            }
            catch (Exception ee)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show("Došlo je do pogreške. Greška je:\r\n" + ee.Message,
                    "Mjesta", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        private void ClearTextBoxes()
        {
            this.cmbCountry.Text = string.Empty;
            this.txtOznaka.Text = string.Empty;
            this.txtNaziv.Text = string.Empty;
        }
    }
}
