/*
 * A generic modal picker that lists Source in a grid and returns the chosen row through
 * SelectedItem. A subclass passes its grid and buttons to myWindow001, which hooks their events.
 * Source must be set before the window loads, because the Loaded handler binds it to the grid.
 * Return in the grid, a double click or the save button take the grid's current row and close, and
 * cancel closes without touching SelectedItem.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace Norlero
{
    public class myWindow01<T> : Window where T : class
    {
        public List<T> Source { get; set; }
        public T SelectedItem { get; set; }

        public myWindow01()
        {
            this.SelectedItem = default(T);
            this.Loaded += new RoutedEventHandler(myWindow01_Loaded);
        }
        public ControlLibrary.DataGrid01 Grid001 { get; set; }
        public Button BtnSave { get; set; }
        public Button BtnCancel { get; set; }
        public Button BtnSearch { get; set; }
        public void myWindow001(ControlLibrary.DataGrid01 grid001,
            Button btnSave,
            Button btnCancel,
            Button btnSearch
            )
        {
            this.BtnSearch = btnSearch;
            this.BtnSearch.IsEnabled = false;
            this.Grid001 = grid001;
            this.Grid001.EqualWidth = false;
            this.BtnSave = btnSave;
            this.BtnCancel = btnCancel;
            this.BtnSave.Click += new RoutedEventHandler(BtnSave_Click);
            this.BtnCancel.Click += new RoutedEventHandler(BtnCancel_Click);
            this.Grid001.MouseDoubleClick += new MouseButtonEventHandler(Grid001_MouseDoubleClick);
            this.Grid001.PreviewKeyDown += new KeyEventHandler(Grid001_PreviewKeyDown);
        }

        void Grid001_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Return always closes, even with no row selected, leaving SelectedItem null; Handled
            // stops the grid from also processing the key.
            if (e.Key == Key.Return || e.Key == Key.Return)
            {
                e.Handled = true;
                this.SelectItem();
                this.Close();
            }

        }

        void Grid001_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            this.SelectItem();

            // A double click with no row selected leaves the window open.
            if (this.SelectedItem != null) this.Close();

        }

        void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            this.SelectItem();
            this.Close();
        }
        void myWindow01_Loaded(object sender, RoutedEventArgs e)
        {
            this.MyBind();
        }
        /// <summary>
        /// While Binded is true MyBind leaves the grid's ItemsSource untouched.
        /// </summary>
        public bool Binded { get; set; }
        public virtual void MyBind()
        {
            if (!this.Binded)
            {
                this.Grid001.ItemsSource = this.Source;
            }

        }

        private void SelectItem()
        {
            // The as cast gives null when no row is selected or the row is not a T.
            this.SelectedItem = Grid001.SelectedItem as T;

        }



    }
}
