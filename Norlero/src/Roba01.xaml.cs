/*
 * A window for editing the goods lines of one disposition: a grid lists the lines plus a computed
 * totals row, and selecting a line copies its values into the editor fields below. Saving copies
 * the editor back into the selected object (or a new one) and runs the insert or update on a
 * BackgroundWorker while a busy window is shown modally. Deleting goes the same way. BeforeChange
 * guards every way of leaving the editor (closing, grid clicks and keys, the New button) and
 * offers to save unsaved edits. The worker's result and the busy window's storyboard events meet
 * through shared flags before the grid and totals are refreshed.
 */
using Data01;
using PomocniLibrary;
using Service01;
using System;
using System.ComponentModel;
using System.Windows;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using MessageBox = Xceed.Wpf.Toolkit.MessageBox;

namespace Norlero
{
    public partial class Roba01 : Window
    {
        /// <summary>
        /// Written into each new line's DispozicijaId just before it is inserted.
        /// </summary>
        int dispozicijaId = 0;
        /// <summary>
        /// Backs inserts, updates and deletes of goods lines; service01 only inserts units of
        /// measure that are not yet listed.
        /// </summary>
        private RobaService service = new RobaService();
        private PakiranjeJmjService service01 = new PakiranjeJmjService();

        public bool Binded { get; set; }
        /// <summary>
        /// Passed on to every service call; when false, MyBind swaps several numeric boxes for
        /// their "01" twins.
        /// </summary>
        bool roba = true;
        /// <summary>
        /// True when the disposition is closed: BeforeChange then never prompts, and Validacija and
        /// the delete button refuse any change.
        /// </summary>
        bool close = false;

        BackgroundWorker bw = new BackgroundWorker();
        /// <summary>
        /// True while the editor holds nothing worth saving. It starts true and is set true again
        /// after a delete. Save, delete and New set it false, so a blank editor opened by New
        /// counts as an unsaved new line in BeforeChange.
        /// </summary>
        bool empty = true;
        BusyWindow busyWindow = new BusyWindow(false, false);
        /// <summary>
        /// The line being edited; null means the editor describes a new line that SaveObject will
        /// create.
        /// </summary>
        vw_DispozicijaRoba objekt = null;
        /// <summary>
        /// Holds the real lines with the totals row from BindUkupno kept last. BindUkupno and
        /// UpdateRedniBroj replace it with new list instances, so the grid has to be rebound
        /// afterwards.
        /// </summary>
        List<vw_DispozicijaRoba> objekti = new List<vw_DispozicijaRoba>();
        public List<vw_DispozicijaRoba> Objekti { get { return objekti; } }
        List<StatusRobe> statusiRobe = new List<StatusRobe>();
        /// <summary>
        /// Sorted by Oznaka after each new unit is added in StoryBoard2_Completed, and rebound to
        /// cmbPakiranjeJmj.
        /// </summary>
        public List<PakiranjeJmj> jedinice_mjere = new List<PakiranjeJmj>();
        List<VrstaPakiranja> pakiranja = new List<VrstaPakiranja>();
        /// <summary>
        /// Set by the worker only when the save or delete succeeded; StoryBoard2_Completed reads
        /// them to pick the follow-up. Both are reset before each run so an earlier result does not
        /// carry over.
        /// </summary>
        bool save = false;
        bool delete = false;
        /// <summary>
        /// Button states captured by GetEnabled before an operation, so SetEnabled can put them
        /// back when it fails.
        /// </summary>
        bool save01 = false;
        bool delete01 = false;
        /// <summary>
        /// Chosen by SaveObject from whether objekt was null, and read by Save to pick insert or
        /// update.
        /// </summary>
        bool insert = false;
        /// <summary>
        /// Set when updating the selected line failed, so the editor still counts as changed even
        /// though the listed object already holds the typed values.
        /// </summary>
        bool updateFailed = false;
        /// <summary>
        /// Set when the worker finishes before the first storyboard has ended, so
        /// StoryBoard_Completed calls Uspjeh later; this way Uspjeh runs only after both have
        /// finished.
        /// </summary>
        bool canRunUspjeh = false;
        /// <summary>
        /// Tell bw_DoWork which operation to run; exactly one of the two is set before each
        /// RunWorkerAsync.
        /// </summary>
        bool save001 = false;
        bool delete001 = false;

        /// <summary>
        /// Takes the lines and lookup lists from the caller and uses those same instances. It wires
        /// the grid's preview handlers that route row changes through BeforeChange, hooks up the
        /// worker and both busy-window storyboards, and leaves the actual binding to MyBind on
        /// Loaded.
        /// </summary>
        public Roba01(int dispozicijaId, bool roba, List<vw_DispozicijaRoba> objekti, List<StatusRobe> statusiRobe, List<VrstaPakiranja> pakiranja, List<PakiranjeJmj> jedinice_mjere, bool close)
        {
            InitializeComponent();
            this.close = close;
            this.roba = roba;
            grid001.EqualWidth = false;
            this.Closing += Roba01_Closing;
            grid001.SelectionChanged += grid_SelectionChanged;
            grid001.PreviewKeyDown += grid001_PreviewKeyDown;
            grid001.PreviewMouseLeftButtonDown += grid001_PreviewMouseLeftButtonDown;
            // Save and delete stay disabled until a row is selected or New is pressed; the editor
            // panel stays collapsed until then too.
            btnSave.IsEnabled = false;
            btnDelete.IsEnabled = false;
            gridNaziv.Visibility = System.Windows.Visibility.Collapsed;

            bw.DoWork += bw_DoWork;
            bw.RunWorkerCompleted += bw_RunWorkerCompleted;
            busyWindow.StoryBoard.Completed += StoryBoard_Completed;
            busyWindow.StoryBoard2.Completed += StoryBoard2_Completed;
            this.dispozicijaId = dispozicijaId;
            this.objekti = objekti;
            this.statusiRobe = statusiRobe;
            this.pakiranja = pakiranja;
            this.jedinice_mjere = jedinice_mjere;
            this.Loaded += Roba01_Loaded;
            btnPakiranja.MoveNext += btnPakiranja_MoveNext; 
        }

        /// <summary>
        /// Moves focus to the packaging count once the packaging-type picker raises MoveNext.
        /// </summary>
        void btnPakiranja_MoveNext(object sender, RoutedEventArgs e)
        {
            txtPakiranje.Focus();
        }

        /// <summary>
        /// Closing is cancelled when BeforeChange refuses, that is when the user picks Cancel or
        /// the save that was asked for fails.
        /// </summary>
        void Roba01_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // When Main.IsRadnik001(false) returns false the window closes with no check for
            // unsaved edits.
            if (!Main.IsRadnik001(false)) return;
            SetBusyWindowPosition();
            bool canContinue = true;
            BeforeChange(false, e, ref canContinue);
            e.Cancel = !canContinue;
        }

        void Roba01_Loaded(object sender, RoutedEventArgs e)
        {
            MyBind();
        }

        /// <summary>
        /// Marks the first animation as finished and, if the worker already succeeded, starts
        /// Uspjeh now.
        /// </summary>
        void StoryBoard_Completed(object sender, EventArgs e)
        {

            busyWindow.Storyboard1End = true;
            if (canRunUspjeh)
            {
                canRunUspjeh = false;
                busyWindow.Uspjeh();
            }
        }

        /// <summary>
        /// Runs after the second animation: it hides the busy window and applies the result of the
        /// operation.
        /// </summary>
        void StoryBoard2_Completed(object sender, EventArgs e)
        {
            busyWindow.Visibility = System.Windows.Visibility.Hidden;
            this.Cursor = Cursors.Arrow;
            // On a save, the grid is rebound and the saved line reselected, which raises
            // grid_SelectionChanged and reloads the editor from objekt.
            empty = false;
            if (save)
            {
                EnableButtons();
                // A unit typed into the combo that is not listed yet is added locally by Oznaka,
                // so it can be picked next time without reloading.
                if (!String.IsNullOrWhiteSpace(cmbPakiranjeJmj.Text))
                {
                    PakiranjeJmj obj01 = new PakiranjeJmj { Oznaka = cmbPakiranjeJmj.Text }; 
                    if (jedinice_mjere.FirstOrDefault(n => n.Oznaka == obj01.Oznaka) == null)
                    {
                        jedinice_mjere.Add(obj01);
                        jedinice_mjere = jedinice_mjere.OrderBy(n => n.Oznaka).ToList();
                        cmbPakiranjeJmj.ItemsSource = null; 
                        cmbPakiranjeJmj.ItemsSource = jedinice_mjere;
                        cmbPakiranjeJmj.Text = obj01.Oznaka;
                    }
                }
                // BindUkupno must run after Save has appended a new line, so that the totals row
                // is rebuilt and ends up last again.
                BindUkupno();
                grid001.ItemsSource = null;
                grid001.ItemsSource = objekti;
                grid001.Items.Refresh();
                grid001.SelectedItem = objekt;
                grid001.ScrollIntoView(objekt);
            }
            else
                if (delete)
                {
                    // After a delete the editor counts as empty, the line is dropped, the
                    // remaining lines are renumbered and the totals are rebuilt.
                    empty = true;
                    objekti.Remove(objekt);
                    UpdateRedniBroj();
                    BindUkupno();
                    grid001.ItemsSource = null;
                    grid001.ItemsSource = objekti;
                    grid001.Items.Refresh();
                    DisableButtons();
                    gridNaziv.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    // Neither flag set (the operation failed): restore the buttons to their state
                    // before it started.
                    SetEnabled();
                }
        }

        void UpdateRedniBroj()
        {
            if (objekti != null && objekti.Count > 0)
            {
                objekti = objekti.Where(n => n.RedniBroj01 != "Ukupno:").OrderBy(n => n.RedniBroj).ToList();
                for (int i = 0; i < objekti.Count; i++)
                {
                    objekti[i].RedniBroj = i + 1;
                    objekti[i].RedniBroj01 = (i + 1).ToString() + ".";
                }
            }
        }

        /// <summary>
        /// A non-null Result carries the error text from bw_DoWork: it is shown, the first
        /// animation is stopped if it is still running, and the buttons are restored. Otherwise
        /// Uspjeh runs now if the first animation has ended, or is deferred to
        /// StoryBoard_Completed.
        /// </summary>
        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
            if (e.Result != null)
            {
                this.Cursor = Cursors.Arrow;
                busyWindow.Visibility = System.Windows.Visibility.Hidden;
                MessageBox.Show(e.Result.ToString(), "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);
                if (!busyWindow.Storyboard1End)
                    busyWindow.StoryBoard.Stop();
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
                    canRunUspjeh = true;
            }
        }

        /// <summary>
        /// Runs on the worker thread. On failure it reports only through e.Result; on success it
        /// sets save or delete for StoryBoard2_Completed.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            string error = String.Empty;
            if (save001)
            {
                if (!Save(ref error))
                {
                    e.Result = error;
                    return;
                }
                else
                {
                    save = true;
                    return;
                }
            }
            if (delete001)
            {
                if (!Delete(ref error, roba))
                {
                    e.Result = error;
                    return;
                }
                else
                {
                    delete = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Every key pressed in the grid first goes through BeforeChange. If the user cancels or
        /// the save fails, the key is swallowed and the selection stays.
        /// </summary>
        void grid001_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (!Main.IsRadnik001(false)) return;
            bool canContinue = true;
            BeforeChange(true, e, ref canContinue);
            // Key events leave selectedIndex at -1 in BeforeChange, so on "No" the key itself
            // moves the selection.
            e.Handled = !canContinue;
        }

        /// <summary>
        /// Finds what was clicked by walking up the visual tree. Clicks outside any cell or header
        /// pass untouched, header clicks keep their normal behaviour, and only cell clicks are
        /// checked by BeforeChange.
        /// </summary>
        void grid001_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!Main.IsRadnik001(false)) return;
            DependencyObject parent = (DependencyObject)e.OriginalSource;
            while ((parent != null) && !(parent is DataGridCell) && !(parent is DataGridColumnHeader))
            {
                parent = VisualTreeHelper.GetParent(parent);
            }
            if (parent == null)
            {
                return;
            }
            if (parent is DataGridColumnHeader)
            {
                e.Handled = false;
            }
            else
            {
                // Handled = true stops the click, so the row under the mouse is not selected while
                // edits are kept.
                bool canContinue = true;
                BeforeChange(true, e, ref canContinue);
                e.Handled = !canContinue;
            }
        }

        /// <summary>
        /// A null selection (for example from New) returns early, leaving the editor as it is. Both
        /// the editable boxes and their "01" twins are filled, because MyBind may show either set.
        /// </summary>
        void grid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (grid001.SelectedItem == null) return;
            objekt = grid001.SelectedItem as vw_DispozicijaRoba;
            updateFailed = false;
            EnableButtons();
            gridNaziv.Visibility = System.Windows.Visibility.Visible;
            cmbStatusRobe.Text = objekt.StatusRobe;
            txtRoba.Text = objekt.Naziv;
            txtRoba01.Text = objekt.TrgovackiNaziv;
            txtVlasnikRobe.Text = objekt.VlasnikRobe;
            txtMarkacija.Text = objekt.Markacija;
            txtTezina.Text = objekt.Tezina.ToString001();
            txtVolumen.Text = objekt.Volumen.ToString001();
            txtBrutto.Text = objekt.Brutto.ToString001();
            txtBrutto01.Text = objekt.Brutto.ToString001();
            txtPrijevoz.Text = objekt.PrijevoznoSredstvo;
            txtPakiranje.Text = objekt.Pakiranje.ToString01();
            txtPakiranje01.Text = objekt.Pakiranje.ToString01();
            cmbPakiranjeJmj.Text = objekt.PakiranjeJmj;
            txtBrojKomadaUPakiranju.Text = objekt.BrojKomadaUPakiranju.ToString001();
            txtBrojKomada.Text = objekt.BrojKomada.ToString001();
            txtBrojKomada01.Text = objekt.BrojKomada.ToString001();
            txtVolumen01.Text = objekt.Volumen.ToString001();
            txtUobicajeniObliciRukovanja.Text = objekt.UobicajeniObliciRukovanja;
            txtPodaciPoClanu.Text = objekt.PodaciPoClanu;
            // The packaging-type picker is cleared when the line has no type or its id is not
            // among the loaded types.
            if (objekt.VrstaPakiranjaId != null)
            {
                VrstaPakiranja obj01 = pakiranja.FirstOrDefault(n => n.VrstaPakiranjaId == objekt.VrstaPakiranjaId.Value);
                if (obj01 != null)
                    btnPakiranja.SelectedItem = obj01;
                else
                    btnPakiranja.Empty();
            }
            else
                btnPakiranja.Empty();
        }

        /// <summary>
        /// Sets canContinue to say whether the caller may leave the current editor state. It
        /// prompts only when there is something unsaved: a changed existing line, or a new line
        /// while empty is false. "Yes" saves and continues only on success, "No" discards, and
        /// "Cancel" blocks. If an exception is thrown it is shown and canContinue keeps its last
        /// value, which is false after the early checks.
        /// </summary>
        public void BeforeChange(bool gridChange, EventArgs e, ref bool canContinue)
        {
            try
            {
                if (close)
                {
                    canContinue = true;
                    return;
                }
                canContinue = false;
                int selectedIndex = -1;
                // For mouse events the clicked row is resolved to an index so that it can be
                // selected after "No", and so that a click on the row already selected passes
                // without a prompt.
                if (gridChange)
                {
                    if (e is System.Windows.Input.MouseEventArgs)
                    {
                        System.Windows.Input.MouseEventArgs args = e as System.Windows.Input.MouseEventArgs;
                        if (args.OriginalSource != null && args.OriginalSource is Border)
                        {
                            object dd = ((ContentPresenter)((Border)args.OriginalSource).Child).Content as object;
                            if (dd is ContentPresenter)
                                selectedIndex = grid001.GetRowIndex((DataGridCell)((ContentPresenter)dd).Parent);
                            else
                                selectedIndex = grid001.GetRowIndex((DataGridCell)((TextBlock)dd).Parent);
                        }
                        else
                            if (args.OriginalSource != null && args.OriginalSource is DataGridCell)
                        {
                            selectedIndex = grid001.GetRowIndex(args.OriginalSource as DataGridCell);
                        }
                        else
                        selectedIndex = grid001.GetRowIndex((DataGridCell)((FrameworkElement)args.OriginalSource).Parent);
                    }
                    if (e is System.Windows.Input.MouseEventArgs && selectedIndex == grid001.SelectedIndex)
                    {
                        canContinue = true;
                        return;
                    }
                }
                // A null objekt with empty false means New was pressed and the blank editor counts
                // as an unsaved new line.
                if (objekt == null)
                {
                    if (empty)
                    {
                        canContinue = true;
                        return;
                    }
                }
                else
                    if (!IsKompanijaChanged())
                    {
                        canContinue = true;
                        return;
                    }
                string desc = String.Empty;
                if (objekt == null)
                    desc = "Nova roba nije spremljena. Hoćete li spremiti novu robu?";
                else
                    desc = "Roba je promijenjena. Hoćete li spremiti promjene?";
                System.Windows.MessageBoxResult result = MessageBox.Show(String.Format("{0}", desc), "Dispozicija", System.Windows.MessageBoxButton.YesNoCancel, System.Windows.MessageBoxImage.Warning);
                if (result == System.Windows.MessageBoxResult.No)
                {
                    canContinue = true;
                    // The click itself is cancelled later by the caller's Handled flag, so the
                    // clicked row is selected here instead; for keys selectedIndex is -1 and
                    // nothing is set.
                    if (gridChange && selectedIndex >= 0)
                        grid001.SelectedIndex = selectedIndex;
                    return;
                }

                if (result == System.Windows.MessageBoxResult.Cancel)
                {
                    canContinue = false;
                    return;
                }

                // Save01 shows the busy window modally and returns whether the worker reported
                // success.
                canContinue = Save01();
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message);
            }
        }

        /// <summary>
        /// Reports a change when there is no line, when the last update failed, or when an editor
        /// value differs from the line. Numeric boxes are parsed before comparing, so both blank
        /// and null count as equal, and the packaging type is compared by id.
        /// </summary>
        bool IsKompanijaChanged()
        {
            if (objekt == null) return true;
            if (updateFailed) return true;
            if (!Pomocna.AreEqual(objekt.StatusRobe, cmbStatusRobe.Text)) return true;
            if (!Pomocna.AreEqual(objekt.Naziv, txtRoba.Text)) return true;
            if (!Pomocna.AreEqual(objekt.TrgovackiNaziv, txtRoba01.Text)) return true;
            if (!Pomocna.AreEqual(objekt.VlasnikRobe, txtVlasnikRobe.Text)) return true;
            if (!Pomocna.AreEqual(objekt.Markacija, txtMarkacija.Text)) return true;
            if (objekt.Tezina != txtTezina.Text.ToNullableDecimal()) return true;
            if (objekt.Brutto != txtBrutto.Text.ToNullableDecimal()) return true;
            if (!Pomocna.AreEqual(objekt.PrijevoznoSredstvo, txtPrijevoz.Text)) return true;
            if (objekt.Pakiranje != txtPakiranje.Text.ToNullableInt()) return true;
            if (!Pomocna.AreEqual(objekt.PakiranjeJmj, cmbPakiranjeJmj.Text)) return true;
            if (objekt.BrojKomadaUPakiranju != txtBrojKomadaUPakiranju.Text.ToNullableInt()) return true;
            if (objekt.BrojKomada != txtBrojKomada.Text.ToNullableInt()) return true;
            if (objekt.Volumen != txtVolumen.Text.ToNullableDecimal()) return true;
            if (btnPakiranja.SelectedItem != null)
            {
                if (objekt.VrstaPakiranjaId == null || btnPakiranja.SelectedItem.VrstaPakiranjaId != objekt.VrstaPakiranjaId.Value) return true;
            }
            else
                if (objekt.VrstaPakiranjaId != null) return true;

            return false;
        }

        void DisableButtons()
        {
            btnNew.IsEnabled = true;
            btnDelete.IsEnabled = false;
            btnSave.IsEnabled = false;
        }

        public bool MyLoad(ref string error)
        {
            return true;
        }

        /// <summary>
        /// Binds only once per window because of Binded. The status combo yields StatusRobeId as
        /// its selected value, which SaveObject converts to the line's status id; the unit combo
        /// yields the Oznaka text itself.
        /// </summary>
        public void MyBind()
        {
            if (Binded)
                return;

            if (!roba)
            {
                txtPakiranje.Visibility = Visibility.Hidden;
                txtPakiranje01.Visibility = Visibility.Visible;
                txtBrojKomada.Visibility = Visibility.Hidden;
                txtBrojKomada01.Visibility = Visibility.Visible;
                txtBrutto.Visibility = Visibility.Hidden;
                txtBrutto01.Visibility = Visibility.Visible;
                txtVolumen.Visibility = Visibility.Hidden;
                txtVolumen01.Visibility = Visibility.Visible;
            }

            BindUkupno();
            grid001.ItemsSource = objekti;
            btnPakiranja.Source = pakiranja;

            cmbStatusRobe.ItemsSource = statusiRobe;
            cmbStatusRobe.DisplayMemberPath = "Naziv";
            cmbStatusRobe.SelectedValuePath = "StatusRobeId";

            cmbPakiranjeJmj.ItemsSource = jedinice_mjere;
            cmbPakiranjeJmj.DisplayMemberPath = "Oznaka";
            cmbPakiranjeJmj.SelectedValuePath = "Oznaka";

            Binded = true;
        }

        /// <summary>
        /// Drops any existing totals row, sums each numeric column of the real lines, and appends a
        /// new totals row. Example: lines with Brutto 100 and 250 give a totals Brutto of 350. The
        /// result is a new list, so callers rebind the grid.
        /// </summary>
        private void BindUkupno()
        {
            if (objekti != null)
            {
                objekti = objekti.Where(n => n.RedniBroj01 != "Ukupno:").ToList();
            }
            vw_DispozicijaRoba ukupno = new vw_DispozicijaRoba()
            {
                RedniBroj01 = "Ukupno:",
                BrojKomadaUPakiranju = 0m,
                BrojKomada = 0m,
                Brutto = 0m,
                Pakiranje = 0,
                Tezina = 0m,
                Volumen = 0m
            };
            foreach (var item in objekti)
            {
                ukupno.BrojKomada += item.BrojKomada.ToDecimal();
                ukupno.BrojKomadaUPakiranju += item.BrojKomadaUPakiranju.ToDecimal();
                ukupno.Brutto += item.Brutto.ToDecimal();
                ukupno.Pakiranje += item.Pakiranje.ToInt();
                ukupno.Tezina += item.Tezina.ToDecimal();
                ukupno.Volumen += item.Volumen.ToDecimal();
            }
            // Each sum goes through NulaToNull before the totals row is added.
            ukupno.BrojKomadaUPakiranju = ukupno.BrojKomadaUPakiranju.NulaToNull();
            ukupno.BrojKomada = ukupno.BrojKomada.NulaToNull();
            ukupno.Brutto = ukupno.Brutto.NulaToNull();
            ukupno.Pakiranje = ukupno.Pakiranje.NulaToNull();
            ukupno.Tezina = ukupno.Tezina.NulaToNull();
            ukupno.Volumen = ukupno.Volumen.NulaToNull();
            objekti.Add(ukupno);
        }

        /// <summary>
        /// Only an explicit "Yes" deletes; "No" and "Cancel" both abort. The buttons are captured
        /// before the delete button is disabled, so a failure restores them.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(false)) return;

            if (close)
            {
                MessageBox.Show("Ne možete mijenjati zatvorenu dispoziciju", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            SetBusyWindowPosition();
            if (MessageBox.Show("Jeste li sigurni da hoćete izbrisati robu " + objekt.Naziv + " .", "Dispozicija", System.Windows.MessageBoxButton.YesNoCancel, System.Windows.MessageBoxImage.Question) != System.Windows.MessageBoxResult.Yes) return;
            {
                busyWindow.Visibility = System.Windows.Visibility.Visible;
                busyWindow.Text = "Brisanje robe uspješno.";
                busyWindow.Text01 = "Brišem robu...";
                GetEnabled();
                btnDelete.IsEnabled = false;
                this.Cursor = Cursors.Wait;
                save = false;
                delete = false;
                empty = false;
                save001 = false;
                delete001 = true;

                busyWindow.Begin();
                // The worker starts before ShowDialog, which blocks this handler while the
                // storyboards and the worker finish.
                bw.RunWorkerAsync();
                busyWindow.ShowDialog();
            }

        }

        /// <summary>
        /// Deletes the selected line by its RobaId. A false return without an exception leaves
        /// error empty, and that is still reported as a failure through e.Result.
        /// </summary>
        bool Delete(ref string error, bool roba001)
        {
            try
            {
                if (service.Delete(objekt.RobaId, roba001, Main.Korisnik.KorisnikId))
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                error = Pomocna.Error(ex, "roba", String.Empty);
                return false;
            }
        }

        void GetEnabled()
        {
            delete01 = btnDelete.IsEnabled;
            save01 = btnSave.IsEnabled;
        }

        void SetEnabled()
        {
            btnDelete.IsEnabled = delete01;
            btnSave.IsEnabled = save01;
        }

        /// <summary>
        /// Collects every missing required field into one message and strips the trailing ", "
        /// before adding a full stop. Example: no status and no packaging type gives "Potrebno je
        /// unijeti status robe, vrstu pakiranja.".
        /// </summary>
        bool Validacija()
        {
            if (close)
            {
                MessageBox.Show("Ne možete mijenjati zatvorenu dispoziciju", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            string poruka = "Potrebno je unijeti ";
            if (String.IsNullOrWhiteSpace(cmbStatusRobe.Text))
                poruka += "status robe, ";
            if (String.IsNullOrWhiteSpace(txtRoba01.Text))
                poruka += "trgovački naziv robe, ";
            if (btnPakiranja.SelectedItem == null)
                poruka += "vrstu pakiranja, ";
            if (poruka != "Potrebno je unijeti ")
            {
                poruka = poruka.Remove(poruka.Length - 2, 2);
                MessageBox.Show(poruka + ".", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs on the worker thread against an objekt already filled by SaveObject. A unit of
        /// measure not reported as contained in jedinice_mjere is inserted first; then the line is
        /// inserted or updated.
        /// </summary>
        bool Save(ref string error)
        {
            try
            {
                if (!String.IsNullOrWhiteSpace(objekt.PakiranjeJmj))
                {
                    PakiranjeJmj obj01 = new PakiranjeJmj { Oznaka = objekt.PakiranjeJmj };
                    if (!jedinice_mjere.Contains(obj01))
                    {
                        service01.Insert(obj01);
                    }

                }
                if (insert)
                {
                    int id = 0;
                    objekt.DispozicijaId = dispozicijaId;
                    if (service.Insert(objekt, out id, roba, Main.Korisnik.KorisnikId))
                    {
                        objekt.RobaId = id;
                        // A successful insert takes the new id and is appended after the current
                        // totals row; StoryBoard2_Completed later calls BindUkupno, which moves
                        // the totals row back to the end.
                        objekti.Add(objekt);
                    }
                    else
                    {
                        // A failed insert clears objekt, so the editor again counts as a new line
                        // and the next save creates a fresh object.
                        objekt = null;
                        return false;
                    }
                }
                else
                    service.Update(objekt, roba, Main.Korisnik.KorisnikId);
                updateFailed = false;
                return true;
            }
            catch (Exception ex)
            {
                // On an exception an insert is discarded the same way; a failed update sets
                // updateFailed, because objekt already holds the typed values.
                if (insert)
                    objekt = null;
                else
                    updateFailed = true;
                error = Pomocna.Error(ex, "roba", String.Empty);
                return false;
            }
        }

        private void AfterSave()
        {
            if (insert)
            {
                grid001.ItemsSource = null;
                grid001.ItemsSource = objekti;
                grid001.Items.Refresh();
                grid001.SelectedItem = objekt;
                grid001.ScrollIntoView(objekt);
            }
            else
                grid001.Items.Refresh();
        }

        /// <summary>
        /// Copies the editor into objekt, creating a new object and setting insert when none is
        /// selected. Blank text becomes null through EmptyToNull, and Convert.ToInt32 turns a null
        /// status SelectedValue into 0.
        /// </summary>
        void SaveObject()
        {
            if (objekt == null)
            {
                insert = true;
                objekt = new vw_DispozicijaRoba();
            }
            else
                insert = false;
            if (insert)
            {
                int maxRedniBroj = GetMaxRedniBroj();
                objekt.RedniBroj = maxRedniBroj + 1;
                objekt.RedniBroj01 = objekt.RedniBroj.ToString() + ".";
            }
            objekt.StatusRobeId = Convert.ToInt32(cmbStatusRobe.SelectedValue);
            objekt.StatusRobe = cmbStatusRobe.Text;
            objekt.Naziv = txtRoba.Text;
            objekt.TrgovackiNaziv = txtRoba01.Text.EmptyToNull();
            objekt.VlasnikRobe = txtVlasnikRobe.Text.EmptyToNull();
            objekt.Markacija = txtMarkacija.Text.EmptyToNull();
            objekt.Pakiranje = txtPakiranje.Text.ToNullableInt01();
            objekt.PakiranjeJmj = cmbPakiranjeJmj.Text.EmptyToNull();
            objekt.BrojKomadaUPakiranju = txtBrojKomadaUPakiranju.Text.ToNullableDecimal01();
            objekt.BrojKomada = txtBrojKomada.Text.ToNullableDecimal01();
            objekt.Tezina = txtTezina.Text.ToNullableDecimal();
            objekt.Volumen = txtVolumen.Text.ToNullableDecimal();
            objekt.Brutto = txtBrutto.Text.ToNullableDecimal();
            objekt.PrijevoznoSredstvo = txtPrijevoz.Text.EmptyToNull();
            objekt.UobicajeniObliciRukovanja = txtUobicajeniObliciRukovanja.Text.EmptyToNull();
            objekt.PodaciPoClanu = txtPodaciPoClanu.Text.EmptyToNull();
            if (btnPakiranja.SelectedItem != null)
            {
                objekt.VrstaPakiranjaId = btnPakiranja.SelectedItem.VrstaPakiranjaId;
                objekt.VrstaPakiranjaNaziv = btnPakiranja.SelectedItem.Naziv;
            }
            else
            {
                objekt.VrstaPakiranjaId = null;
                objekt.VrstaPakiranjaNaziv = null;
            }
        }

        /// <summary>
        /// The totals row is in the list, but BindUkupno never sets its RedniBroj. With no lines at
        /// all Max yields null and 0 is returned, so the first line becomes 1.
        /// </summary>
        private int GetMaxRedniBroj()
        {
            int? maxBroj = objekti.Select(p => (int?)p.RedniBroj).Max();
            if (maxBroj != null) { return maxBroj.Value; } else { return 0; }
        }

        void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(false)) return;
            SetBusyWindowPosition();
            Save01();

        }

        /// <summary>
        /// Places the busy window 100 units right of and below this window's top-left corner.
        /// </summary>
        public void SetBusyWindowPosition()
        {
            busyWindow.Left = this.Left + 100;
            busyWindow.Top = this.Top + 100;
        }

        /// <summary>
        /// The returned flag is read after ShowDialog has returned, by which time the worker has
        /// set it on success.
        /// </summary>
        bool Save01()
        {
            if (!Validacija()) return false;

            busyWindow.Visibility = System.Windows.Visibility.Visible;
            busyWindow.Text = "Uspješno spremanje podataka o robi.";
            busyWindow.Text01 = "Spremam podatke o robi...";
            SaveObject();
            // Button states are captured before Save is disabled, so a failed save restores them
            // through SetEnabled.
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
        /// Used after a successful save or when a row is selected; the caption marks that Save now
        /// updates an existing line.
        /// </summary>
        void EnableButtons()
        {
            btnNew.IsEnabled = true;
            btnSave.IsEnabled = true;
            btnDelete.IsEnabled = true;
            btnSave.Content = "Spremi promjene";
        }

        /// <summary>
        /// New only proceeds once BeforeChange allows it. Setting empty to false makes the blank
        /// editor count as unsaved from then on.
        /// </summary>
        void btnNew_Click(object sender, RoutedEventArgs e)
        {
            if (!Main.IsRadnik01(false)) return;
            bool canContinue = false;
            BeforeChange(false, null, ref canContinue);
            if (canContinue)
            {
                empty = false;
                New();
            }
        }

        /// <summary>
        /// Clearing objekt makes the next save an insert. New stays disabled until a save succeeds
        /// and EnableButtons runs.
        /// </summary>
        void New()
        {
            try
            {
                objekt = null;
                btnNew.IsEnabled = false;
                btnSave.IsEnabled = true;
                btnDelete.IsEnabled = false;
                btnSave.Content = "Spremi";
                ClearTextBoxes();
                grid001.SelectedItem = null;
                gridNaziv.Visibility = System.Windows.Visibility.Visible;
                cmbStatusRobe.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Došlo je do pogreške. Greška je:\r\n" + ex.Message, "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// The two free-text fields for handling forms and article data are not cleared here.
        /// </summary>
        void ClearTextBoxes()
        {
            cmbStatusRobe.Text = String.Empty;
            txtRoba.Text = String.Empty;
            txtRoba01.Text = String.Empty;
            txtMarkacija.Text = String.Empty;
            txtTezina.Text = String.Empty;
            txtVolumen.Text = String.Empty;
            txtBrutto.Text = String.Empty;
            txtPrijevoz.Text = String.Empty;
            txtPakiranje.Text = String.Empty;
            cmbPakiranjeJmj.Text = String.Empty;
            txtBrojKomadaUPakiranju.Text = String.Empty;
            txtBrojKomada.Text = String.Empty;
            btnPakiranja.Empty();
            txtBrutto01.Text = String.Empty;
            txtPakiranje01.Text = String.Empty;
            txtBrojKomada01.Text = String.Empty;
            txtVolumen01.Text = String.Empty;
        }

        /// <summary>
        /// Both handlers recalculate the piece count only while the user is typing or clicking in
        /// the box, so values filled in by code do not trigger it.
        /// </summary>
        private void txtPakiranje_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (txtPakiranje.IsKeyboardFocusWithin || txtPakiranje.IsMouseCaptureWithin)
                GetBrojKomada();
        }

        private void txtBrojKomadaUPakiranju_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (txtBrojKomadaUPakiranju.IsKeyboardFocusWithin || txtBrojKomadaUPakiranju.IsMouseCaptureWithin)
                GetBrojKomada();
        }

        /// <summary>
        /// Piece count = packages × pieces per package. For example, 4 packages of 12.5 pieces give
        /// 50. If either value is missing, txtBrojKomada is cleared.
        /// </summary>
        private void GetBrojKomada()
        {
            int? pakiranje = txtPakiranje.Text.ToNullableInt01();
            decimal? komada = txtBrojKomadaUPakiranju.Text.ToNullableDecimal01();
            if (komada == null || pakiranje == null)
            {
                txtBrojKomada.Text = String.Empty;
                return;
            }

            decimal brojKomada = (decimal)komada * (decimal)pakiranje;
            txtBrojKomada.Text = brojKomada.ToString001();
            txtBrojKomada01.Text = brojKomada.ToString001();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The totals row is disabled, so it cannot be picked for editing, and it gets its own
        /// background from ToBoja01.
        /// </summary>
        private void grid001_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            vw_DispozicijaRoba obj01 = e.Row.DataContext as vw_DispozicijaRoba;
            if (obj01 != null && obj01.RedniBroj01 == "Ukupno:")
            {
                e.Row.Background = "#FF00FF8B".ToBoja01();
                e.Row.IsEnabled = false;
            }
        }
    }
}
