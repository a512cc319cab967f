/*
 * Holds application-wide static state: the signed-in user's role flags, the chosen location, list
 * filter values and an online version check. Prijava sets the role flags from a vw_Korisnik.
 * IsAdmin01, IsRadnik01 and IsRadnik001 only read those flags, so until Prijava runs every flag is
 * false and all three refuse. Mjesto001 writes Mjesto01 and Mjesto01Opis when the user confirms a
 * location. HasNewVersion compares the entry assembly's version with the string that
 * registrationMain returns.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.ComponentModel;
using Xceed.Wpf.Toolkit;
using System.Windows.Controls;
using System.Windows;
using System.IO.Packaging;
using System.Data.Sql;
using System.Windows.Threading;
using System.Windows.Markup;
using System.Reflection;
using Data01;
using Service01;
using NXLasinf;

namespace Norlero
{
    public static class Main
    {
        /// <summary>
        /// Created once, when the type is first used, and used by HasNewVersion for the online
        /// version lookup.
        /// </summary>
        public static NXLasinf.RegistrationMain registrationMain = new RegistrationMain("Dispozicija", "4", "Dispozicija");

        public static bool HasNewVersion()
        {
            try
            {
                string currVersion = registrationMain.GetActualVersionOnline(string.Empty);
                if (currVersion == Assembly.GetEntryAssembly().GetName().Version.ToString())
                {
                    return false;
                }
                else
                {
                    return true;
                }

            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Mjesto001.Potvrdi sets Mjesto01 to the selected location's Oznaka and Mjesto01Opis to
        /// its displayed Opis text. Both stay empty until then.
        /// </summary>
        public static string Mjesto01 = string.Empty;
        public static string Mjesto01Opis = string.Empty;
        public static string PrethodniCarinskiPostupakFilter = string.Empty;
        public static string PrethodnaOznaka = string.Empty;
        public static char Pomorski = 'P';
        public static char Cestovni = 'C';
        public static char Zeljeznicki = 'Z';


        /// <summary>
        /// Allows only an administrator who is not a company user. For example, an Administrator
        /// whose PartnerId is set is refused. On refusal it shows a message box and returns false.
        /// </summary>
        public static bool IsAdmin01()
        {
            if (IsAdmin == false || IsKompanija == true)
            {
                Xceed.Wpf.Toolkit.MessageBox.Show("Nemate prava.", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so the refusal test reads (not admin and not operator)
        /// or (checkKompanija and company user). A Pregled user is always refused. An operator who
        /// is a company user passes only when checkKompanija is false.
        /// </summary>
        public static bool IsRadnik01(bool checkKompanija = true)
        {
            if (IsAdmin == false && IsRadnik == false || (checkKompanija && IsKompanija == true))
            {
                Xceed.Wpf.Toolkit.MessageBox.Show("Nemate prava.", "Dispozicija", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Applies the same rule as IsRadnik01 but shows no message, so callers can use it for
        /// silent checks.
        /// </summary>
        public static bool IsRadnik001(bool checkKompanija = true)
        {
            if (checkKompanija && IsKompanija == true)
            {
                return false;
            }
            else
            {
                if (IsAdmin == true || IsRadnik == true)
                {
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Takes the signed-in user: the role flags come from the user's role, and a user who
        /// belongs to a client (a partner or a payer group) is a company user.
        /// </summary>
        public static void Prijava(vw_Korisnik korisnik, string poslovniSubjekt)
        {
            Korisnik = korisnik;
            PoslovniSubjekt = poslovniSubjekt;
            // Exact, case-sensitive comparisons against the Admin, Radnik and ReadOnly strings as
            // they are at call time. Since there is one RoleName, at most one flag becomes true. A
            // role matching none of them leaves all three false.
            IsAdmin = korisnik.RoleName == Admin;
            IsRadnik = korisnik.RoleName == Radnik;
            IsReadOnly = korisnik.RoleName == ReadOnly;
            // A user with either id set counts as a company user, whatever the role flags say.
            IsKompanija = korisnik.PartnerId.HasValue || korisnik.GrupaPlatiteljaId.HasValue;
        }

        /// <summary>
        /// These are mutable fields read by Prijava, so any change must come before Prijava is
        /// called.
        /// </summary>
        public static string Admin = "Administrator";
        public static string Radnik = "Operater";
        public static string ReadOnly = "Pregled";
        public static bool IsAdmin = false;
        public static bool IsRadnik = false;
        public static bool IsReadOnly = false;
        /// <summary>
        /// Has no initializer, so it starts as Ulazne, the enum's first member (value 0).
        /// </summary>
        public static Vrsta Vrsta01;
        public static vw_Korisnik Korisnik;
        public static bool IsKompanija = false;
        public static string PoslovniSubjekt;
        public static string Tip = null;
        public static int? StatusDokumentaId = null;
        public static int? KlijentId = null;
        public static int? PlatiteljId = null;
        public static int? PredmetId = null;
        public static string Broj01 = null;
        public static DateTime? DatumOd = null;
        public static DateTime? DatumDo = null;
        public static string Broj = null;

        /// <summary>
        /// The extra text that Pomocna.Error puts into an error message.
        /// </summary>
        public static string Message08 = string.Empty;

        public enum Vrsta
        {
            Ulazne,
            Izlazne,
            Ostale,
            Sve,
            Nista
        }

        /// <summary>
        /// The numbers are explicit, so casting the int 1 or 2 gives these members. Any other int
        /// gives an unnamed value.
        /// </summary>
        public enum StatusPredmeta
        {
            Otvoren = 1,
            Zatvoren = 2
        }
    }
}
