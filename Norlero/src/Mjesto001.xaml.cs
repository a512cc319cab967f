/*
 * Asks for a location before the program continues. On Loaded it fetches every location through
 * Mjesto01Service, binds them to the combo box and focuses it. Confirming with the button or the
 * Enter key stores the choice in Main.Mjesto01 and Main.Mjesto01Opis and closes the window. Cancel
 * shuts down the whole application. Both buttons share the same hover handlers, which switch the
 * window cursor to a hand and back.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Timers;
using System.Windows.Resources;
using System.Windows.Markup;
using System.Data.OleDb;
using PomocniLibrary;
using Service01;
using Data01;

namespace Norlero
{
	public partial class Mjesto001 : Window
	{
        /// <summary>
        /// Starts as an empty list, so MyBind can bind even if MyLoad was not called.
        /// </summary>
        private List<Mjesto01> mjesta = new List<Mjesto01>();

		public Mjesto001()
		{
			this.InitializeComponent();

            this.Loaded += new RoutedEventHandler(BusyWindow_Loaded);

            btnContinue01.MouseMove += new MouseEventHandler(btnContinue01_MouseMove);
            btnContinue01.MouseLeave += new MouseEventHandler(btnContinue01_MouseLeave);

            btnCancel.MouseMove += new MouseEventHandler(btnContinue01_MouseMove);
            btnCancel.MouseLeave += new MouseEventHandler(btnContinue01_MouseLeave);
		}

        void btnContinue01_MouseLeave(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }
        void btnContinue01_MouseMove(object sender, MouseEventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        public void MyLoad()
        {            
            Mjesto01Service mjesto01Service = new Mjesto01Service();
            mjesta = mjesto01Service.GetAllMjesto01().ToList();
        }

        public void MyBind()
        {
            cmbMjesto01.ItemsSource = mjesta;
            cmbMjesto01.DisplayMemberPath = "Opis";
            cmbMjesto01.SelectedValuePath = "Oznaka";

            // Preselects the second entry, index 1, only when there are at least two locations.
            // With three locations the second is shown. With just one, nothing is preselected and
            // the user must pick it.
            if (mjesta != null && mjesta.Count>1)
            {
                cmbMjesto01.SelectedIndex = 1;
            }
        }

        void BusyWindow_Loaded(object sender, RoutedEventArgs e)
        {
            this.Background = new SolidColorBrush(Colors.Transparent);
            this.Visibility = Visibility.Visible;
            MyLoad();
            MyBind();
            cmbMjesto01.Focus();
        }

        // Mouse down.
		private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			DragMove();
		}

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Application.Current.Shutdown();
        }

        private void btnContinue01_Click(object sender, RoutedEventArgs e)
        {
            Potvrdi();
            
        }

        private void Potvrdi()
        {
            // An empty Text means nothing is chosen. This guard returns before SelectedValue is
            // read.
            if (cmbMjesto01.Text == string.Empty)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show("Morate odabrati lokaciju.", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            
            // SelectedValuePath is "Oznaka", so the stored value is the location's Oznaka, while
            // Text holds its Opis.
            Main.Mjesto01 = cmbMjesto01.SelectedValue.ToString();
            Main.Mjesto01Opis = cmbMjesto01.Text;

            this.Close();
        }

        private void cmbMjesto01_KeyDown(object sender, KeyEventArgs e)
        {
            // In WPF, Key.Return and Key.Enter are the same value, so either test matches the
            // Enter key.
            if (e.Key == Key.Return || e.Key == Key.Enter)
            { 
                btnContinue01.Focus();
                Potvrdi();
            }
        }


        }
}
