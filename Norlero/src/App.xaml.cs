/*
 * Sets the thread culture and the static session values at startup. It then runs sign-in, the
 * location choice and the main window in order, and shuts down if either dialog does not yield a
 * result.
 */
using System.Windows;
using System.Globalization;
using System.Threading;

namespace Norlero
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Shared static state; OnStartup gives these fields their starting values.
        /// </summary>
        public static bool IsPostavljenoModulom = false;
        public static decimal? BrojModula;
        public static string KorisnickoIme;

        protected override void OnStartup(StartupEventArgs e)
        {
            // This culture is replaced at once by cultureInfo2, so only the customized one stays
            // in effect; both assignments affect only the current thread.
            CultureInfo cultureInfo = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentCulture = cultureInfo;
            Thread.CurrentThread.CurrentUICulture = cultureInfo;
            
            CultureInfo cultureInfo2 = new CultureInfo("en-US");
            cultureInfo2.DateTimeFormat.DateSeparator = "-";
            cultureInfo2.DateTimeFormat.TimeSeparator = ":";
            // Short dates format as month, day and four-digit year separated by dashes.
            cultureInfo2.DateTimeFormat.ShortDatePattern = "MM-dd-yyyy";
            cultureInfo2.DateTimeFormat.ShortTimePattern = "HH:mm:ss-00";
            cultureInfo2.DateTimeFormat.LongTimePattern = "HH:mm:ss-00";
            Thread.CurrentThread.CurrentCulture = cultureInfo2;
            Thread.CurrentThread.CurrentUICulture = cultureInfo2;         

            IsPostavljenoModulom = true;
            BrojModula = -1;
            KorisnickoIme = "";

            base.OnStartup(e);
        }

        /// <summary>
        /// Sign-in, then the location, then the main window. The application stays alive between
        /// the dialogs (ShutdownMode is OnExplicitShutdown until the main window is shown).
        /// </summary>
        private void App_Startup(object sender, StartupEventArgs e)
        {
            // ShowDialog returns bool?, and only an explicit true continues, so false or null ends
            // the application.
            if (new Prijava01().ShowDialog() != true)
            {
                Shutdown();
                return;
            }

            // The dialog's return value is ignored; the choice is read from Norlero.Main.Mjesto01,
            // and a null or empty value ends the application.
            new Mjesto001().ShowDialog();
            if (string.IsNullOrEmpty(Norlero.Main.Mjesto01))
            {
                Shutdown();
                return;
            }

            MainWindow = new Window1();
            // From here on, closing Window1 ends the application.
            ShutdownMode = ShutdownMode.OnMainWindowClose;
            MainWindow.Show();

            // Checked after the main window is shown, so the notice appears over it.
            if (Norlero.Main.HasNewVersion())
            {
                Xceed.Wpf.Toolkit.MessageBox.Show("Dostupna je nova verzija programa.", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }
    }
}
