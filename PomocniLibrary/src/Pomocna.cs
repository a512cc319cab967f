/*
 * Static helpers shared across the program, none depending on another except where one overload
 * delegates to a sibling. Registry reads and writes go through GetKey and SetKey, which turn every
 * failure into an empty string or a silent no-op. The geometry methods chain together: arc length
 * and radius give a central angle in degrees, which feeds the sagitta and chord formulas, and
 * height plus chord width lead back to radius, angle and length. The equality overloads treat
 * null, blank and zero values by their own rules, and the only shared state is the Random behind
 * GenerateBoja.
 */
using System;
using Microsoft.Win32;
using System.IO;
using System.Windows.Controls;
using System.Collections;
using System.Windows;
using System.Windows.Media.Effects;
using System.Windows.Ink;
using System.Windows.Documents;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Animation;
using System.Globalization;

namespace PomocniLibrary
{
    static public class Pomocna
    {
        #region MainKey

        /// <summary>
        /// Reads from HKEY_LOCAL_MACHINE; GetCurrentKey and SetCurrentKey work on
        /// HKEY_CURRENT_USER.
        /// </summary>
        static public string GetMainKey(string key, string name)
        {
            return GetKey(true, key, name);
        }

        static public string GetCurrentKey(string key, string name)
        {
            return GetKey(false, key, name);
        }

        static public void SetCurrentKey(string key, string name, object value, RegistryValueKind kind)
        {
            SetKey(false, key, name, value, kind);
        } 

        /// <summary>
        /// A missing subkey makes OpenSubKey return null so GetValue throws, and that, denied
        /// access and an absent value all come back as an empty string, so callers cannot tell them
        /// apart.
        /// </summary>
        static public string GetKey(bool main, string key, string name)
        {
            try
            {
                object value;

                if (main)
                {
                    RegistryKey keyTemp = Registry.LocalMachine.OpenSubKey(key);
                    value = keyTemp.GetValue(name);

                    if (value != null)
                        return value.ToString();

                    return string.Empty;
                }

                value = Registry.CurrentUser.OpenSubKey(key).GetValue(name);

                if (value != null)
                    return value.ToString();

                return string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// CreateSubKey opens the path or creates it. Any failure, such as lacking rights to write
        /// under LocalMachine, is swallowed, so the caller gets no sign that nothing was stored.
        /// </summary>
        static public void SetKey(bool main, string key, string name, object value, RegistryValueKind kind)
        {
            try
            {
                if (main)
                {
                    Registry.LocalMachine.CreateSubKey(key).SetValue(name, value, kind);
                    return;
                }

                Registry.CurrentUser.CreateSubKey(key).SetValue(name, value, kind);
            }
            catch (Exception)
            {
                
            }
        }

        #endregion

        /// <summary>
        /// For example "en-US" gives "."; a null or blank name uses the current culture.
        /// </summary>
        static public string GetSeparator(string kultura = null)
        {
            return GetKultura(kultura).NumberFormat.NumberDecimalSeparator;
        }

        static public System.Globalization.CultureInfo GetKultura(string kultura = null)
        {
            if (string.IsNullOrWhiteSpace(kultura))
                return System.Globalization.CultureInfo.CurrentCulture;

            // An unknown culture name makes GetCultureInfo throw, and nothing here catches it.
            return System.Globalization.CultureInfo.GetCultureInfo(kultura);
        }

        static public string GetDirectory(Environment.SpecialFolder envDir)
        {
            return Environment.GetFolderPath(envDir);
        }

        static public void Garbage()
        {
            try
            {
                // The second Collect reclaims objects whose finalizers only ran during
                // WaitForPendingFinalizers.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true only if there is at least one digit, one lowercase letter and one uppercase
        /// letter, with no length rule: "Passw0rd" passes and "password1" fails. A null password
        /// throws.
        /// </summary>
        static public bool TestPassword(string pwd)
        {
            char[] pwdArr = pwd.ToCharArray();
            bool containsLower = false;
            bool containsUpper = false;
            bool hasNumber = false;

            foreach (char chr in pwdArr)
            {
                if (Char.IsDigit(chr))
                {
                    hasNumber = true;
                    continue;
                }

                if (Char.IsLetter(chr))
                {
                    if (Char.IsLower(chr))
                    {
                        containsLower = true;
                        continue;
                    }

                    if (Char.IsUpper(chr))
                        containsUpper = true;
                }
            }

            if (hasNumber && containsLower && containsUpper)
                return true;

            return false;
        }

        static public bool CheckOIB(string oib, ref string error)
        {
            // Every path returns false with error set, except a valid OIB, which leaves error
            // untouched.
            string oibError = "Neispravan OIB";

            try
            {
                if (oib == null || string.IsNullOrEmpty(oib))
                {
                    error = "Moarate upisati OIB.";
                    return false;
                }
                else if (oib.Length != 11)
                {
                    error = "OIB mora imati 11 znakova.";
                    return false;
                }
                else
                {
                    long n;
                    // TryParse also accepts a sign or surrounding spaces. Those characters then
                    // make Convert.ToInt32 throw in the loop, which lands in the catch as an
                    // invalid OIB.
                    if (!long.TryParse(oib, out n))
                    {
                        error = oibError;
                        return false;
                    }

                    // ISO 7064 MOD 11,10 check over the first ten digits. For "12345678903" the
                    // running value goes 2, 8, 2, 1, 1, 3, 9, 3, 4, 8, so the check digit is 11 -
                    // 8 = 3 and it matches.
                    int cont = 10;
                    for (int i = 0; i < 10; i++)
                    {
                        cont += Convert.ToInt32(oib.Substring(i, 1));
                        cont %= 10;
                        if (cont == 0)
                            cont = 10;
                        cont *= 2;
                        cont %= 11;
                    }

                    Int32 kontrolnibroj = 11 - cont;
                    // A remainder giving 10 is written as the single digit 0.
                    if (kontrolnibroj == 10)
                        kontrolnibroj = 0;

                    bool ok = kontrolnibroj == Convert.ToInt32(oib.Substring(10, 1));
                    if (!ok)
                        error = oibError;
                    return ok;
                }
            }
            catch
            {
                error = oibError;
                return false;
            }
        }

        /// <summary>
        /// Turns an exception into a user message, with tip naming the kind of record. Matching
        /// ignores case. The tests run in order, so a message holding both IX_ and OPIS gets the
        /// description text even if NAZIV also appears, and any IX_ match wins over FK_.
        /// </summary>
        static public string Error(this Exception ex, string tip, string dodatno = "")
        {
            string greskaPoruka = "Došlo je do pogreške. " + dodatno + " Greška je:\r\n";

            if (ex.Message.ToUpper().IndexOf("IX_") > -1 && ex.Message.ToUpper().IndexOf("OPIS") > -1)
            {
                greskaPoruka += "U bazi već postoji " + tip + " sa istim opisom.";
            }
            else if (ex.Message.ToUpper().IndexOf("IX_") > -1 && ex.Message.ToUpper().IndexOf("NAZIV") > -1)
            {
                greskaPoruka += "U bazi već postoji " + tip + " sa istim nazivom.";
            }
            else if (ex.Message.ToUpper().IndexOf("IX_") > -1 && ex.Message.ToUpper().IndexOf("BROJ") > -1)
            {
                greskaPoruka += "U bazi već postoji " + tip + " sa istim brojem.";
            }
            else if (ex.Message.ToUpper().IndexOf("IX_") > -1)
            {
                greskaPoruka += "U bazi već postoji " + tip + " sa istom oznakom.";
            }
            else if (ex.Message.ToUpper().IndexOf("FK_") > -1)
            {
                greskaPoruka += "Problem sa vezanim tablicama u bazi.";
            }
            else
            {
                greskaPoruka += ex.Message;
            }

            return greskaPoruka;
        }

        static public double GetMathAngle(decimal xLength, decimal yLength)
        {
            // Atan2 gives an angle in (-180, 180] degrees; Atan2(0, 0) is 0.
            double angle = Math.Atan2((double)yLength, (double)xLength) * (180.0 / Math.PI);
            double tempAngle = Math.Floor(angle);
            double decimalDegree = 0;
            if (angle >= 0)
                decimalDegree = angle - tempAngle;
            else
                decimalDegree = angle - tempAngle;
            // Rounds to the nearest whole degree, with an exact .5 rounding down: 30.5 becomes 30,
            // 30.6 becomes 31, and -44.7 floors to -45 with fraction 0.3, so it stays -45.
            if (decimalDegree > 0.5)
                tempAngle++;
            return tempAngle;
        }

        static public decimal GetLength(decimal xLength, decimal yLength)
        {
            // Hypotenuse computed in double, e.g. 3 and 4 give 5.
            return (decimal)Math.Sqrt(Math.Pow((double)xLength, 2) + Math.Pow((double)yLength, 2));
        }

        /// <summary>
        /// Maps an angle into (-180, 180] and passes null through. C# % keeps the dividend's sign,
        /// so 540 gives 180, 190 gives -170, -180 gives 180 and -450 gives -90.
        /// </summary>
        static public double? NormalizeAngle(double? angle)
        {
            if (angle != null && (angle >= 360 || angle <= -360))
                angle = angle % 360;

            if (angle != null && angle > 180)
                angle -= 360;

            if (angle != null && angle <= -180)
                angle += 360;

            return angle;
        }

        static public int? NormalizeAngle(int? angle)
        {
            if (angle != null && (angle >= 360 || angle <= -360))
                angle = angle % 360;

            if (angle != null && angle > 180)
                angle -= 360;

            if (angle != null && angle <= -180)
                angle += 360;

            return angle;
        }

        /// <summary>
        /// Reduces the magnitude below 360 and then drops the sign, so -90 and -450 both give 90,
        /// not 270. The result lies in [0, 360).
        /// </summary>
        static public double? NormalizeAngle01(double? angle)
        {
            if (angle != null && (angle >= 360 || angle <= -360))
                angle = angle % 360;

            if (angle != null && angle < 0)
                angle = Math.Abs((double)angle);

            return angle;
        }

        static public int? NormalizeAngle01(int? angle)
        {
            if (angle != null && (angle >= 360 || angle <= -360))
                angle = angle % 360;

            if (angle != null && angle < 0)
                angle = Math.Abs((int)angle);

            return angle;
        }

        /// <summary>
        /// Arc length divided by radius. A zero radius gives infinity, or NaN when length is also
        /// 0, rather than an exception.
        /// </summary>
        static public double GetAngleInRadians(double length, double radius)
        {
            return length / radius;
        }

        static public double GetAngleInDegrees(double length, double radius)
        {
            return GetAngleInDegrees(GetAngleInRadians(length, radius));
        }

        static public double GetAngleInRadians(double degrees)
        {
            return degrees * Math.PI / 180;
        }

        static public double GetAngleInDegrees(double radians)
        {
            return radians * 180 / Math.PI;
        }

        static public double GetArcHeight(double length, double radius)
        {
            // Sagitta of an arc: the angle comes from length and radius and is then applied to the
            // same radius.
            return GetArcHeightByAngleAndRadius(GetAngleInDegrees(length, radius), radius);
        }

        static public double GetArcHeight(double length, double radius, double radius01)
        {
            // The angle comes from length over radius, but the height is measured on radius01.
            return GetArcHeightByAngleAndRadius(GetAngleInDegrees(length, radius), radius01);
        }

        /// <summary>
        /// Height of the arc above its chord, h = r(1 - cos(θ/2)). For r = 10 and θ = 90, h = 10(1
        /// - 0.7071) ≈ 2.93. Above 180 the complementary angle is used and the result mirrored: θ =
        /// 270 gives 20 - 2.93 ≈ 17.07.
        /// </summary>
        static public double GetArcHeightByAngleAndRadius(double angle, double radius)
        {
            // A full 360 reduces to 0, so a whole circle reports height 0.
            angle = angle % 360;

            bool? isBigger = false;

            if (angle > 180)
            {
                angle = 360 - angle;
                isBigger = true;
            }

            double height = radius * (1 - Math.Cos(GetAngleInRadians(angle / 2)));

            if ((bool)isBigger)
                height = 2 * radius - height;

            return height;
        }

        /// <summary>
        /// Chord length 2r sin(θ/2) converted with ToInt; r = 10 and θ = 90 give about 14.14 before
        /// conversion. Angles over 360 are not reduced first.
        /// </summary>
        static public int GetArcWidth(double length, double radius)
        {
            double angle = GetAngleInDegrees(length, radius);

            if (angle > 180)
                angle = 360 - angle;

            return (2 * radius * Math.Sin(GetAngleInRadians(angle / 2))).ToInt();
        }

        /// <summary>
        /// Radius of the circle through an arc with sagitta h and chord w, r = (h² + w²/4) / 2h.
        /// For h = 2 and w = 8, r = (4 + 16) / 4 = 5. A height of 0 divides by zero and yields
        /// infinity or NaN.
        /// </summary>
        static public double GetArcRadius(double height, double width)
        {
            return (height * height + width * width / (double)4) / (2 * height);
        }

        static public double GetAngleInRadians01(double height, double width, double radius)
        {
            // For h = 2, w = 8, r = 5, this is 2·asin(0.8) ≈ 1.855 rad, about 106.3°.
            double angle = 2 * Math.Asin(width / (2 * radius));

            // A sagitta beyond the radius means the arc is more than a semicircle: h = 8 and w = 8
            // give r = 5, so the angle becomes 2π - 1.855 ≈ 4.429 rad.
            if (height > radius)
                angle = 2 * Math.PI - angle;

            return angle;
        }

        static public double GetAngleInDegrees01(double height, double width)
        {
            // The radius is derived from height and width, and the arc's central angle is
            // returned in degrees.
            return GetAngleInDegrees(GetAngleInRadians01(height, width, GetArcRadius(height, width)));
        }

        static public void GetArcRadiusAndLength(double height, double width, ref int radius, ref int length)
        {
            double radiusTemp = GetArcRadius(height, width);

            double angleInRadians = GetAngleInRadians01(height, width, radiusTemp);

            // Arc length is radius times central angle, e.g. 5 × 1.855 ≈ 9.27, then converted with
            // ToInt like the radius.
            length = (radiusTemp * angleInRadians).ToInt();
            radius = (radiusTemp).ToInt();
        }

        static public bool AreEqual(TimeSpan objekt, DateTime? vrijeme)
        {
            try
            {
                // A null time or a zero TimeSpan counts as a match, and so does any exception
                // below.
                if (vrijeme == null || objekt == new TimeSpan(0, 0, 0))
                    return true;

                return AreEqual(objekt, (DateTime)vrijeme);
            }
            catch
            {
                return true;
            }
        }

        static private bool AreEqual(TimeSpan objekt, DateTime vrijeme)
        {
            // Only hours, minutes and seconds are compared, so days and milliseconds are ignored:
            // a TimeSpan of 1 day 2 hours equals a DateTime at 02:00:00.
            TimeSpan ts1 = new TimeSpan(objekt.Hours, objekt.Minutes, objekt.Seconds);

            TimeSpan ts2 = new TimeSpan(vrijeme.Hour, vrijeme.Minute, vrijeme.Second);

            return ts1 == ts2;
        }

        /// <summary>
        /// Unlike the overload above, a zero TimeSpan is not special here; it matches only
        /// midnight.
        /// </summary>
        static public bool AreEqual(TimeSpan? objekt, DateTime? vrijeme)
        {
            if (objekt == null && vrijeme == null)
                return true;

            if (objekt == null && vrijeme != null)
                return false;

            if (objekt != null && vrijeme == null)
                return false;

            return AreEqual((TimeSpan)objekt, (DateTime)vrijeme);
        }

        /// <summary>
        /// Trims both sides and treats null, empty and whitespace as equal, then compares ordinally
        /// and case-sensitively: " a " equals "a" and null equals "", but "A" differs from "a".
        /// </summary>
        static public bool AreEqual(this string text1, string text2)
        {
            if (text1 != null)
                text1 = text1.Trim();

            if (text2 != null)
                text2 = text2.Trim();

            if (string.IsNullOrWhiteSpace(text1) && string.IsNullOrWhiteSpace(text2))
                return true;

            return text1 == text2;
        }

        static public bool AreEqual(int int1, string text2)
        {
            if (text2 != null)
                text2 = text2.Trim();

            int int2 = 0;

            // A failed parse leaves int2 at 0, so a null or non-numeric text matches int1 = 0.
            int.TryParse(text2, out int2);

            return int1 == int2;
        }

        static public bool AreEqual(int? int1, object int2)
        {
            if (int1 == null && int2 == null)
                return true;

            if (int1 == null || int2 == null)
                return false;

            // Only a boxed int matches; a boxed long or a numeric string with the same value
            // returns false.
            if (!(int2 is int))
                return false;

            int intData = (int)int2;

            return (int)int1 == intData;
        }

        static public bool AreEqual01(int int1, object int2)
        {
            if (int2 == null)
                return false;

            // Goes through the object's text, so any object whose ToString result ToNullableInt
            // turns into the same number matches.
            int? intData = int2.ToString().ToNullableInt();

            if (intData == null)
                return false;

            return (int)int1 == (int)intData;
        }

        static public bool AreEqual(int int1, object int2)
        {
            // The unbox throws InvalidCastException for anything but a boxed int and
            // NullReferenceException for null.
            int intData = (int)int2;
            return int1 == intData;
        }

        static public double MyRound(double number, int decimals)
        {
            // Rounds through decimal so halves go away from zero (2.5 to 3, 0.125 to 0.13) instead
            // of Math.Round's default to-even. A double outside decimal's range, or NaN, throws
            // OverflowException, and decimals must be 0 to 28.
            return (double)Math.Round((decimal)number, decimals, MidpointRounding.AwayFromZero);
        }

        static public decimal MyRound(decimal number, int decimals)
        {
            return Math.Round((decimal)number, decimals, MidpointRounding.AwayFromZero);
        }

        static public string ConvertCroatianChars(string text)
        { 
            // Lowercases with the current culture, removes plain spaces only and maps č, ć, š, ž
            // and đ to ASCII letters, so "Žuta Kuća" becomes "zutakuca". Null text throws.
            return text.ToLower().Replace(" ", "").Replace("č", "c").Replace("ć", "c").Replace("š", "s").Replace("ž", "z").Replace("đ", "d");
        }

        /// <summary>
        /// Shallow copy: the new list holds the same element references, but adding to or removing
        /// from it leaves the source collection unchanged.
        /// </summary>
        static public List<T> Clone<T>(this ICollection<T> objekti)
        {
            T[] tempArray = new T[objekti.Count];
            objekti.CopyTo(tempArray, 0);
            return tempArray.ToList();
        }

        /// <summary>
        /// Checks that broj01 is prefix + number + suffix and returns the number. With "R-042/24",
        /// "R-" and "/24", the middle "042" gives broj = 42. Null for broj_begin or broj_end throws
        /// at Length and ends as false, so pass "" when there is no prefix or suffix.
        /// </summary>
        static public bool ValidateBroj(bool nula, string broj01, string broj_begin, string broj_end, out int broj)
        {
            broj = 0;

            try
            {
                if (!string.IsNullOrWhiteSpace(broj_begin) && broj01.IndexOf(broj_begin) != 0)
                    return false;

                if (!string.IsNullOrWhiteSpace(broj_end))
                {
                    if (broj01.Length <= broj_end.Length)
                        return false;

                    // IndexOf finds the first occurrence, so a suffix that also appears earlier
                    // fails: "1-5-" with suffix "-" finds index 1, not 3.
                    if (broj01.IndexOf(broj_end) != broj01.Length - broj_end.Length)
                        return false;
                }

                string s1 = string.Empty;

                s1 = broj01.Substring(broj_begin.Length, broj01.Length - broj_begin.Length - broj_end.Length);

                if (!int.TryParse(s1, out broj))
                    return false;

                // With nula, numbers below 100 must be written with exactly three digits ("007",
                // "042"; "7", "07" and "42" fail), and 100 and above must not start with 0.
                // Without nula, no leading zero is allowed, which also rejects "0".
                if (nula)
                {
                    if (broj < 10)
                    {
                        if (!s1.StartsWith("00") || s1.Length != 3)
                            return false;
                    }
                    else if (broj < 100)
                    {
                        if (!s1.StartsWith("0") || s1.Length != 3)
                            return false;
                    }
                    else if (broj >= 100)
                    {
                        if (s1.StartsWith("0"))
                            return false;
                    }
                }
                else
                {
                    if (s1.StartsWith("0"))
                        return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same outcome as comparing the nullables with ==: two nulls are equal and a null never
        /// equals a value.
        /// </summary>
        static public bool AreEqual(bool? m1, bool? m2)
        {
            if (m1 == null && m2 == null)
                return true;

            if (m1 != null && m2 == null)
                return false;

            if (m1 == null && m2 != null)
                return false;

            return (bool)m1 == (bool)m2;
        }

        static private readonly Random bojaRandom = new Random();

        static public string GenerateBoja(List<string> boje)
        {
            // One shared Random is used, so repeated calls, including the retry recursion,
            // continue its sequence instead of reseeding from the clock.
            byte[] b = new byte[3];
            
            lock (bojaRandom)
                bojaRandom.NextBytes(b);
            
            // Eight uppercase hex digits with alpha fixed at FF, e.g. "FF1A2B3C".
            string kod = String.Format("{0:X2}{1:X2}{2:X2}{3:X2}", 255, b[0], b[1], b[2]);

            // List.Contains compares case-sensitively, so existing codes must be stored in
            // uppercase for a duplicate to trigger a retry.
            if (boje.Contains(kod))
                return GenerateBoja(boje);
            else
                return kod;
        }

        /// <summary>
        /// Reads the whole file into memory before encoding.
        /// </summary>
        static public string ConvertToBase64String(string path)
        {
            return Convert.ToBase64String(File.ReadAllBytes(path));
        }

        static public byte[] ConvertToBytes(string path)
        {
            return File.ReadAllBytes(path);
        }

        static public DateTime GetNetworkTime()
        {
            const string ntpServer = "pool.ntp.org";

            // NTP message size
            var ntpData = new byte[48];

            //Setting the Leap Indicator, Version Number and Mode values
            ntpData[0] = 0x1B; //LI = 0 (no warning), VN = 3 (IPv4 only), Mode = 3 (Client Mode)

            // Only the first resolved address is used.
            var addresses = System.Net.Dns.GetHostEntry(ntpServer).AddressList;

            //The UDP port number assigned to NTP is 123
            var ipEndPoint = new System.Net.IPEndPoint(addresses[0], 123);

            //NTP uses UDP
            var socket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork,
                                        System.Net.Sockets.SocketType.Dgram,
                                        System.Net.Sockets.ProtocolType.Udp);

            // After 3000 ms without a reply, Receive throws a SocketException, which reaches the
            // caller uncaught.
            socket.ReceiveTimeout = 3000;

            socket.Connect(ipEndPoint);

            socket.Send(ntpData);
            socket.Receive(ntpData);
            socket.Close();

            //Offset to get to the "Transmit Timestamp" field (time at which the reply 
            //departed the server for the client, in 64-bit timestamp format."
            const byte serverReplyTime = 40;

            //Get the seconds part
            ulong intPart = (ulong)ntpData[serverReplyTime] << 24 | (ulong)ntpData[serverReplyTime + 1] << 16 | (ulong)ntpData[serverReplyTime + 2] << 8 | (ulong)ntpData[serverReplyTime + 3];

            //Get the seconds fraction
            ulong fractPart = (ulong)ntpData[serverReplyTime + 4] << 24 | (ulong)ntpData[serverReplyTime + 5] << 16 | (ulong)ntpData[serverReplyTime + 6] << 8 | (ulong)ntpData[serverReplyTime + 7];

            // The fraction counts units of 1/2^32 second, so 0x80000000 adds 500 ms. fractPart is
            // below 2^32, so multiplying it by 1000 cannot overflow a ulong.
            ulong milliseconds = (intPart * 1000) + ((fractPart * 1000) / 0x100000000L);

            var networkDateTime = (new DateTime(1900, 1, 1)).AddMilliseconds((long)milliseconds);

            // The 1900 epoch DateTime has Kind Unspecified, which ToLocalTime treats as UTC,
            // giving the local time.
            return networkDateTime.ToLocalTime();
        }

        static public void IzbrisiDatoteku(string path)
        {
            // A missing file or blank path is ignored, but errors from Delete, such as a file
            // still in use, propagate.
            if (!string.IsNullOrWhiteSpace(path) && File.Exists(path))
                File.Delete(path);
        }

        static public void IzbrisiDirektorij(string dir)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(dir) && Directory.Exists(dir))
                {
                    string[] files = Directory.GetFiles(dir);

                    // Removes the folder only when it holds no files. A folder holding only
                    // subfolders makes the non-recursive Delete throw, and that error is
                    // swallowed, so the folder stays.
                    if (files == null || files.Length == 0)
                        Directory.Delete(dir);
                }
            }
            catch
            {
                
            }
        }

        static public void KreirajDirektorij(string dir)
        {
            // CreateDirectory also creates any missing parent folders.
            if (!string.IsNullOrWhiteSpace(dir) && !Directory.Exists(dir))
                Directory.CreateDirectory(dir);
        }
    }
}
