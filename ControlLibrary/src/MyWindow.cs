/*
 * Implements a generic master-detail control: a DataGrid01 lists the records in objekti, and the
 * MyGrid pane edits the record in objekt. Buttons cover new, save, copy, clipboard copy and paste,
 * refresh, cancel and removal. A derived class calls MyWindow01 once to hand over its controls,
 * then supplies the data work behind calls such as Add01, Update01, Paste01, Izbrisi01 and
 * MyLoad01. Every long operation follows one path: a click handler sets a request flag and starts
 * the BackgroundWorker, Bw_DoWork runs the matching call and sets an outcome flag on success, and
 * Bw_WorkEnd shows the error or lets StoryBoard2_Completed update the list, grid, buttons and
 * message. Before any action that would leave the current record, BeforeChange compares the editor
 * with objekt and may ask to save, discard or cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows;
using Xceed.Wpf.Toolkit;
using ServiceStack;
using PomocniLibrary;
using System.Windows.Shapes;
using Microsoft.Expression.Shapes;
using System.Drawing.Printing;
using PdfSharp.Xps;
using Microsoft.Windows.Themes;
using System.Windows.Markup;
using System.Windows.Media.Animation;

namespace ControlLibrary
{
    public abstract partial class MyWindow<T> : UserControl, IWindow
        where T : class
    {
        /// <summary>
        /// myMainGrid is the grid whose rows and columns PositionGrid rebuilds; myParentGrid,
        /// myBorder and myGridSplit are the three children it places into those cells.
        /// </summary>
        Grid myParentGrid, myMainGrid;
        Border myBorder;
        GridSplitter myGridSplit;
        /// <summary>
        /// Only tbBroj gets a fallback TextBlock in MyWindow01; txtBroj may stay null, and SetBroj
        /// then skips writing the count.
        /// </summary>
        TextBlock tbBroj;
        TextBlock txtBroj;

        /// <summary>
        /// Settings handed over by MyWindow01 and kept as protected state for derived classes.
        /// </summary>
        protected string database;
        protected string server;
        protected string webServer;
        protected bool web;

        /// <summary>
        /// Raised with null sender and arguments once a save, copy, paste or removal has completed
        /// on the UI thread; being a public field, callers can also overwrite or invoke it
        /// directly.
        /// </summary>
        public RoutedEventHandler Changed;

        public string ProgramName { get; set; }

        public TipEnum Tip { get; set; }

        /// <summary>
        /// CanSave returns this flag silently, while IsReadWrite01 makes the same Tip test and also
        /// shows the noRights message.
        /// </summary>
        public bool IsReadWrite
        {
            get { return Tip == TipEnum.ReadWrite; }
        }

        public bool Test { get; set; }
        public bool HaveToOsvjeziti { get; set; }
        public bool Binded { get; set; }

        /// <summary>
        /// Answers whether the control may close. A user without write rights always may; otherwise
        /// BeforeChange decides, returning true when nothing changed or the user declines saving,
        /// and false on Cancel, on an exception or when the chosen save fails.
        /// </summary>
        public bool Closing()
        {
            if (!CanSave())
            {
                return true;
            }
            bool canContinue = false;
            BeforeChange(false, null, ref canContinue);
            return canContinue;
        }

        DataGrid01 MyDataGrid { get; set; }

        Grid MyGrid { get; set; }

        protected TextBlock TxtView { get; set; }
        protected Button BtnNew { get; set; }
        protected MyButton BtnSave { get; set; }
        protected MyButton BtnCopy { get; set; }
        protected MyButton BtnCopy01 { get; set; }
        protected MyButton BtnPaste { get; set; }
        protected MyButton BtnIzbrisi { get; set; }
        protected MyButton BtnOsvjezi { get; set; }
        protected Button BtnOtkazi { get; set; }
        protected MyPoruka MyPoruka { get; set; }
        protected MyPoruka MyOsvjeziPoruka { get; set; }

        /// <summary>
        /// Filled by SetMyWindowText in MyWindow01 and again in BindMyWindowText; captions, busy
        /// texts and messages are read from it, and only some of its members are checked for null
        /// before use.
        /// </summary>
        protected MyWindowText myWindowText;
        public MyWindowText MyWindowText
        {
            get
            {
                return myWindowText;
            }
            set
            {
                myWindowText = value;
            }
        }

        /// <summary>
        /// potrebnoText is the prefix of the validation message and also the value Validation
        /// compares against to detect that Validation01 appended anything.
        /// </summary>
        protected string potrebnoText = "Potrebno je unijeti: ";
        protected string errorText = "Došlo je do pogreške. Greška je:\r\n";
        protected string noRights = "Nemate prava.";

        /// <summary>
        /// saveChanges labels BtnSave when a grid row is selected; saveChanges01 labels it when New
        /// opens an empty record.
        /// </summary>
        protected string saveChanges = "Spremi promjene";
        protected string saveChanges01 = "Spremi";

        GridModeEnum gridModeEnum = GridModeEnum.Desno;

        /// <summary>
        /// A single worker serves every operation, and the request flags decide what Bw_DoWork
        /// runs. BackgroundWorker.RunWorkerAsync throws while the worker is busy, so a second
        /// operation can start only after the first has completed.
        /// </summary>
        BackgroundWorker bw = new BackgroundWorker();
        /// <summary>
        /// busyWindow, with its two storyboards, is used when NoStoryBoard is false, and
        /// busyWindow01 otherwise; each operation checks NoStoryBoard to pick one.
        /// </summary>
        protected BusyWindow busyWindow = new BusyWindow(false, false);
        protected BusyWindow01 busyWindow01 = new BusyWindow01(false, false);

        /// <summary>
        /// Backing list and ItemsSource of the grid; a successful add, copy or paste inserts at
        /// index 0, and a removal deletes objekt from it.
        /// </summary>
        protected List<T> objekti = new List<T>();
        /// <summary>
        /// The record shown in the editor: the selected grid item, or null while a new record is
        /// being entered, which is what makes Save01 choose the add path.
        /// </summary>
        protected T objekt;
        /// <summary>
        /// Scratch instance built by CreateObjekt01 from objekt and passed to SaveObjekt01;
        /// IsObjektChanged compares it with objekt, and after a successful add or update its values
        /// are copied back into objekt.
        /// </summary>
        protected T objekt01;
        /// <summary>
        /// Working instance for copy and paste: it is filled from objekt or memoryObjekt before
        /// Copy01 or Paste01, and then copied into a new objekt.
        /// </summary>
        protected T mObjekt;
        /// <summary>
        /// Record held for pasting, read from the clipboard by GetMemoryObjekt; BtnPaste is enabled
        /// by EnableButtons and DisableButtons only while it is non-null.
        /// </summary>
        protected T memoryObjekt;

        /// <summary>
        /// The flags come in pairs. The 001 form is the request, set on the UI thread before the
        /// worker starts; the plain form is the outcome, set by Bw_DoWork on success and read by
        /// StoryBoard2_Completed. For example, a copy sets copy001, Bw_DoWork calls Save and then
        /// sets copy, and completion runs CopyEnd.
        /// </summary>
        bool osvjezi, osvjezi001, save, izbrisi;
        protected bool save001, izbrisi001;
        bool copy, copy001, paste, paste001;
        /// <summary>
        /// Set by Save01 from whether objekt is null, and read by Save on the worker to choose
        /// Add01 over Update01.
        /// </summary>
        protected bool add;

        /// <summary>
        /// True when the editor holds no record, so that BeforeChange can let the user move on
        /// without a prompt even though objekt is null.
        /// </summary>
        protected bool empty = true;

        /// <summary>
        /// canRunUspjeh records that the work finished before the first storyboard did, so
        /// StoryBoard_Completed must call Uspjeh; isMm records that GetMm has run.
        /// </summary>
        bool canRunUspjeh, isMm;

        /// <summary>
        /// Cleared around SetTexts so the TextBox and CheckBox handlers ignore values written by
        /// code; it stays false until the first SetTexts call.
        /// </summary>
        bool canDoTextChangedEvents;

        public MyWindow()
            : base()
        {
            // Loaded can fire before objekti is filled; for that case Save calls GetMm01 again
            // after each attempt while isMm is still false.
            Loaded += MyWindow_Loaded;
        }

        void MyWindow_Loaded(object sender, RoutedEventArgs e)
        {
            GetMm01();
        }

        /// <summary>
        /// Calls GetMm only when objekti holds records, and then marks isMm. The call from Save
        /// checks isMm first, but this method does not, so each Loaded event that finds records
        /// calls GetMm again.
        /// </summary>
        void GetMm01()
        {
            if (objekti != null && objekti.Count > 0)
            {
                GetMm();
                isMm = true;
            }
        }

        protected virtual void GetMm()
        {
        }

        protected virtual void Mm()
        {
        }

        /// <summary>
        /// Places myParentGrid, myBorder and myGridSplit in myMainGrid. myBorder gets an Auto
        /// track, myParentGrid a Star track that takes the remaining space, and myGridSplit a 4
        /// pixel track between them; the splitter resizes columns in the Lijevo and Desno modes and
        /// rows in the Bottom and Top modes.
        /// </summary>
        public void PositionGrid(GridModeEnum gridMode)
        {
            // Without a main grid the call does nothing; when one is set, myBorder, myGridSplit
            // and myParentGrid must be set too.
            if (myMainGrid == null) return;
            // Fresh definitions are made on each call after the old ones are cleared, so
            // PositionGrid can be called again to switch modes.
            RowDefinition r1 = new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) };
            RowDefinition r2 = new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) };
            RowDefinition r3 = new RowDefinition() { Height = new GridLength(4, GridUnitType.Pixel) };
            ColumnDefinition c1 = new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) };
            ColumnDefinition c2 = new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) };
            ColumnDefinition c3 = new ColumnDefinition() { Width = new GridLength(4, GridUnitType.Pixel) };
            myMainGrid.RowDefinitions.Clear();
            myMainGrid.ColumnDefinitions.Clear();
            switch (gridMode)
            {
                // Columns Star, 4px, Auto: myParentGrid in column 0, the splitter in column 1, and
                // myBorder on the right in column 2, aligned to the top.
                case GridModeEnum.Lijevo:
                    myBorder.HorizontalAlignment = HorizontalAlignment.Stretch;
                    myBorder.VerticalAlignment = VerticalAlignment.Top;
                    myGridSplit.ResizeDirection = GridResizeDirection.Columns;
                    myGridSplit.Margin = new Thickness(0, 5, 0, 5);
                    myMainGrid.RowDefinitions.Add(r1);
                    myMainGrid.ColumnDefinitions.Add(c1);
                    myMainGrid.ColumnDefinitions.Add(c3);
                    myMainGrid.ColumnDefinitions.Add(c2);
                    myParentGrid.SetValue(Grid.RowProperty, 0);
                    myParentGrid.SetValue(Grid.ColumnProperty, 0);
                    myBorder.SetValue(Grid.RowProperty, 0);
                    myBorder.SetValue(Grid.ColumnProperty, 2);
                    myGridSplit.SetValue(Grid.RowProperty, 0);
                    myGridSplit.SetValue(Grid.ColumnProperty, 1);
                    break;
                // Columns Auto, 4px, Star: myBorder on the left in column 0, the splitter in
                // column 1, and myParentGrid filling column 2.
                case GridModeEnum.Desno:
                    myBorder.HorizontalAlignment = HorizontalAlignment.Stretch;
                    myBorder.VerticalAlignment = VerticalAlignment.Top;
                    myGridSplit.ResizeDirection = GridResizeDirection.Columns;
                    myGridSplit.Margin = new Thickness(0, 5, 0, 5);
                    myMainGrid.RowDefinitions.Add(r1);
                    myMainGrid.ColumnDefinitions.Add(c2);
                    myMainGrid.ColumnDefinitions.Add(c3);
                    myMainGrid.ColumnDefinitions.Add(c1);
                    myBorder.SetValue(Grid.RowProperty, 0);
                    myBorder.SetValue(Grid.ColumnProperty, 0);
                    myParentGrid.SetValue(Grid.RowProperty, 0);
                    myParentGrid.SetValue(Grid.ColumnProperty, 2);
                    myGridSplit.SetValue(Grid.RowProperty, 0);
                    myGridSplit.SetValue(Grid.ColumnProperty, 1);
                    break;
                // Rows Auto, 4px, Star: myBorder above in row 0 and aligned to the left, the
                // splitter in row 1, and myParentGrid filling row 2 below.
                case GridModeEnum.Bottom:
                    myBorder.HorizontalAlignment = HorizontalAlignment.Left;
                    myBorder.VerticalAlignment = VerticalAlignment.Stretch;
                    myGridSplit.ResizeDirection = GridResizeDirection.Rows;
                    myGridSplit.Margin = new Thickness(5, 0, 5, 0);
                    myMainGrid.ColumnDefinitions.Add(c1);
                    myMainGrid.RowDefinitions.Add(r2);
                    myMainGrid.RowDefinitions.Add(r3);
                    myMainGrid.RowDefinitions.Add(r1);
                    myParentGrid.SetValue(Grid.RowProperty, 2);
                    myParentGrid.SetValue(Grid.ColumnProperty, 0);
                    myBorder.SetValue(Grid.RowProperty, 0);
                    myBorder.SetValue(Grid.ColumnProperty, 0);
                    myGridSplit.SetValue(Grid.RowProperty, 1);
                    myGridSplit.SetValue(Grid.ColumnProperty, 0);
                    break;
                // Rows Star, 4px, Auto: myParentGrid in row 0, the splitter in row 1, and myBorder
                // at the bottom in row 2.
                case GridModeEnum.Top:
                    myBorder.HorizontalAlignment = HorizontalAlignment.Left;
                    myBorder.VerticalAlignment = VerticalAlignment.Stretch;
                    myGridSplit.ResizeDirection = GridResizeDirection.Rows;
                    myGridSplit.Margin = new Thickness(5, 0, 5, 0);
                    myMainGrid.ColumnDefinitions.Add(c1);
                    myMainGrid.RowDefinitions.Add(r1);
                    myMainGrid.RowDefinitions.Add(r3);
                    myMainGrid.RowDefinitions.Add(r2);
                    myGridSplit.SetValue(Grid.RowProperty, 1);
                    myGridSplit.SetValue(Grid.ColumnProperty, 0);
                    myBorder.SetValue(Grid.RowProperty, 2);
                    myBorder.SetValue(Grid.ColumnProperty, 0);
                    myParentGrid.SetValue(Grid.RowProperty, 0);
                    myParentGrid.SetValue(Grid.ColumnProperty, 0);
                    break;
            }
        }

        /// <summary>
        /// Public entry point for hosts: it sets Tip and Test, then forwards to the protected
        /// overload, passing noBackgroundWork as its noBusyWindow argument. With the defaults both
        /// flags are true, so the busyWindow01 path is used.
        /// </summary>
        public void MyWindow01(Button btnOtkazi, MyPoruka myPoruka, MyPoruka myOsvjeziPoruka, bool web, string webServer, string database, string server,
            Grid myMainGrid, Grid myParentGrid, Border myBorder, GridSplitter myGridSplit,
            GridModeEnum gridMode, TipEnum tip, bool test,
            DataGrid01 grid, Grid myGrid,
            TextBlock txtView, Button btnNew,
            MyButton btnSave, MyButton btnIzbrisi,
            bool gridEqualWidth = true,
            bool gridMyAutoWidth = false,
            bool canUserReorderColumns = true,
            MyButton btnCopy = null,
            MyButton btnCopy01 = null,
            MyButton btnPaste = null,
            string programName = "Norlero",
            MyButton btnOsvjezi = null,
            TextBlock tbBroj = null,
            TextBlock txtBroj = null,
            bool noStoryBoard = true, bool noBackgroundWork = true)
        {
            Tip = tip;
            Test = test;
            MyWindow01(btnOtkazi, myPoruka, myOsvjeziPoruka, web, webServer, database, server,
            myMainGrid, myParentGrid, myBorder, myGridSplit,
             gridMode, grid, myGrid, txtView, btnNew, btnSave, btnIzbrisi, gridEqualWidth, gridMyAutoWidth, canUserReorderColumns,
             btnCopy, btnCopy01, btnPaste, programName, btnOsvjezi, tbBroj, txtBroj, noStoryBoard, noBackgroundWork);
        }

        /// <summary>
        /// Must run before the control is used. It stores the supplied controls, creates
        /// placeholders for missing ones, lays out the grids, loads the texts and subscribes all
        /// handlers. Each call subscribes the handlers again with +=, so it is called once per
        /// instance.
        /// </summary>
        protected void MyWindow01(Button btnOtkazi, MyPoruka myPoruka, MyPoruka myOsvjeziPoruka, bool web, string webServer, string database, string server,
            Grid myMainGrid, Grid myParentGrid, Border myBorder, GridSplitter myGridSplit,
            GridModeEnum gridMode,
            DataGrid01 myDataGrid, Grid myGrid,
            TextBlock txtView, Button btnNew,
            MyButton btnSave, MyButton btnIzbrisi,
            bool gridEqualWidth, bool gridMyAutoWidth, bool canUserReorderColumns,
            MyButton btnCopy, MyButton btnCopy01, MyButton btnPaste,
            string programName, MyButton btnOsvjezi, TextBlock tbBroj, TextBlock txtBroj, bool noStoryBoard = true, bool noBusyWindow = true)
        {
            this.MyPoruka = myPoruka;
            MyOsvjeziPoruka = myOsvjeziPoruka;
            NoStoryBoard = noStoryBoard;
            NoBusyWindow = noBusyWindow;
            // NoBusyWindow forces NoStoryBoard, so the busyWindow01 branch is taken everywhere
            // NoStoryBoard is checked.
            if (NoBusyWindow)
            {
                NoStoryBoard = true;
                busyWindow01.MyHide();
            }
            // tbBroj gets a detached TextBlock when omitted because BindButtons writes to it
            // without a null check; txtBroj is left null, and SetBroj checks it.
            this.tbBroj = tbBroj ?? new TextBlock();
            this.txtBroj = txtBroj;
            this.myMainGrid = myMainGrid;
            this.myParentGrid = myParentGrid;
            this.myBorder = myBorder;
            this.myGridSplit = myGridSplit;
            this.database = database;
            this.server = server;
            this.web = web;
            this.webServer = webServer;
            gridModeEnum = gridMode;
            // The local myGrid is reassigned along with MyGrid, so the Collapsed assignment
            // further down also reaches the fallback grid.
            if (myGrid != null)
            {
                MyGrid = myGrid;
            }
            else
            {
                MyGrid = myGrid = new Grid();
            }
            // The reorder setting applies only to a supplied grid; a fallback DataGrid01 keeps its
            // own default.
            if (myDataGrid != null)
            {
                myDataGrid.CanUserReorderColumns = canUserReorderColumns;
                MyDataGrid = myDataGrid;
            }
            else
            {
                MyDataGrid = new DataGrid01();
            }
            // Runs after the grid fields are stored, since PositionGrid reads them.
            PositionGrid(gridMode);
            ProgramName = programName;
            myWindowText = SetMyWindowText();
            // Each missing button or text block is replaced by a detached instance, so the
            // enabling, captioning and Begin/End calls elsewhere work whether or not the host
            // shows that control.
            if (btnOsvjezi != null)
            {
                BtnOsvjezi = btnOsvjezi;
            }
            else
            {
                BtnOsvjezi = new MyButton();
            }
            if (btnOtkazi != null)
            {
                BtnOtkazi = btnOtkazi;
            }
            else
            {
                BtnOtkazi = new Button();
            }
            if (txtView != null)
            {
                TxtView = txtView;
            }
            else
            {
                TxtView = new TextBlock();
            }
            if (btnNew != null)
            {
                BtnNew = btnNew;
            }
            else
            {
                BtnNew = new Button();
            }
            if (btnSave != null)
            {
                BtnSave = btnSave;
            }
            else
            {
                BtnSave = new MyButton();
            }
            if (btnCopy != null)
            {
                BtnCopy = btnCopy;
            }
            else
            {
                BtnCopy = new MyButton();
            }
            if (btnIzbrisi != null)
            {
                BtnIzbrisi = btnIzbrisi;
            }
            else
            {
                BtnIzbrisi = new MyButton();
            }
            if (btnCopy01 != null)
            {
                BtnCopy01 = btnCopy01;
            }
            else
            {
                BtnCopy01 = new MyButton();
            }
            if (btnPaste != null)
            {
                BtnPaste = btnPaste;
            }
            else
            {
                BtnPaste = new MyButton();
            }
            MyDataGrid.EqualWidth = gridEqualWidth;
            MyDataGrid.MyAutoWidth = gridMyAutoWidth;
            MyDataGrid.SelectionChanged += grid_SelectionChanged;
            MyDataGrid.PreviewKeyDown += grid_PreviewKeyDown;
            MyDataGrid.PreviewMouseLeftButtonDown += grid_PreviewMouseLeftButtonDown;

            // The record-dependent buttons start disabled; BtnNew and BtnOsvjezi keep whatever
            // state they already have.
            BtnSave.IsEnabled = false;
            BtnIzbrisi.IsEnabled = false;
            BtnOtkazi.IsEnabled = false;
            BtnCopy.IsEnabled = false;
            BtnCopy01.IsEnabled = false;

            BtnPaste.IsEnabled = false;

            // The editor pane stays hidden until a row is selected or New is clicked, and
            // IsObjektChanged treats a hidden pane as unchanged.
            myGrid.Visibility = Visibility.Collapsed;
            bw.DoWork += bw_DoWork;
            bw.RunWorkerCompleted += bw_RunWorkerCompleted;
            busyWindow.StoryBoard.Completed += new EventHandler(StoryBoard_Completed);
            busyWindow.StoryBoard2.Completed += StoryBoard2_Completed;
            BtnNew.Click += BtnNew_Click;
            BtnSave.Click += BtnSave_Click;
            BtnCopy.Click += BtnCopy_Click;
            BtnIzbrisi.Click += BtnIzbrisi_Click;
            BtnOsvjezi.Click += BtnOsvjezi_Click;
            BtnCopy01.Click += BtnCopy01_Click;
            BtnPaste.Click += BtnPaste_Click;
            BtnOtkazi.Click += BtnOtkazi_Click;
            // Runs last and walks only the direct children of MyGrid, so editors nested inside
            // panels get no change handlers from here.
            AddEvents();
        }

        /// <summary>
        /// Discards the pending edits. With no record, as for an unsaved new entry, the pane is
        /// cleared and hidden; otherwise the selected grid item is loaded back into the editor.
        /// </summary>
        void BtnOtkazi_Click(object sender, RoutedEventArgs e)
        {
            MyPoruka.Hide(false);
            MyOsvjeziPoruka.Hide(false);
            if (objekt == null)
            {
                Empty(true, true, true, true, true, true, true);
                empty = true;
                EmptyTextBoxes();
                objekti.Remove(objekt);
                DisableButtons();
                MyGrid.Visibility = Visibility.Collapsed;
                MyDataGrid.UnselectAll();
                return;
            }
            // Reverting re-reads the grid's selected item rather than reusing objekt, so the
            // editor shows the row that the grid has selected.
            objekt = MyDataGrid.SelectedItem as T;
            EnableButtons();
            MyGrid.Visibility = Visibility.Visible;
            // SetTexts writes values into the editors; clearing canDoTextChangedEvents stops the
            // TextBox and CheckBox handlers from enabling Save again for those writes.
            canDoTextChangedEvents = false;
            SetTexts();
            canDoTextChangedEvents = true;
            MyDataGrid.SelectRowByIndex(MyDataGrid.SelectedIndex, true);
        }

        protected virtual void EmptyMm()
        {
        }

        /// <summary>
        /// Reloads the list. BeforeChange first settles any pending edits, and if the user cancels
        /// or the chosen save fails, nothing happens.
        /// </summary>
        void BtnOsvjezi_Click(object sender, RoutedEventArgs e)
        {
            MyPoruka.Hide(false);
            MyOsvjeziPoruka.Hide(false);
            bool canContinue = false;
            BeforeChange(false, null, ref canContinue);
            if (canContinue)
            {
                if (NoStoryBoard)
                {
                    busyWindow01.Visibility = Visibility.Visible;
                }
                else
                {
                    busyWindow.Visibility = Visibility.Visible;
                }
                // When no refresh texts are configured, the general busy texts stand in, so the
                // Osvjezi members read below are non-null.
                if (myWindowText.Osvjezi == null)
                {
                    myWindowText.Osvjezi = myWindowText.BusyWindow;
                }
                if (myWindowText.Osvjezi01 == null)
                {
                    myWindowText.Osvjezi01 = myWindowText.BusyWindow01;
                }
                if (NoStoryBoard)
                {
                    busyWindow01.Text01 = myWindowText.Osvjezi01.GetText;
                }
                else
                {
                    busyWindow.Text = myWindowText.Osvjezi.RecenicaText;
                    busyWindow.Text01 = myWindowText.Osvjezi01.GetText;
                }
                BtnOsvjezi.Begin();
                if (isMm)
                {
                    EmptyMm();
                }
                // Clears every flag and then requests the load: Bw_DoWork runs MyLoad because
                // osvjezi001 is the only request flag set.
                Empty(true, true, true, true, true, true, true);
                empty = false;
                osvjezi001 = true;
                Cursor = Cursors.Wait;
                if (!NoStoryBoard)
                {
                    busyWindow.Begin();
                }
                // The worker starts before the busy dialog is shown; completion is handled in
                // Bw_WorkEnd.
                bw.RunWorkerAsync();
                if (NoStoryBoard)
                {
                    busyWindow01.ShowDialog();
                }
                else
                {
                    busyWindow.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Reads the clipboard in the format named by T's type. memoryObjekt becomes null when the
        /// clipboard holds nothing of that type, and the next EnableButtons or DisableButtons then
        /// leaves BtnPaste disabled.
        /// </summary>
        public void GetMemoryObjekt()
        {
            IDataObject iDataObject = Clipboard.GetDataObject();
            if (iDataObject != null)
            {
                memoryObjekt = iDataObject.GetData(typeof(T)) as T;
            }
        }

        /// <summary>
        /// Pastes the held record as a new one. Empty is called with its fifth argument false, so
        /// the empty flag keeps its value. paste001 is set only after BeforeChange, so a save
        /// chosen there runs as an ordinary save first.
        /// </summary>
        void BtnPaste_Click(object sender, RoutedEventArgs e)
        {
            MyPoruka.Hide(false);
            MyOsvjeziPoruka.Hide(false);
            if (!CanSave01()) return;
            Empty(true, true, true, true, false, true, true);
            bool canContinue = false;
            BeforeChange(false, null, ref canContinue);
            if (canContinue)
            {
                GetMemoryObjekt();
                // The clipboard is read at click time. If it holds no record of type T, a message
                // is shown and the paste stops with no flag set.
                if (memoryObjekt == null)
                {
                    Xceed.Wpf.Toolkit.MessageBox.Show("Ne postoji plan u memoriji.", ProgramName, MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                paste001 = true;
                Save01();
            }
        }

        /// <summary>
        /// Gives memoryObjekt its own instance, separate from objekt, and fills it through
        /// ServiceStack's PopulateWith, which copies matching property values.
        /// </summary>
        void CopyObjektToMemoryObjekt()
        {
            CreateMemoryObjekt();
            memoryObjekt.PopulateWith(objekt);
        }

        void CreateMemoryObjekt()
        {
            // Activator.CreateInstance needs a public parameterless constructor on T and throws
            // MissingMethodException without one; the same holds for CreateObjekt, CreateObjekt01
            // and CreateMObjekt.
            memoryObjekt = Activator.CreateInstance(typeof(T)) as T;
        }

        /// <summary>
        /// Places a copy of the selected record on the clipboard. Passing false to SetDataObject
        /// keeps the data there only while the application runs. Reading it straight back through
        /// GetMemoryObjekt sets memoryObjekt from the clipboard, and BtnPaste is then enabled.
        /// </summary>
        void BtnCopy01_Click(object sender, RoutedEventArgs e)
        {
            MyPoruka.Hide(false);
            MyOsvjeziPoruka.Hide(false);
            if (!CanSave01()) return;
            Empty(true, true, true, true, true, true, true);
            empty = false;
            bool canContinue = false;
            BeforeChange(false, null, ref canContinue);
            if (canContinue)
            {
                empty = false;
                CopyObjektToMemoryObjekt();
                Clipboard.SetDataObject(memoryObjekt, false);
                GetMemoryObjekt();
                Xceed.Wpf.Toolkit.MessageBox.Show("Plan je kopiran u memoriju.", ProgramName, MessageBoxButton.OK, MessageBoxImage.Information);
                BtnPaste.IsEnabled = true;
            }
        }

        /// <summary>
        /// Duplicates the selected record through Copy01. As with paste, copy001 is set after
        /// BeforeChange, so any save the user chose there has already finished before the copy
        /// starts.
        /// </summary>
        void BtnCopy_Click(object sender, RoutedEventArgs e)
        {
            MyPoruka.Hide(false);
            MyOsvjeziPoruka.Hide(false);
            if (!CanSave01()) return;
            Empty(true, true, true, true, true, true, true);
            empty = false;
            bool canContinue = false;
            BeforeChange(false, null, ref canContinue);
            if (canContinue)
            {
                copy001 = true;
                Save01();
            }
        }

        /// <summary>
        /// The first storyboard and the worker can finish in either order, and Uspjeh runs once
        /// both are done. If the work completed first, it left canRunUspjeh set; this handler then
        /// makes the call and clears the flag.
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

        void StoryBoard2_Completed(object sender, EventArgs e)
        {
            StoryBoard2_Completed();
        }

        /// <summary>
        /// Finishes an operation on the UI thread by hiding the busy window and applying the
        /// outcome flags set by Bw_DoWork. It is reached from StoryBoard2's Completed event in
        /// storyboard mode, or directly from Bw_WorkEnd when NoStoryBoard is set.
        /// </summary>
        void StoryBoard2_Completed()
        {
            try
            {
                if (NoStoryBoard)
                {
                    busyWindow01.Visibility = Visibility.Collapsed;
                }
                else
                {
                    busyWindow.Visibility = Visibility.Collapsed;
                }
                Cursor = Cursors.Arrow;
                empty = false;
                // A save, copy or paste leaves a record in objekt, so the record buttons are
                // enabled while Save and Otkazi are disabled.
                if (save || copy || paste)
                {
                    EnableButtons(false);
                    // Added, copied and pasted records were inserted at index 0 of objekti, so
                    // AddEnd rebinds the grid and scrolls to them; a plain update only needs a
                    // refresh of the existing rows.
                    if (add || copy || paste)
                    {
                        if (copy)
                        {
                            CopyEnd();
                            MyPoruka.ShowText(myWindowText.Copy.Text01, true, this);
                        }
                        else if (paste)
                        {
                            PasteEnd();
                            MyPoruka.ShowText("", true, this);
                        }
                        // For copy and paste, CopyEnd or PasteEnd runs first and AddEnd after it.
                        AddEnd();
                        if (add)
                        {
                            MyPoruka.ShowText(myWindowText.BusyWindow.Text01, true, this);
                        }
                    }
                    else
                    {
                        MyDataGrid.Items.Refresh();
                        SaveEnd();
                        MyPoruka.ShowText(myWindowText.BusyWindow.Text01, true, this);
                    }
                    if (Changed != null)
                    {
                        Changed(null, null);
                    }
                }
                else if (izbrisi)
                {
                    // objekt is removed from objekti here on the UI thread, after the worker's
                    // Izbrisi has succeeded, and then cleared so the pane shows no record.
                    empty = true;
                    objekti.Remove(objekt);
                    objekt = null;
                    BrisanjeDodatak();
                    MyDataGrid.Items.Refresh();
                    DisableButtons();
                    MyGrid.Visibility = Visibility.Collapsed;
                    IzbrisiEnd();
                    MyPoruka.ShowText(myWindowText.Brisanje.Text01, true, this);
                    if (Changed != null)
                    {
                        Changed(null, null);
                    }
                }
                else if (osvjezi)
                {
                    // Binded is reset so that MyBind rebinds objekti as refilled by MyLoad01 on
                    // the worker.
                    empty = true;
                    DisableButtons();
                    MyGrid.Visibility = Visibility.Collapsed;
                    MyDataGrid.UnselectAll();
                    Binded = false;
                    MyBind();
                    MyOsvjeziPoruka.ShowText(myWindowText.Osvjezi.Text01, true, this);
                }
                // Runs after every completion, including one with no outcome flag, so the count
                // matches objekti after each operation.
                SetBroj();
            }
            finally
            {
            }
        }

        /// <summary>
        /// Setting ItemsSource to null and back makes the grid rebuild its rows from objekti, so it
        /// shows the record inserted at index 0; that record is then selected and scrolled into
        /// view. An override replaces this whole sequence.
        /// </summary>
        protected virtual void AddEnd()
        {
            MyDataGrid.ItemsSource = null;
            MyDataGrid.ItemsSource = objekti;
            MyDataGrid.Items.Refresh();
            MyDataGrid.SelectedItem = objekt;
            MyDataGrid.ScrollIntoView(objekt);
        }

        /// <summary>
        /// Resets the operation flags around each operation. osvjezi, osvjezi001, izbrisi, save001
        /// and izbrisi001 are cleared on every call, and each other flag is cleared only when its
        /// argument is true; emptyEmpty sets empty to false. For example, after a copy MySaveEnd
        /// passes false for emptyCopy, which keeps copy so that the value it returns next is still
        /// true.
        /// </summary>
        void Empty(bool emptyAdd = true, bool emptySave = true, bool emptyCopy = true, 
            bool emptyCopy001 = true, bool emptyEmpty = true, bool emptyPaste = true, bool emptyPaste001 = true)
        {
            osvjezi = false;
            osvjezi001 = false;
            izbrisi = false;
            save001 = false;
            izbrisi001 = false;
            if (emptyAdd)
            {
                add = false;
            }
            if (emptyCopy)
            {
                copy = false;
            }
            if (emptyCopy001)
            {
                copy001 = false;
            }
            if (emptySave)
            {
                save = false;
            }
            if (emptyEmpty)
            {
                empty = false;
            }
            if (emptyPaste)
            {
                paste = false;
            }
            if (emptyPaste001)
            {
                paste001 = false;
            }
        }

        /// <summary>
        /// Called by Bw_WorkEnd with the worker's error text.
        /// </summary>
        protected virtual void ShowException(string error)
        {
            Xceed.Wpf.Toolkit.MessageBox.Show(error, ProgramName, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        public bool NoStoryBoard { get; set; }
        public bool NoBusyWindow { get; set; }

        /// <summary>
        /// Runs on the UI thread. A null Result means the worker reported no error, because
        /// bw_DoWork sets Result only for non-blank text.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string error = string.Empty;
            if (e.Result != null)
            {
                error = e.Result.ToString();
            }
            Bw_WorkEnd(error);
        }

        /// <summary>
        /// Blank error text counts as success even when no outcome flag was set, as when a call
        /// returned false without a message; StoryBoard2_Completed then only hides the busy window
        /// and updates the count.
        /// </summary>
        void Bw_WorkEnd(string error)
        {
            Cursor = Cursors.Arrow;
            if (!string.IsNullOrWhiteSpace(error))
            {
                Cursor = Cursors.Arrow;
                if (NoStoryBoard)
                {
                    busyWindow01.Visibility = Visibility.Collapsed;
                }
                else
                {
                    busyWindow.Visibility = Visibility.Collapsed;
                }
                ShowException(error);
                if (!NoStoryBoard)
                {
                    if (!busyWindow.Storyboard1End)
                    {
                        busyWindow.StoryBoard.Stop();
                    }
                }
                // Passing save001 keeps Save and Otkazi enabled after a failed save, so the user
                // can correct the input and retry; after a failed copy, paste, removal or refresh
                // they are disabled. After a failed add, objekt is null, so Izbrisi and both copy
                // buttons stay off.
                EnableButtons(save001);
                return;
            }
            // In storyboard mode Uspjeh must wait for the first storyboard: if it has already
            // ended, Uspjeh runs now; otherwise canRunUspjeh hands the call to
            // StoryBoard_Completed.
            if (!NoStoryBoard)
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
            else
            {
                StoryBoard2_Completed();
            }
        }

        /// <summary>
        /// Runs on the worker thread. Only non-blank error text is stored in Result, which
        /// bw_RunWorkerCompleted turns back into a string.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            string error = Bw_DoWork();
            if (!string.IsNullOrWhiteSpace(error))
            {
                e.Result = error;
            }
        }

        /// <summary>
        /// Dispatches on the first request flag that is set, checked in the order save001, copy001,
        /// paste001, izbrisi001, osvjezi001, and sets the matching outcome flag only on success.
        /// Copy and paste also go through Save, which checks add, copy001 and paste001 on its own.
        /// </summary>
        string Bw_DoWork()
        {
            string error = string.Empty;
            if (save001)
            {
                if (Save(ref error))
                {
                    save = true;
                }
            }
            else if (copy001)
            {
                if (Save(ref error))
                {
                    copy = true;
                }
            }
            else if (paste001)
            {
                if (Save(ref error))
                {
                    paste = true;
                }
            }
            else if (izbrisi001)
            {
                if (Izbrisi(ref error))
                {
                    izbrisi = true;
                }
            }
            else if (osvjezi001)
            {
                // Binded is cleared so that MyLoad does not return early, and a refresh always
                // runs MyLoad01.
                Binded = false;
                if (MyLoad(ref error))
                {
                    osvjezi = true;
                }
            }
            return error;
        }

        /// <summary>
        /// Guards keyboard navigation in the grid against losing unsaved edits. Keys typed into the
        /// listed editor controls inside the grid pass through untouched. Any other key goes
        /// through BeforeChange and is swallowed if the user cancels or the save fails. No row
        /// index is found for keys, so a No answer leaves the selection to the key itself.
        /// </summary>
        void grid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (!CanSave()) return;
            if (e.OriginalSource is TextBox01 ||
                e.OriginalSource is CheckBox01 ||
                e.OriginalSource is DateTime01 ||
                e.OriginalSource is WaterMarkTextBox)
            {
                return;
            }
            bool canContinue = true;
            BeforeChange(true, e, ref canContinue);
            e.Handled = !canContinue;
        }

        /// <summary>
        /// The same guard for mouse clicks. The visual tree is walked up from the clicked element
        /// until a cell or a column header is found. Clicks on neither, such as on a scrollbar,
        /// pass through, and header clicks pass without a prompt.
        /// </summary>
        void grid_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!CanSave()) return;
            DependencyObject dep = (DependencyObject)e.OriginalSource;
            while ((dep != null) && !(dep is DataGridCell) && !(dep is DataGridColumnHeader))
            {
                dep = VisualTreeHelper.GetParent(dep);
            }
            if (dep == null)
            {
                return;
            }
            if (dep is DataGridColumnHeader)
            {
                e.Handled = false;
                return;
            }
            bool canContinue = true;
            BeforeChange(true, e, ref canContinue);
            e.Handled = !canContinue;
        }

        /// <summary>
        /// Loads the newly selected record into the editor. A null selection, as after UnselectAll,
        /// is ignored, so objekt keeps its value.
        /// </summary>
        void grid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (MyDataGrid.SelectedItem == null)
            {
                return;
            }
            MyPoruka.Hide(false);
            MyOsvjeziPoruka.Hide(false);

            objekt = MyDataGrid.SelectedItem as T;
            EnableButtons();
            // An existing record is shown, so BtnSave gets the saveChanges caption.
            BtnSave.SetText(saveChanges);
            MyGrid.Visibility = Visibility.Visible;
            canDoTextChangedEvents = false;
            SetTexts();
            canDoTextChangedEvents = true;
            MyDataGrid.SelectRowByIndex(MyDataGrid.SelectedIndex, true);
        }

        /// <summary>
        /// Settles pending edits before the user leaves the current record. canContinue is true
        /// when the click stays on the selected row, when there is no record and the pane is empty,
        /// when IsObjektChanged finds no difference, or when the user answers No. It is false on
        /// Cancel or an exception, and on Yes it takes the result of Save01. It is reset to false
        /// first, so the caller's initial value is ignored.
        /// </summary>
        public virtual void BeforeChange(bool gridChange, EventArgs e, ref bool canContinue)
        {
            canContinue = false;
            int rowIndex = -1;
            try
            {
                // For mouse input the clicked row is found by locating the DataGridCell that
                // encloses the element that received the click; rowIndex stays -1 when no cell is
                // found.
                if (gridChange && e is MouseEventArgs)
                {
                    MouseEventArgs mea = e as MouseEventArgs;
                    if (mea.OriginalSource != null && mea.OriginalSource is DataGridCell)
                    {
                        rowIndex = MyDataGrid.GetRowIndex(mea.OriginalSource as DataGridCell);
                    }
                    else if (mea.OriginalSource != null && mea.OriginalSource is Border)
                    {
                        Border sh = mea.OriginalSource as Border;
                        if (sh == null)
                        {
                            return;
                        }
                        DataGridCell myBut = sh.GetVisualParent<DataGridCell>();
                        if (myBut != null)
                        {
                            rowIndex = MyDataGrid.GetRowIndex(myBut);
                        }
                    }
                    else if (mea.OriginalSource is Shape)
                    {
                        Shape sh = mea.OriginalSource as Shape;
                        if (sh == null)
                        {
                            return;
                        }
                        DataGridCell myBut = sh.GetVisualParent<DataGridCell>();
                        if (myBut != null)
                        {
                            rowIndex = MyDataGrid.GetRowIndex(myBut);
                        }
                    }
                    else if (mea.OriginalSource is Arc)
                    {
                        Arc sh = mea.OriginalSource as Arc;
                        if (sh == null)
                        {
                            return;
                        }
                        DataGridCell myBut = sh.GetVisualParent<DataGridCell>();
                        if (myBut != null)
                        {
                            rowIndex = MyDataGrid.GetRowIndex(myBut);
                        }
                    }
                    else if (mea.OriginalSource is BulletChrome)
                    {
                        BulletChrome sh = mea.OriginalSource as BulletChrome;
                        if (sh == null)
                        {
                            return;
                        }
                        DataGridCell myBut = sh.GetVisualParent<DataGridCell>();
                        if (myBut != null)
                        {
                            rowIndex = MyDataGrid.GetRowIndex(myBut);
                        }
                    }
                    else if (mea.OriginalSource != null && mea.OriginalSource is ContentPresenter)
                    {
                        ContentPresenter cp = mea.OriginalSource as ContentPresenter;
                        if (cp == null)
                        {
                            return;
                        }
                        DataGridCell vp = cp.GetVisualParent<DataGridCell>();
                        if (vp != null)
                        {
                            rowIndex = MyDataGrid.GetRowIndex(vp);
                        }
                    }
                    else
                    {
                        DataGridCell cell = ((FrameworkElement)mea.OriginalSource).GetVisualParent<DataGridCell>();
                        if (cell != null)
                        {
                            rowIndex = MyDataGrid.GetRowIndex(cell);
                        }
                    }
                }
                // Clicking the row that is already selected never prompts. For example, while row
                // 2 is being edited, a click on another cell of row 2 gives a rowIndex of 2, equal
                // to SelectedIndex, so editing continues.
                if (gridChange && e is MouseEventArgs && rowIndex == MyDataGrid.SelectedIndex)
                {
                    canContinue = true;
                    return;
                }
                // A null objekt with a non-empty pane means a new record is being entered, which
                // falls through to the prompt even if nothing was typed.
                if (objekt == null)
                {
                    if (empty)
                    {
                        canContinue = true;
                        return;
                    }
                }
                else
                {
                    //Opet sam ovo doso da se iskljuci. U slučaju da se vratim selectiranoj 
                    //kaže se spremi a nikakvih promjena nije bilo.
                    //Zato sam vratio.
                    if (!IsObjektChanged())
                    {
                        canContinue = true;
                        return;
                    }
                }

                // The question differs for a new record (NoviUpitnik) and for an edited one
                // (SaveUpitnik).
                string text = string.Empty;
                if (objekt == null)
                {
                    text = myWindowText.NoviUpitnik.UpitnikText;
                }
                else
                {
                    text = myWindowText.SaveUpitnik.UpitnikText;
                }
                MessageBoxResult result = Xceed.Wpf.Toolkit.MessageBox.Show(text, ProgramName, MessageBoxButton.YesNoCancel, MessageBoxImage.Warning);
                // No discards the edits. For a grid click, the clicked row is selected here
                // explicitly: with row 3 edited, clicking row 5 and answering No sets
                // SelectedIndex to 5, and the handler leaves the click unhandled.
                if (result == MessageBoxResult.No)
                {
                    canContinue = true;
                    if (gridChange && rowIndex >= 0)
                    {
                        MyDataGrid.SelectedIndex = rowIndex;
                    }
                    return;
                }
                else if (result == MessageBoxResult.Cancel)
                {
                    canContinue = false;
                    return;
                }
                // Yes saves with whatever request flags are set at this moment. The click handlers
                // set theirs only after BeforeChange returns, so this runs as an ordinary save or
                // add.
                canContinue = Save01();
            }
            catch (Exception ex)
            {
                // Any exception during the check is shown in a plain message box, and canContinue
                // stays false.
                Xceed.Wpf.Toolkit.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Runs on the worker for a refresh. When the list is already bound, it reports success
        /// without loading; otherwise the exception text from MyLoad01 becomes the error and false
        /// is returned.
        /// </summary>
        public bool MyLoad(ref string error)
        {
            if (Binded)
            {
                return true;
            }
            try
            {
                MyLoad01();
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Binds objekti to the grid once; later calls do nothing until Binded is cleared, as the
        /// refresh path does. The captions are applied and MyBind01 runs before ItemsSource is set,
        /// and then the count is shown.
        /// </summary>
        public virtual void MyBind()
        {
            if (Binded)
            {
                return;
            }
            BindButtons();
            MyBind01();
            MyDataGrid.ItemsSource = objekti;
            SetBroj();
            Binded = true;
            HaveToOsvjeziti = false;
        }

        void SetBroj()
        {
            SetBroj(objekti);
        }

        /// <summary>
        /// Writes the count of the given list, so a derived class can show the size of another
        /// list; nothing happens when txtBroj was not supplied.
        /// </summary>
        protected void SetBroj(List<T> objekti)
        {
            if (txtBroj != null)
            {
                txtBroj.Text = objekti.Count.ToString();
            }
        }

        /// <summary>
        /// Rebuilds the texts and applies the captions again, for when the text set changes after
        /// MyWindow01.
        /// </summary>
        public virtual void BindMyWindowText()
        {
            myWindowText = SetMyWindowText();
            BindButtons();
        }

        /// <summary>
        /// Applies captions from myWindowText. BtnSave is always captioned, so BusyWindow01 must be
        /// set; the other captions are applied only when their text members exist. BtnCopy01 and
        /// BtnPaste get no caption here.
        /// </summary>
        void BindButtons()
        {
            BtnSave.MyButton01(saveChanges, myWindowText.BusyWindow01.GetText, false, true);
            if (myWindowText.Novi != null)
            {
                BtnNew.Content = myWindowText.Novi.Text01;
            }
            if (myWindowText.Izbrisi != null)
            {
                BtnIzbrisi.MyButton01(myWindowText.Izbrisi.Text01, myWindowText.Brisanje01.GetText, false, true);
            }
            if (myWindowText.View != null)
            {
                TxtView.Text = myWindowText.View.Text01;
            }
            if (myWindowText.OsvjeziText != null && myWindowText.Osvjezi01 != null)
            {
                BtnOsvjezi.MyButton01(myWindowText.OsvjeziText.Text01, myWindowText.Osvjezi01.GetText, false, true);
            }
            if (myWindowText.BrojText != null)
            {
                tbBroj.Text = myWindowText.BrojText.Text001;
            }
            if (myWindowText.Kopy != null && myWindowText.Copy01 != null)
            {
                BtnCopy.MyButton01(myWindowText.Kopy.Text01, myWindowText.Copy01.GetText, false, true);
            }
        }

        /// <summary>
        /// Removes the selected record after a permission check, the BeginIzbrisi hook and a
        /// confirmation. Any answer other than Yes stops the removal, re-enables BtnIzbrisi and
        /// resets the cursor.
        /// </summary>
        void BtnIzbrisi_Click(object sender, RoutedEventArgs e)
        {
            MyPoruka.Hide(false);
            MyOsvjeziPoruka.Hide(false);
            if (!CanBrisati01()) return;
            if (!BeginIzbrisi()) return;
            if (Xceed.Wpf.Toolkit.MessageBox.Show(GetTextIzbrisi(), ProgramName, MessageBoxButton.YesNoCancel, MessageBoxImage.Question) !=
                MessageBoxResult.Yes)
            {
                BtnIzbrisi.IsEnabled = true;
                Cursor = Cursors.Arrow;
                return;
            }
            if (NoStoryBoard)
            {
                busyWindow01.Visibility = Visibility.Visible;
                busyWindow01.Text01 = myWindowText.Brisanje01.GetText;
            }
            else
            {
                busyWindow.Visibility = Visibility.Visible;
                busyWindow.Text = myWindowText.Brisanje.RecenicaText;
                busyWindow.Text01 = myWindowText.Brisanje01.GetText;
            }
            // izbrisi001 becomes the only request flag, so Bw_DoWork runs Izbrisi; the record
            // leaves objekti only later, in StoryBoard2_Completed.
            Empty(true, true, true, true, true, true, true);
            empty = false;
            izbrisi001 = true;
            BtnIzbrisi.Begin();
            Cursor = Cursors.Wait;
            if (!NoStoryBoard)
            {
                busyWindow.Begin();
            }
            bw.RunWorkerAsync();
            if (NoStoryBoard)
            {
                busyWindow01.ShowDialog();
            }
            else
            {
                busyWindow.ShowDialog();
            }
        }

        /// <summary>
        /// Runs on the worker. Izbrisi01 carries out the removal, and its false result or exception
        /// text becomes the worker's outcome.
        /// </summary>
        bool Izbrisi(ref string error)
        {
            try
            {
                if (Izbrisi01(ref error))
                {
                    empty = true;
                    RunChanged();
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Checks the input before a save. Validation01 appends to strSave, and any change from
        /// potrebnoText means something is missing. The last two characters are then dropped and a
        /// full stop added, which suits items that each end in a two-character separator: the
        /// prefix followed by "A, B, " becomes the prefix followed by "A, B.". Validation001 is
        /// consulted only when nothing was appended.
        /// </summary>
        bool Validation()
        {
            string strSave = potrebnoText;
            Validation01(ref strSave);
            if (strSave != potrebnoText)
            {
                strSave = strSave.Remove(strSave.Length - 2, 2);
                Xceed.Wpf.Toolkit.MessageBox.Show(strSave + ".", ProgramName, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            return Validation001();
        }

        /// <summary>
        /// Save and Izbrisi call this from the worker, so listeners receive their notification from
        /// StoryBoard2_Completed on the UI thread after those operations.
        /// </summary>
        void RunChanged()
        {
            if (Changed != null && Dispatcher.CheckAccess())
            {
                Changed(null, null);
            }
        }

        /// <summary>
        /// Called from the worker thread, so everything here runs off the UI thread, and
        /// RunChanged raises Changed only on the UI thread. New, copied and pasted records go to index 0
        /// of objekti, so they appear at the top of the grid. A failed add clears objekt, so the
        /// pane is treated as a new, unsaved record again.
        /// </summary>
        bool Save(ref string error)
        {
            try
            {
                bool ok = false;
                // add was fixed by Save01 before the worker started, and it is true when objekt
                // was null.
                if (add)
                {
                    ok = Add01(ref error);
                    if (ok)
                    {
                        // objekt is null on this path, so CopyObjekt01ToObjekt creates a new
                        // instance from objekt01, which then becomes the first row.
                        CopyObjekt01ToObjekt();
                        objekti.Insert(0, objekt);
                        RunChanged();
                    }
                    else
                    {
                        objekt = null;
                    }
                }
                else if (copy001)
                {
                    // The copy is built on a separate instance. objekt is copied into mObjekt,
                    // Copy01 works on that, and a fresh objekt made from mObjekt becomes the new
                    // first row, while the original row's instance stays in objekti.
                    CopyObjektToMObjekt();
                    ok = Copy01(ref error);
                    if (ok)
                    {
                        CopyMObjektToObjekt();
                        objekti.Insert(0, objekt);
                        RunChanged();
                    }
                }
                else if (paste001)
                {
                    // mObjekt is filled from the held record, and ChangeMObjekt runs on it before
                    // Paste01.
                    CopyMemoryObjektToMObjekt();
                    ChangeMObjekt();
                    ok = Paste01(ref error);
                    if (ok)
                    {
                        CopyMObjektToObjekt();
                        objekti.Insert(0, objekt);
                        RunChanged();
                    }
                }
                else
                {
                    // Update path: objekt01 holds the edited values, and on success they are
                    // copied into the existing objekt, so the same instance in objekti changes and
                    // a grid refresh shows it.
                    ok = Update01(ref error);
                    if (ok)
                    {
                        CopyObjekt01ToObjekt();
                        RunChanged();
                    }
                }
                // Runs after every save attempt while isMm is false, so GetMm also runs once
                // records exist even when Loaded found the list empty.
                if (!isMm)
                {
                    GetMm01();
                }
                return ok;
            }
            catch (Exception ex)
            {
                if (add)
                {
                    objekt = null;
                }
                error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Returning false cancels a plain save before the busy window appears; copy and paste skip
        /// this check.
        /// </summary>
        protected virtual bool BeginSave()
        {
            return true;
        }

        /// <summary>
        /// Clears all flags, after which Save01 runs a plain save or add; save001 is set here and
        /// again inside Save01.
        /// </summary>
        void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            MyPoruka.Hide(false);
            MyOsvjeziPoruka.Hide(false);
            Empty(true, true, true, true, true, true, true);
            empty = false;
            save001 = true;
            Save01();
        }

        /// <summary>
        /// Runs a save, copy or paste and returns its outcome to the caller. It prepares the busy
        /// window and flags, starts the worker, shows the busy dialog and then takes the result
        /// from MySaveEnd, which reflects the worker only if the dialog returns after the work has
        /// completed. It returns false early on missing rights, failed validation or a false
        /// BeginSave.
        /// </summary>
        protected bool Save01()
        {
            if (!CanSave01()) return false;

            // Copy and paste take their data from an existing or a held record, so the editor's
            // contents are not validated for them.
            if (!copy001 && !paste001)
            {
                if (!Validation()) return false;
                if (!BeginSave()) return false;
            }

            if (NoStoryBoard)
            {
                busyWindow01.Visibility = Visibility.Visible;
                if (copy001)
                {
                    busyWindow01.Text01 = myWindowText.Copy01.GetText;
                }
                else if (paste001)
                {
                    busyWindow01.Text01 = "Lijepim plan iz memorije...";
                }
                else
                {
                    busyWindow01.Text01 = myWindowText.BusyWindow01.GetText;
                    // A null objekt means a new record, so Save will call Add01; otherwise it
                    // calls Update01.
                    if (objekt == null)
                    {
                        add = true;
                    }
                    else
                    {
                        add = false;
                    }
                }
            }
            else
            {
                busyWindow.Visibility = Visibility.Visible;
                if (copy001)
                {
                    busyWindow.Text = myWindowText.Copy.RecenicaText;
                    busyWindow.Text01 = myWindowText.Copy01.GetText;
                }
                else if (paste001)
                {
                    busyWindow.Text = "Plan je zalijepljen iz memorije.";
                    busyWindow.Text01 = "Lijepim plan iz memorije...";
                }
                else
                {
                    busyWindow.Text = myWindowText.BusyWindow.RecenicaText;
                    busyWindow.Text01 = myWindowText.BusyWindow01.GetText;
                    if (objekt == null)
                    {
                        add = true;
                    }
                    else
                    {
                        add = false;
                    }
                }
            }

            if (copy001)
            {
                BtnCopy.Begin();
            }
            else if (paste001)
            {
                BtnPaste.Begin();
            }
            else
            {
                BtnSave.Begin();
                save001 = true;
            }
            // Only a plain save prepares objekt01: it is built from objekt and SaveObjekt01 is
            // called on it before the worker starts, and Save later copies it back into objekt.
            if (save001)
            {
                CreateObjekt01();
                SaveObjekt01();
            }

            Cursor = Cursors.Wait;
            if (!NoStoryBoard)
            {
                busyWindow.Begin();
            }
            bw.RunWorkerAsync();
            if (NoStoryBoard)
            {
                busyWindow01.ShowDialog();
            }
            else
            {
                busyWindow.ShowDialog();
            }

            return MySaveEnd();
        }

        /// <summary>
        /// Ends the operation after the dialog closes. It calls End on the button whose Begin was
        /// called, clears every flag except the outcome being returned, and returns true only when
        /// the worker set that outcome.
        /// </summary>
        bool MySaveEnd()
        {
            empty = false;
            if (copy001)
            {
                Empty(true, true, false, true, true, true, true);
                BtnCopy.End();
                return copy;
            }
            else if (paste001)
            {
                Empty(true, true, true, true, true, false, true);
                BtnPaste.End();
                return paste;
            }
            Empty(true, false, true, true, true, true, true);
            BtnSave.End();
            return save;
        }

        /// <summary>
        /// Opens an empty editor for a new record once BeforeChange has settled any pending edits.
        /// </summary>
        void BtnNew_Click(object sender, RoutedEventArgs e)
        {
            MyPoruka.Hide(false);
            MyOsvjeziPoruka.Hide(false);
            if (!CanSave01()) return;
            bool canContinue = false;
            BeforeChange(false, null, ref canContinue);
            if (canContinue)
            {
                empty = false;
                New();
            }
        }

        /// <summary>
        /// Puts the control into new-record state. objekt is set to null so that Save01 chooses the
        /// add path, and BtnSave and BtnOtkazi are enabled while BtnNew and the record buttons are
        /// disabled. The editors are emptied, and then NoviDodatak and NoviFocus run. Exceptions
        /// are shown with errorText as the prefix.
        /// </summary>
        protected void New()
        {
            try
            {
                objekt = null;
                BtnNew.IsEnabled = false;
                BtnSave.IsEnabled = true;
                BtnSave.SetText(saveChanges01);
                BtnIzbrisi.IsEnabled = false;
                BtnCopy.IsEnabled = false;
                BtnCopy01.IsEnabled = false;
                BtnPaste.IsEnabled = false;
                BtnOtkazi.IsEnabled = true;
                EmptyTextBoxes();
                // If a row was selected, this raises SelectionChanged with a null item, which
                // grid_SelectionChanged ignores, so objekt stays null.
                MyDataGrid.SelectedItem = null;
                MyGrid.Visibility = Visibility.Visible;
                NoviDodatak();
                NoviFocus();
            }
            catch (Exception ex)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show(errorText + ex.Message, ProgramName, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Calls End on every MyButton before EnableButtons or DisableButtons set the enabled
        /// states.
        /// </summary>
        void EndButtons()
        {
            BtnSave.End();
            BtnIzbrisi.End();
            BtnCopy.End();
            BtnCopy01.End();
            BtnPaste.End();
            BtnOsvjezi.End();
        }

        /// <summary>
        /// Button state for a selected record. A true saveException keeps Save and Otkazi enabled,
        /// as after a failed save, and Izbrisi, Copy and Copy01 follow whether objekt is set.
        /// </summary>
        protected virtual void EnableButtons(bool saveException = false)
        {
            EndButtons();
            BtnNew.IsEnabled = true;

            // Paste is offered only while a record is held in memoryObjekt.
            BtnPaste.IsEnabled = memoryObjekt != null;

            BtnOsvjezi.IsEnabled = true;
            if (saveException)
            {
                BtnSave.IsEnabled = true;
                BtnOtkazi.IsEnabled = true;
            }
            else
            {
                BtnSave.IsEnabled = false;
                BtnOtkazi.IsEnabled = false;
            }
            if (objekt == null)
            {
                BtnIzbrisi.IsEnabled = false;
                BtnCopy.IsEnabled = false;
                BtnCopy01.IsEnabled = false;
            }
            else
            {
                BtnIzbrisi.IsEnabled = true;
                BtnCopy.IsEnabled = true;
                BtnCopy01.IsEnabled = true;
            }
        }

        /// <summary>
        /// Button state with no record: only New, Osvjezi and, when a record is held, Paste remain
        /// usable.
        /// </summary>
        protected virtual void DisableButtons()
        {
            EndButtons();
            BtnNew.IsEnabled = true;
            BtnIzbrisi.IsEnabled = false;
            BtnSave.IsEnabled = false;
            BtnCopy.IsEnabled = false;
            BtnCopy01.IsEnabled = false;
            BtnPaste.IsEnabled = memoryObjekt != null;
            BtnOsvjezi.IsEnabled = true;
            BtnOtkazi.IsEnabled = false;
        }

        /// <summary>
        /// Moves focus to the first direct child of MyGrid, in Children order, that is a TextBox,
        /// ComboBox, CheckBox, DatePicker or Border. For a Border it looks for a Grid inside and
        /// focuses that grid's child at index 1 when the grid has at least two children; the loop
        /// stops at the first Border either way.
        /// </summary>
        protected virtual void NoviFocus()
        {
            if (MyGrid != null)
            {
                foreach (object b in MyGrid.Children)
                {
                    if (b is TextBox)
                    {
                        (b as TextBox).Focus();
                        break;
                    }
                    else if (b is ComboBox)
                    {
                        (b as ComboBox).Focus();
                        break;
                    }
                    else if (b is CheckBox)
                    {
                        (b as CheckBox).Focus();
                        break;
                    }
                    else if (b is DatePicker)
                    {
                        (b as DatePicker).Focus();
                        break;
                    }
                    else if (b is Border)
                    {
                        Grid grid = (b as Border).GetVisualChild<Grid>();
                        if (grid != null)
                        {
                            if (grid.Children.Count > 1)
                            {
                                grid.Children[1].Focus();
                            }
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Wires change detection for the direct children of MyGrid. The ComboBox and DatePicker
        /// handlers do not consult canDoTextChangedEvents and rely on the focus test alone.
        /// </summary>
        void AddEvents()
        {
            if (MyGrid != null)
            {
                foreach (object b in MyGrid.Children)
                {
                    if (b is TextBox)
                    {
                        (b as TextBox).TextChanged += TextBox_TextChanged;
                    }
                    else if (b is CheckBox)
                    {
                        (b as CheckBox).Checked += MyWindow_Checked;
                        (b as CheckBox).Unchecked += Ch_Unchecked;
                    }
                    else if (b is DatePicker)
                    {
                        (b as DatePicker).SelectedDateChanged += DateTime_SelectedDateChanged;
                    }
                    else if (b is ComboBox)
                    {
                        (b as ComboBox).SelectionChanged += Cmb_SelectionChanged;
                    }
                }
            }
        }

        void Cmb_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (objekt == null)
            {
                return;
            }
            ComboBox textBox = sender as ComboBox;
            // Only changes made while the control has mouse capture or keyboard focus count, so
            // values written by code, as in SetTexts or EmptyTextBoxes, leave the buttons as they
            // are.
            if (!textBox.IsMouseCaptureWithin && !textBox.IsKeyboardFocusWithin)
            {
                return;
            }
            IsObjektChanged01();
        }

        /// <summary>
        /// Enables Save and Otkazi exactly while the editor differs from objekt, so undoing an edit
        /// by hand disables them again.
        /// </summary>
        void IsObjektChanged01()
        {
            if (IsObjektChanged())
            {
                BtnSave.IsEnabled = true;
                BtnOtkazi.IsEnabled = true;
            }
            else
            {
                BtnSave.IsEnabled = false;
                BtnOtkazi.IsEnabled = false;
            }
        }

        /// <summary>
        /// Lets other code set the changed state directly; it is ignored for a new record, whose
        /// Save button New has already enabled.
        /// </summary>
        public void OnMyDataGridWithTextBoxChanged(bool isChanged)
        {
            if (objekt == null)
            {
                return;
            }
            if (isChanged)
            {
                BtnSave.IsEnabled = true;
                BtnOtkazi.IsEnabled = true;
            }
            else
            {
                BtnSave.IsEnabled = false;
                BtnOtkazi.IsEnabled = false;
            }
        }

        void DateTime_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            if (objekt == null)
            {
                return;
            }
            DatePicker textBox = sender as DatePicker;
            if (!textBox.IsMouseCaptureWithin && !textBox.IsKeyboardFocusWithin)
            {
                return;
            }
            IsObjektChanged01();
        }

        /// <summary>
        /// Unchecking and checking use the same three guards as TextBox_TextChanged.
        /// </summary>
        void Ch_Unchecked(object sender, RoutedEventArgs e)
        {
            if (!canDoTextChangedEvents)
            {
                return;
            }
            if (objekt == null)
            {
                return;
            }
            CheckBox textBox = sender as CheckBox;
            if (!textBox.IsMouseCaptureWithin && !textBox.IsKeyboardFocusWithin)
            {
                return;
            }
            IsObjektChanged01();
        }

        void MyWindow_Checked(object sender, RoutedEventArgs e)
        {
            if (!canDoTextChangedEvents)
            {
                return;
            }
            if (objekt == null)
            {
                return;
            }
            CheckBox textBox = sender as CheckBox;
            if (!textBox.IsMouseCaptureWithin && !textBox.IsKeyboardFocusWithin)
            {
                return;
            }
            IsObjektChanged01();
        }

        /// <summary>
        /// Three guards are checked in order: updates made by code, flagged through
        /// canDoTextChangedEvents; no current record; and no user focus on the box. Only after all
        /// three is the editor compared with objekt.
        /// </summary>
        void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!canDoTextChangedEvents)
            {
                return;
            }
            if (objekt == null)
            {
                return;
            }
            TextBox textBox = sender as TextBox;
            if (!textBox.IsMouseCaptureWithin && !textBox.IsKeyboardFocusWithin)
            {
                return;
            }
            IsObjektChanged01();
        }

        /// <summary>
        /// Resets the direct children of MyGrid: text becomes empty, check boxes false and dates
        /// null. ComboBoxes, text blocks and grid-based editors are left to the three hooks called
        /// afterwards.
        /// </summary>
        void EmptyTextBoxes()
        {
            if (MyGrid != null)
            {
                foreach (object b in MyGrid.Children)
                {
                    if (b is TextBox)
                    {
                        (b as TextBox).Text = string.Empty;
                    }
                    else if (b is CheckBox)
                    {
                        (b as CheckBox).IsChecked = false;
                    }
                    else if (b is DatePicker)
                    {
                        (b as DatePicker).SelectedDate = null;
                    }
                }
            }
            EmptyTextBlocks();
            EmptyComboBoxes();
            EmptyTextBoxesWithDataGrid();
        }

        protected virtual void EmptyTextBoxesWithDataGrid()
        {
        }

        protected virtual void EmptyComboBoxes()
        {
        }

        protected virtual void EmptyTextBlocks()
        {
        }

        /// <summary>
        /// Compares the editor with objekt. A hidden pane counts as unchanged, and a visible pane
        /// without a record counts as changed. Otherwise objekt01 is rebuilt from objekt,
        /// SaveObjekt01 runs on it and Equals01 decides, so only what SaveObjekt01 altered in the
        /// copy can register as a change; each call overwrites objekt01.
        /// </summary>
        bool IsObjektChanged()
        {
            if (!MyGrid.IsVisible)
            {
                return false;
            }

            if (objekt == null)
            {
                return true;
            }

            CreateObjekt01();
            SaveObjekt01();

            return !objekt.Equals01(objekt01);
        }

        /// <summary>
        /// Keeps the existing objekt instance when there is one, so the row object in objekti is
        /// updated in place; for an add, a new instance is created first.
        /// </summary>
        void CopyObjekt01ToObjekt()
        {
            if (objekt != null)
            {
                objekt.PopulateWith(objekt01);
            }
            else
            {
                CreateObjekt();
                objekt.PopulateWith(objekt01);
            }
        }

        void CreateObjekt()
        {
            objekt = Activator.CreateInstance(typeof(T)) as T;
        }

        /// <summary>
        /// Creates a fresh instance on every call, so changes to objekt01 reach objekt only when
        /// copied back; when objekt is null, objekt01 keeps T's default values.
        /// </summary>
        void CreateObjekt01()
        {
            objekt01 = Activator.CreateInstance(typeof(T)) as T;
            if (objekt != null)
            {
                objekt01.PopulateWith(objekt);
            }
        }

        /// <summary>
        /// Runs inside MyBind before objekti becomes the ItemsSource.
        /// </summary>
        protected virtual void MyBind01()
        {
        }

        /// <summary>
        /// The default copy succeeds without doing anything, so without an override a copy only
        /// adds a duplicate instance to objekti.
        /// </summary>
        protected virtual bool Copy01(ref string error)
        {
            return true;
        }

        /// <summary>
        /// Always makes a new objekt, so copy and paste produce an instance separate from the
        /// original row and from memoryObjekt.
        /// </summary>
        void CopyMObjektToObjekt()
        {
            CreateObjekt();
            objekt.PopulateWith(mObjekt);
        }

        void CopyObjektToMObjekt()
        {
            CreateMObjekt();
            mObjekt.PopulateWith(objekt);
        }

        void CopyMemoryObjektToMObjekt()
        {
            CreateMObjekt();
            mObjekt.PopulateWith(memoryObjekt);
        }

        void CreateMObjekt()
        {
            mObjekt = Activator.CreateInstance(typeof(T)) as T;
        }

        /// <summary>
        /// CopyEnd and PasteEnd are called by StoryBoard2_Completed on the UI thread after a
        /// successful copy or paste, before AddEnd.
        /// </summary>
        protected virtual void CopyEnd()
        {
        }

        protected virtual void PasteEnd()
        {
        }

        protected virtual void NoviDodatak()
        {
        }

        protected virtual void BrisanjeDodatak()
        {
        }

        /// <summary>
        /// Consulted only when Validation01 appended nothing; returning false stops the save, and
        /// any message is left to the override to show.
        /// </summary>
        protected virtual bool Validation001()
        {
            return true;
        }

        protected virtual void SaveEnd()
        {
        }

        protected virtual void IzbrisiEnd()
        {
        }

        /// <summary>
        /// Returning false stops the removal before the confirmation is shown.
        /// </summary>
        protected virtual bool BeginIzbrisi()
        {
            return true;
        }

        /// <summary>
        /// Permission check with feedback, used by the button handlers; the grid handlers and
        /// Closing use the silent CanSave instead.
        /// </summary>
        bool IsReadWrite01()
        {
            if (Tip != TipEnum.ReadWrite)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show(noRights, ProgramName, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Derived classes can override these three checks to change the rules for saving and
        /// removal.
        /// </summary>
        protected virtual bool CanSave()
        {
            return IsReadWrite;
        }

        protected virtual bool CanSave01()
        {
            return IsReadWrite01();
        }

        protected virtual bool CanBrisati01()
        {
            return IsReadWrite01();
        }
    }
}
