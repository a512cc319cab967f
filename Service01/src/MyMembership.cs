/*
 * Manages application users by pairing ASP.NET membership users and their roles with rows in the
 * Korisnik table, reached through a LINQ to SQL data context. Insert, Update and Delete change the
 * membership store and the table in a set order, so that a Korisnik row carries the
 * ProviderUserKey of its membership user. A provider subclass exposes the base provider's
 * protected password encryption, and GetAll uses it to put readable passwords into the view rows
 * it returns. Passwords left empty are generated from a cryptographic random source. Public
 * methods report failure by returning false and filling a ref error string. All instance methods
 * share one context field, so the rows they load stay tracked and are saved together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.Security;
using PomocniLibrary;
using Data01;
using System.Data;
using System.Data.Linq;
using System.Transactions;
using Entities01;
using System.Security.Cryptography;

namespace Service01
{
    #region Provider
    /// <summary>
    /// Subclass whose only job is to reach SqlMembershipProvider's protected EncryptPassword and
    /// DecryptPassword.
    /// </summary>
    public class SqlMembershipProvider01 : SqlMembershipProvider
    {
        /// <summary>
        /// Reverses Encrypt01: Base64 text goes in, and the password comes out without its salt.
        /// </summary>
        public string Decrypt01(string encryptedPwd)
        {
            // Invalid Base64 throws FormatException here, and MyMembership.Decrypt01 and GetAll do
            // not catch it.
            byte[] encodedPassword = Convert.FromBase64String(encryptedPwd);
            byte[] decryptedPassword =  DecryptPassword(encodedPassword);
            if (decryptedPassword == null)
                return null;
            // Skips the 16 salt bytes and reads the rest as UTF-16, so the result is the password
            // alone.
            return Encoding.Unicode.GetString(decryptedPassword, 16, decryptedPassword.Length - 16);
        }

        /// <summary>
        /// Returns Base64 text in the same salted form that Decrypt01 expects.
        /// </summary>
        public string Encrypt01(string password)
        {
            byte[] salt = new byte[16];
            // A fresh random salt on each call means the same password encrypts to different text
            // each time.
            new RNGCryptoServiceProvider().GetBytes(salt);
            // The membership provider's own form, which Decrypt01 reads back: 16 salt bytes, then the
            // password in UTF-16.
            byte[] saltedPassword = salt.Concat(Encoding.Unicode.GetBytes(password)).ToArray();
            return Convert.ToBase64String(EncryptPassword(saltedPassword));
        }
    }
    #endregion

    /// <summary>
    /// Application-level user service that combines Membership, Roles and the WelvetiaDataContext
    /// tables.
    /// </summary>
    public class MyMembership
    {
        /// <summary>
        /// Builds a new provider on each call and passes the stored Base64 text through unchanged.
        /// </summary>
        public string Decrypt01(string password)
        {
            SqlMembershipProvider01 provider = new SqlMembershipProvider01();
            return provider.Decrypt01(password);
        }

        #region Properties/Fields

        public enum MyRoles { Administrator = 1, Operater = 2, Pregled = 3 }

        #endregion

        /// <summary>
        /// Exceptions are swallowed, so a caller gets an empty string rather than an error when
        /// encryption fails.
        /// </summary>
        public string Encrypt01(string password)
        {
            string encryptedPassword = string.Empty;
            try
            {
                SqlMembershipProvider01 provider = new SqlMembershipProvider01();
                encryptedPassword = provider.Encrypt01(password);
            }
            catch (Exception)
            { }
            return encryptedPassword;
        }

        /// <summary>
        /// Default generated password: four characters and no required punctuation. With the
        /// mixed-case and digit check in the two-argument overload, an example result is "a7Qe".
        /// </summary>
        public string GeneratePassword()
        {
            return GeneratePassword(4, 0);
        }

        /// <summary>
        /// One context for the life of this object, shared by every instance method. Entities
        /// loaded by one call stay tracked, and later SubmitChanges calls on the same instance save
        /// them too.
        /// </summary>
        private WelvetiaDataContext context = new WelvetiaDataContext();

        /// <summary>
        /// Users of the business subject itself: rows linked to no partner and no payer group, and
        /// flagged as referents. The query is deferred and runs only when the caller enumerates it,
        /// against the shared context.
        /// </summary>
        public IQueryable<vw_Korisnik> GetKorisniciPoslovnogSubjekta()
        {
            return context.vw_Korisniks.Where(n => n.PartnerId == null && n.GrupaPlatiteljaId == null && n.ReferentPoslovnogSubjekta == true).OrderBy(n => n.Prezime).ThenBy(n => n.Ime);
        }

        /// <summary>
        /// Materialises every view row ordered by surname and then first name, then fills each
        /// Password with the decrypted membership password.
        /// </summary>
        public List<vw_Korisnik> GetAll()
        {
            List<vw_Korisnik> korisniks = context.vw_Korisniks.OrderBy(n => n.Prezime).ThenBy(n => n.Ime).ToList();

            MyMembership decrypter = new MyMembership();

            // Membership rows are read through a separate, disposable context, so the shared
            // context does not track them.
            using (WelvetiaDataContext outer_context = new WelvetiaDataContext())
            {
                List<aspnet_Membership> aspnet_Memberships = outer_context.aspnet_Memberships.ToList();

                foreach (vw_Korisnik myKorisnik in korisniks)
                {
                    foreach (aspnet_Membership myMembership in aspnet_Memberships)
                    {
                        // Every user is compared against every membership row. A user with no
                        // matching UserId keeps whatever Password the view supplied.
                        if (myMembership.UserId== myKorisnik.UserId)
                        {
                            string s_password = decrypter.Decrypt01(myMembership.Password);
                            myKorisnik.Password = s_password;
                        }
                    }
                }

            }
            return korisniks;
        }

        /// <summary>
        /// Turns duplicate-name failures into a friendly message. A message that contains
        /// "IX_KORISNIK" or "USERNAME" in any letter case, such as a unique index violation,
        /// reports that the username already exists; any other message is passed through unchanged.
        /// </summary>
        private string KorisnikError(Exception ex)
        {
            string error = string.Empty;
            if (ex.Message.ToUpper().IndexOf("IX_KORISNIK") > -1 ||
                ex.Message.ToUpper().IndexOf("USERNAME") > -1)
            {
                error = "U bazi već postoji osoba s istim korisničkim imenom.";
            }
            else
            {
                error = ex.Message;
            }
            return error;
        }

        /// <summary>
        /// Creates the membership user first, then the Korisnik row. When it succeeds, korisnik is
        /// updated with the final username, password, KorisnikId and UserId.
        /// </summary>
        public bool Insert(vw_Korisnik korisnik, ref string error)
        {
            try
            {
                try
                {
                    string username;
                    string password;
                    MembershipUser user;
                    if (!CreateUser(korisnik, out username, out password, out user))
                        return false;

                    try
                    {
                        InsertKorisnik(korisnik, null, username, password, user);
                    }
                    catch
                    {
                        // Removes the membership user that was just created, so a failed table
                        // insert leaves no user without a Korisnik row; the exception then goes to
                        // the catch below.
                        Membership.DeleteUser(user.UserName);
                        throw;
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    error = KorisnikError(ex);
                    return false;
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Prepares and creates the membership user. The username may be changed so that it is
        /// unique, and that change is written back to korisnik. The password is the supplied one,
        /// or a generated one when empty.
        /// </summary>
        private bool CreateUser(vw_Korisnik korisnik, out string username, out string password, out MembershipUser user)
        {
            username = korisnik.UserName;
            CheckUsername(ref username);
            korisnik.UserName = username;
            password = korisnik.Password;
            // An empty or null password gets a generated one of four characters, which is returned
            // through the password out parameter.
            if (string.IsNullOrEmpty(korisnik.Password))
            {
                password = this.GeneratePassword();
            }
            user = Membership.CreateUser(username, password);
            if (user == null)
                return false;

            // The role is added only when the role name is non-empty and the role already exists;
            // otherwise no role is assigned and creation still counts as successful.
            if (!string.IsNullOrEmpty(korisnik.RoleName) &&
                Roles.RoleExists(korisnik.RoleName))
                Roles.AddUserToRole(user.UserName, korisnik.RoleName);
            return true;
        }

        /// <summary>
        /// Writes a new Korisnik row linked to the membership user, then copies the values
        /// generated here back into the caller's view object.
        /// </summary>
        private void InsertKorisnik(vw_Korisnik korisnik, TransactionScope scope, string username, string password, MembershipUser user)
        {
            Korisnik myKorisnik = new Korisnik();
            myKorisnik.Ime = korisnik.Ime;
            myKorisnik.OIB = korisnik.OIB;
            myKorisnik.OpisFunkcije = korisnik.OpisFunkcije;
            myKorisnik.Oznaka = korisnik.Oznaka;
            myKorisnik.Phone = korisnik.Phone;
            myKorisnik.Prezime = korisnik.Prezime;
            // ProviderUserKey is cast to Guid, which is the key type the SQL membership provider
            // uses.
            myKorisnik.UserId = (Guid)user.ProviderUserKey;
            myKorisnik.PartnerId = korisnik.PartnerId;
            myKorisnik.GrupaPlatiteljaId = korisnik.GrupaPlatiteljaId;
            // A user linked to a partner or a payer group is never a referent of the business
            // subject, whatever the caller sent. GetKorisniciPoslovnogSubjekta relies on the same
            // rule.
            if (korisnik.PartnerId != null || korisnik.GrupaPlatiteljaId != null)
                myKorisnik.ReferentPoslovnogSubjekta = false;
            else
                myKorisnik.ReferentPoslovnogSubjekta = korisnik.ReferentPoslovnogSubjekta;

            context.Korisniks.InsertOnSubmit(myKorisnik);
            context.SubmitChanges();

            // KorisnikId is known only after SubmitChanges, because the database assigns it on
            // insert.
            korisnik.KorisnikId = myKorisnik.KorisnikId;
            korisnik.UserId = myKorisnik.UserId;
            korisnik.UserName = username;
            korisnik.Password = password;
        }

        /// <summary>
        /// Copies the editable fields onto the tracked row and saves it. UserId is not touched
        /// here. When no row has that KorisnikId, the dereference throws and the caller's catch
        /// turns it into an error message.
        /// </summary>
        private void UpdateKorisnik(vw_Korisnik korisnik, TransactionScope scope)
        {
            Korisnik myKorisnik = context.Korisniks.FirstOrDefault(n => n.KorisnikId == korisnik.KorisnikId);
            myKorisnik.Ime = korisnik.Ime;
            myKorisnik.OIB = korisnik.OIB;
            myKorisnik.OpisFunkcije = korisnik.OpisFunkcije;
            myKorisnik.Oznaka = korisnik.Oznaka;
            myKorisnik.Phone = korisnik.Phone;
            myKorisnik.Prezime = korisnik.Prezime;
            myKorisnik.PartnerId = korisnik.PartnerId;
            myKorisnik.GrupaPlatiteljaId = korisnik.GrupaPlatiteljaId;
            if (korisnik.PartnerId != null || korisnik.GrupaPlatiteljaId != null)
                myKorisnik.ReferentPoslovnogSubjekta = false;
            else
                myKorisnik.ReferentPoslovnogSubjekta = korisnik.ReferentPoslovnogSubjekta;
            context.SubmitChanges();
        }

        /// <summary>
        /// Checks the current password by reading the stored one with GetPassword, which requires
        /// passwords that can be retrieved. The new password is then set through the user's own
        /// ChangePassword.
        /// </summary>
        public bool ChangePassword(vw_Korisnik korisnik, string password, string password01, ref string error)
        {
            try
            {
                MembershipUser user = null;
                if (korisnik.UserId != null)
                {
                    user = Membership.GetUser(korisnik.UserId.Value);
                    if (user != null)
                    {
                        if (password != user.GetPassword())
                        {
                            error = "Niste upisali ispravnu postojeću lozinku.";
                            return false;
                        }
                        return user.ChangePassword(password, password01);
                    }
                }
                error = "Neuspješna promjena lozinke.";
                return false;
            }
            catch (Exception ex)
            {
                error = KorisnikError(ex);
                return false;
            }
        }

        /// <summary>
        /// Updates the user's details, password and role. A change of username is handled by
        /// creating a new membership user and retiring the old one.
        /// </summary>
        public bool Update(vw_Korisnik korisnik, ref string error)
        {
            try
            {
                // Loads the stored row by the incoming username. Its RoleName is the old role,
                // used below to decide whether the role changed.
                vw_Korisnik korisnik1 = context.vw_Korisniks.FirstOrDefault(n => n.UserName == korisnik.UserName);

                try
                {
                    MembershipUser user = null;
                    string password01 = string.Empty;
                    if (string.IsNullOrEmpty(korisnik.Password))
                    {
                        password01 = this.GeneratePassword();
                    }
                    if (korisnik.UserId != null)
                    {
                        user = Membership.GetUser(korisnik.UserId.Value);
                        if (user != null)
                        {
                            // The comparison ignores letter case, so "Ana" and "ANA" count as the
                            // same name and take the in-place branch.
                            if (user.UserName.ToUpper() != korisnik.UserName.ToUpper())
                            {
                                if (Membership.GetUser(korisnik.UserName) != null)
                                {
                                    error = "Korisnik " + korisnik.UserName + " već postoji.";
                                    return false;
                                }
                                MembershipUser oldUser = user;
                                string username;
                                // CreateUser also gives the new user the role from korisnik and
                                // replaces password01 with the password actually used.
                                if (!CreateUser(korisnik, out username, out password01, out user))
                                    return false;
                                // The shared context returns one tracked instance per row. The
                                // UserId set here is therefore saved together with the field
                                // changes by the SubmitChanges call inside UpdateKorisnik.
                                Korisnik renamed = context.Korisniks.FirstOrDefault(n => n.KorisnikId == korisnik.KorisnikId);
                                renamed.UserId = (Guid)user.ProviderUserKey;
                                UpdateKorisnik(korisnik, null);
                                // The old membership user is deleted only after the row points at
                                // the new one.
                                Membership.DeleteUser(oldUser.UserName);
                                korisnik.UserId = renamed.UserId;
                                korisnik.UserName = username;
                                korisnik.Password = password01;
                                return true;
                            }
                            else
                            {
                                // The password is changed only when one is supplied and it differs
                                // from the stored one; an empty Password leaves it unchanged.
                                if (!string.IsNullOrEmpty(korisnik.Password) && user.GetPassword() != korisnik.Password)
                                {
                                    user.ChangePassword(user.GetPassword(), korisnik.Password);
                                }
                                // On a role change, the old role is removed first and the new one
                                // added, each only when its name is non-empty.
                                if (!Pomocna.AreEqual(korisnik.RoleName, korisnik1.RoleName))
                                {
                                    if (!string.IsNullOrEmpty(korisnik1.RoleName))
                                        Roles.RemoveUserFromRole(user.UserName, korisnik1.RoleName);
                                    if (!string.IsNullOrEmpty(korisnik.RoleName))
                                        Roles.AddUserToRole(user.UserName, korisnik.RoleName);
                                }
                                UpdateKorisnik(korisnik, null);
                            }
                        }
                    }
                    else
                    {
                        // When korisnik has no UserId, only the table row is updated. When UserId
                        // is set but no membership user matches it, nothing is written and true is
                        // still returned.
                        UpdateKorisnik(korisnik, null);
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    error = KorisnikError(ex);
                    return false;
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Makes a username unique by increasing its trailing number until no membership user has
        /// that name. It calls itself after each change.
        /// </summary>
        private void CheckUsername(ref string username)
        {
            MembershipUserCollection users = Membership.FindUsersByName(username);
            if (users == null || users.Count == 0)
                return;
            char[] reverse = username.ToCharArray();
            StringBuilder rbr = new StringBuilder();
            int i = 0;
            // Collects trailing digits from right to left. The loop stops at index 1, so the first
            // character is always kept as part of the name.
            for (i = reverse.Length - 1; i > 0; i--)
            {
                char c = reverse[i];
                if (char.IsDigit(c))
                {
                    rbr.Append(c);
                }
                else
                    break;
            }
            if (rbr.Length > 0)
            {
                StringBuilder sb1 = new StringBuilder();
                for (int j = rbr.Length - 1; j >= 0; j--)
                {
                    sb1.Append(rbr[j]);
                }
                // i marks the last character that is not a digit. Example: "ivan1" is taken, so
                // the digits "1" are collected, i is 3, and the result is "ivan" + "2" = "ivan2".
                username = username.Substring(0, i + 1) + ((Convert.ToInt32(sb1.ToString()) + 1).ToString());
            }
            else
            {
                // A name with no trailing digits gets "1" appended: "ivan" becomes "ivan1".
                username = username + "1";
            }
            CheckUsername(ref username);

        }

        /// <summary>
        /// Same check as the other ChangePassword, but finds the user by name. An unknown user
        /// returns false and leaves error unchanged.
        /// </summary>
        public bool ChangePassword(string username, string password, string new_password, ref string error)
        {
            try
            {
                MembershipUser user = Membership.GetUser(username);
                if (user == null)
                    return false;
                string temporaryPassword = user.GetPassword();
                if (password != temporaryPassword)
                {
                    error = "Niste upisali ispravnu postojeću lozinku.";
                    return false;
                }
                user.ChangePassword(temporaryPassword, new_password);
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Deletes the membership user first and then the Korisnik row. When no row matches
        /// objektId, the dereference throws, and KorisnikError returns the exception message.
        /// </summary>
        public bool Delete(int objektId, ref string error)
        {
            try
            {
                Korisnik korisnik = context.Korisniks.FirstOrDefault(n => n.KorisnikId == objektId);

                try
                {
                    if (korisnik.UserId != null)
                    {
                        MembershipUser user = Membership.GetUser(korisnik.UserId.Value);
                        if (user != null)
                            Membership.DeleteUser(user.UserName);
                    }
                    // Second lookup of the same key; the shared context returns the same tracked
                    // entity as above.
                    Korisnik obj = context.Korisniks.FirstOrDefault(n => n.KorisnikId == objektId);
                    context.Korisniks.DeleteOnSubmit(obj);
                    context.SubmitChanges();
                    return true;
                }
                catch (Exception ex)
                {
                    error = KorisnikError(ex);
                    return false;
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Checks the login credentials, then returns the matching view row through korisnik and
        /// the business subject's name through poslovniSubjekt.
        /// </summary>
        public bool TestPassword(string username, string password, ref vw_Korisnik korisnik, ref string poslovniSubjekt, ref string error)
        {
            try
            {
                MembershipUser user = null;
                    // A wrong password and an unknown user give the same message.
                    if (!Membership.ValidateUser(username, password))
                    {
                        error = "Neispravno korisničko ime ili lozinka.";
                        return false;
                    }
                    user = Membership.GetUser(username);
                    if (user == null)
                    {
                        error = "Neispravno korisničko ime ili lozinka.";
                        return false;
                    }
                    korisnik = context.vw_Korisniks.FirstOrDefault(n => n.UserName == user.UserName);
                    if (korisnik == null)
                    {
                        error = "Korisnik ne postoji";
                        return false;
                    }
                // Takes the first PoslovniSubjekt row without any ordering. When the table is
                // empty, poslovniSubjekt keeps the value the caller passed in.
                PoslovniSubjekt poslovniSubjektTmp = context.PoslovniSubjekts.FirstOrDefault();
                if (poslovniSubjektTmp != null)
                {
                    poslovniSubjekt = poslovniSubjektTmp.Naziv;
                }

                return true;
            }
            catch (Exception ex)
            {
                error = "Ne mogu pristupiti programu. Greška je:\r\n" + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// The five punctuation characters. Their count sets the modulo base in GeneratePassword:
        /// 60 + 5 = 65.
        /// </summary>
        private static char[] punctuations = "+-./?".ToCharArray();

        /// <summary>
        /// Random integer in 0..maxValue-1, taken from four random bytes read as a UInt32. maxValue
        /// must be positive, since zero makes the modulo throw.
        /// </summary>
        private static int SecureNext(int maxValue)
        {
            byte[] bytes = new byte[4];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
                rng.GetBytes(bytes);
            return (int)(BitConverter.ToUInt32(bytes, 0) % (uint)maxValue);
        }

        /// <summary>
        /// Random password of the given length with at least nonAlphaNumber punctuation characters.
        /// A candidate is retried until it contains a digit, an upper-case letter and a lower-case
        /// letter.
        /// </summary>
        public static string GeneratePassword(int length, int nonAlphaNumber)
        {
            // Valid ranges: length 1 to 128, and nonAlphaNumber 0 to length.
            if (length < 1 || length > 128)

            {
                throw new System.ArgumentException("Membership_password_length_incorrect");
            }
            if (nonAlphaNumber > length || nonAlphaNumber < 0)
            {
                throw new System.ArgumentException("Membership_min_required_non_alphanumeric_characters_incorrect");
            }
            byte[] data = new byte[length];
            char[] chArray = new char[length];
            int nonAlphaNumCount = 0;
            bool isDigit = false;
            bool isLower = false;
            bool isUpper = false;
            new RNGCryptoServiceProvider().GetBytes(data);
            for (int i = 0; i < length; i++)
            {
                // Each random byte becomes 0..64. Example: byte 200 gives 200 % 65 = 5.
                int num4 = data[i] % (60 + punctuations.Length);
                // Values 0-9 are digits, 10-35 upper case and 36-61 lower case. Example: 5 gives
                // '5', 35 gives 'A'+25 = 'Z', and 40 gives 'a'+4 = 'e'.
                if (num4 < 10)
                {
                    chArray[i] = (char)(0x30 + Convert.ToUInt16(num4));
                }
                else if (num4 < 36)
                {
                    chArray[i] = (char)(0x41 + Convert.ToUInt16((int)(num4 - 10)));
                }
                else if (num4 < 62)
                {
                    chArray[i] = (char)(0x61 + Convert.ToUInt16((int)(num4 - 36)));
                }
                else
                {
                    // Values 62-64 map to the first three punctuation characters.
                    chArray[i] = punctuations[num4 - 62];
                    nonAlphaNumCount++;
                    if (nonAlphaNumCount > nonAlphaNumber)
                    {
                        // When punctuation exceeds the allowed count, this position gets a new
                        // value below length and is generated again.
                        data[i] = (byte)SecureNext(length);
                        i--;
                    }
                }
            }
            // Tops up the punctuation count by placing random punctuation over letters or digits
            // at random positions.
            if (nonAlphaNumCount < nonAlphaNumber)
            {
                for (int i = 0; i < nonAlphaNumber - nonAlphaNumCount; i++)
                {
                    int index;
                    do
                    {
                        // Draws positions until one holds a letter or digit, so punctuation
                        // already placed is never overwritten.
                        index = SecureNext(length);
                    }
                    while (!char.IsLetterOrDigit(chArray[index]));

                    chArray[index] = punctuations[SecureNext(punctuations.Length)];
                }
            }

            foreach (char c in chArray)
            {
                if (char.IsDigit(c))
                    isDigit = true;
                else if (char.IsLetter(c))
                {
                    if (char.IsLower(c))
                        isLower = true;
                    else if (char.IsUpper(c))
                        isUpper = true;
                }
            }
            // A candidate without all three kinds of character is thrown away and a whole new
            // password is generated by recursion.
            if (!isLower || !isUpper || !isDigit)
            {
                return GeneratePassword(length, nonAlphaNumber);
            }
            return new string(chArray);
        }
    }
}
