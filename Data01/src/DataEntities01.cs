/*
 * Maps rows of three database views, one table and one query result onto LINQ to SQL classes, and
 * adds a holder of string constants. Each mapped property names a private field as its Storage, so
 * LINQ to SQL fills that field directly when reading rows. Each setter acts only when the value
 * differs: it calls a partial Changing hook, assigns, then calls a partial Changed hook. Only
 * DispozicijaCarinskiPostupak also raises PropertyChanging and PropertyChanged around the
 * assignment, and only it has a primary key, so it is the one class a DataContext can track and
 * submit.
 */
using System;
using System.ComponentModel;
using System.Data;
using Data01.Properties;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Data01 {



    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.vw_Dispozicija01")]
    public partial class vw_Dispozicija01 {

        /// <summary>
        /// Backing fields are what LINQ to SQL writes when it reads rows, because each Column
        /// attribute names one as its Storage. Setters and their hooks therefore do not run during
        /// materialization, only when code assigns a property.
        /// </summary>
        private int _DispozicijaId;

        private System.Nullable<int> _VeznaDispozicija1Id;

        private string _VeznaDispozicija1DokumentOznaka;

        private System.Nullable<int> _VeznaDispozicija1DokumentBroj;

        /// <summary>
        /// Calls the OnCreated hook, which does nothing unless another part of this partial class
        /// gives it a body. It runs for objects built in code and for objects a DataContext creates
        /// from query rows.
        /// </summary>
        public vw_Dispozicija01() {
            OnCreated();
        }

        /// <summary>
        /// IsDbGenerated with AutoSync.Always marks the value as produced by the database and asks
        /// LINQ to SQL to read it back after each insert or update instead of sending it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DispozicijaId", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true)]
        public int DispozicijaId {
			get
			{
					return this._DispozicijaId;
			}
			set
			{
					// Assigning the value the field already holds skips both hooks, so the hooks
					// fire only on a real change.
					if ((this._DispozicijaId != value))
					{
						this.OnDispozicijaIdChanging(value);
						this._DispozicijaId = value;
						this.OnDispozicijaIdChanged();
					}
			}
		}

        /// <summary>
        /// Nullable in both the column and the property, so a row with no linked value comes back
        /// as null rather than 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VeznaDispozicija1Id", DbType = "Int")]
        public System.Nullable<int> VeznaDispozicija1Id {
			get
			{
					return this._VeznaDispozicija1Id;
			}
			set
			{
					// This is a lifted nullable comparison. Null to null counts as equal and skips
					// the hooks, while null to 5 or 5 to null counts as a change and runs them.
					if ((this._VeznaDispozicija1Id != value))
					{
						this.OnVeznaDispozicija1IdChanging(value);
						this._VeznaDispozicija1Id = value;
						this.OnVeznaDispozicija1IdChanged();
					}
			}
		}
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VeznaDispozicija1DokumentOznaka", DbType = "VarChar(50)")]
        public string VeznaDispozicija1DokumentOznaka {
			get
			{
					return this._VeznaDispozicija1DokumentOznaka;
			}
			set
			{
					// String != compares contents, so assigning a different instance holding the
					// same characters, such as a fresh copy of "AB", fires no hooks. Replacing
					// null with an empty string, or an empty string with null, does fire them.
					if ((this._VeznaDispozicija1DokumentOznaka != value))
					{
						this.OnVeznaDispozicija1DokumentOznakaChanging(value);
						this._VeznaDispozicija1DokumentOznaka = value;
						this.OnVeznaDispozicija1DokumentOznakaChanged();
					}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VeznaDispozicija1DokumentBroj", DbType = "Int")]
        public System.Nullable<int> VeznaDispozicija1DokumentBroj {
			get
			{
					return this._VeznaDispozicija1DokumentBroj;
			}
			set
			{
					if ((this._VeznaDispozicija1DokumentBroj != value))
					{
						this.OnVeznaDispozicija1DokumentBrojChanging(value);
						this._VeznaDispozicija1DokumentBroj = value;
						this.OnVeznaDispozicija1DokumentBrojChanged();
					}
			}
		}
		
		#region Extensibility Method Definitions
		/// <summary>
		/// These are partial method declarations. If no other part of the class supplies a body,
		/// the compiler removes the declarations and every call to them, and the setters then only
		/// compare and assign. A Changing hook receives the new value while the field still holds
		/// the old one.
		/// </summary>
		partial void OnCreated();
        partial void OnDispozicijaIdChanging(int value);
        partial void OnDispozicijaIdChanged();
        partial void OnVeznaDispozicija1IdChanging(System.Nullable<int> value);
        partial void OnVeznaDispozicija1IdChanged();
        partial void OnVeznaDispozicija1DokumentOznakaChanging(string value);
        partial void OnVeznaDispozicija1DokumentOznakaChanged();
        partial void OnVeznaDispozicija1DokumentBrojChanging(System.Nullable<int> value);
        partial void OnVeznaDispozicija1DokumentBrojChanged();
        #endregion
   }

    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.vw_MainDispozicijaKNT")]
    public partial class vw_MainDispozicijaKNT {

        /// <summary>
        /// No column of this view is marked as primary key, so a DataContext can read these rows
        /// but cannot insert, update or delete them through this class.
        /// </summary>
        private System.DateTime _Datum;

        private int _DispozicijaId;

        private string _Mjesto01;

        private string _VrstaDokumenta;

        private int _KlijentId;

        private string _Broj;

        private System.Nullable<int> _GrupaPlatiteljaId;
        /// <summary>
        /// Declares no OnCreated hook, so construction leaves only field defaults:
        /// DateTime.MinValue for Datum, 0 for the ints, and null for the strings and
        /// GrupaPlatiteljaId.
        /// </summary>
        public vw_MainDispozicijaKNT() {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Datum", DbType = "Date NOT NULL")]
        public System.DateTime Datum {
			get
			{
					return this._Datum;
			}
			set
			{
					// DateTime equality compares ticks only, so changing just the Kind of an
					// otherwise equal value does not count as a change.
					if ((this._Datum != value))
					{
						this.OnDatumChanging(value);
						this._Datum = value;
						this.OnDatumChanged();
					}
			}
		}
		
        /// <summary>
        /// Has the same name as the identity column in vw_Dispozicija01, but is mapped here as a
        /// plain NOT NULL int that the database does not generate.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DispozicijaId", DbType = "Int NOT NULL")]
        public int DispozicijaId {
			get
			{
					return this._DispozicijaId;
			}
			set
			{
					if ((this._DispozicijaId != value))
					{
						this.OnDispozicijaIdChanging(value);
						this._DispozicijaId = value;
						this.OnDispozicijaIdChanged();
					}
			}
		}

        /// <summary>
        /// CanBeNull = false tells LINQ to SQL the column never holds null, yet the setter still
        /// accepts null. The VarChar(4) length is likewise enforced only by the database, not here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Mjesto01", DbType = "VarChar(4) NOT NULL", CanBeNull = false)]
        public string Mjesto01 {
			get
			{
					return this._Mjesto01;
			}
			set
			{
					if ((this._Mjesto01 != value))
					{
						this.OnMjesto01Changing(value);
						this._Mjesto01 = value;
						this.OnMjesto01Changed();
					}
			}
		}

        /// <summary>
        /// The column holds at most one character, but the property is a string, so compare it with
        /// one-character strings rather than chars.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VrstaDokumenta", DbType = "VarChar(1) NOT NULL", CanBeNull = false)]
        public string VrstaDokumenta {
			get
			{
					return this._VrstaDokumenta;
			}
			set
			{
					if ((this._VrstaDokumenta != value))
					{
						this.OnVrstaDokumentaChanging(value);
						this._VrstaDokumenta = value;
						this.OnVrstaDokumentaChanged();
					}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_KlijentId", DbType = "Int NOT NULL")]
        public int KlijentId {
			get
			{
					return this._KlijentId;
			}
			set
			{
					if ((this._KlijentId != value))
					{
						this.OnKlijentIdChanging(value);
						this._KlijentId = value;
						this.OnKlijentIdChanged();
					}
			}
		}

        /// <summary>
        /// Broj is text in this view, unlike the nullable int Broj of
        /// GetBrojOtvorenihDispozicijaResult. Ordering on it therefore follows string rules, so
        /// "10" sorts before "9".
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Broj", DbType = "VarChar(50) NOT NULL", CanBeNull = false)]
        public string Broj {
			get
			{
					return this._Broj;
			}
			set
			{
					if ((this._Broj != value))
					{
						this.OnBrojChanging(value);
						this._Broj = value;
						this.OnBrojChanged();
					}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GrupaPlatiteljaId", DbType = "Int")]
        public System.Nullable<int> GrupaPlatiteljaId {
			get
			{
					return this._GrupaPlatiteljaId;
			}
			set
			{
					if ((this._GrupaPlatiteljaId != value))
					{
						this.OnGrupaPlatiteljaIdChanging(value);
						this._GrupaPlatiteljaId = value;
						this.OnGrupaPlatiteljaIdChanged();
					}
			}
		}

        #region Extensibility Method Definitions
        partial void OnDatumChanging(System.DateTime value);
        partial void OnDatumChanged();
        partial void OnDispozicijaIdChanging(int value);
        partial void OnDispozicijaIdChanged();
        partial void OnMjesto01Changing(string value);
        partial void OnMjesto01Changed();
        partial void OnVrstaDokumentaChanging(string value);
        partial void OnVrstaDokumentaChanged();
        partial void OnKlijentIdChanging(int value);
        partial void OnKlijentIdChanged();
        partial void OnBrojChanging(string value);
        partial void OnBrojChanged();
        partial void OnGrupaPlatiteljaIdChanging(System.Nullable<int> value);
        partial void OnGrupaPlatiteljaIdChanged();
        #endregion
    }

    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.vw_DispozicijaChecksum")]
    public partial class vw_DispozicijaChecksum {

        /// <summary>
        /// Pairs each DispozicijaId with a nullable Checksum. As with the other views, no member is
        /// a primary key, so these rows are read-only to a DataContext.
        /// </summary>
        private int _DispozicijaId;

        private System.Nullable<int> _Checksum;
        public vw_DispozicijaChecksum() {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DispozicijaId", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true)]
        public int DispozicijaId {
			get
			{
					return this._DispozicijaId;
			}
			set
			{
					if ((this._DispozicijaId != value))
					{
						this.OnDispozicijaIdChanging(value);
						this._DispozicijaId = value;
						this.OnDispozicijaIdChanged();
					}
			}
		}

        /// <summary>
        /// In C#, a null Checksum compared with any number is unequal, while two nulls are equal.
        /// Code comparing checksums has to decide what a null on either side means.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Checksum", DbType = "Int")]
        public System.Nullable<int> Checksum {
			get
			{
					return this._Checksum;
			}
			set
			{
					if ((this._Checksum != value))
					{
						this.OnChecksumChanging(value);
						this._Checksum = value;
						this.OnChecksumChanged();
					}
			}
		}

        #region Extensibility Method Definitions
        partial void OnDispozicijaIdChanging(int value);
        partial void OnDispozicijaIdChanged();
        partial void OnChecksumChanging(System.Nullable<int> value);
        partial void OnChecksumChanged();
        #endregion
    }
    
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.DispozicijaCarinskiPostupak")]
    public partial class DispozicijaCarinskiPostupak : INotifyPropertyChanging, INotifyPropertyChanged {

        /// <summary>
        /// One shared args object with an empty property name serves every instance and every
        /// property, so no allocation happens per change. PropertyChanging listeners learn only
        /// that this entity is about to change, not which member.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _CarinskiPostupakId;

        private string _CarinskaPrijava;

        private string _MRN;

        private string _OznakaCarinskogPostupka;

        private string _OznakaPrethodnogCarinskogPostupka;

        private string _Kontrolnik;

        private System.Nullable<System.DateTime> _KontrolnikDatum;

        private int _DispozicijaId;

        private System.Nullable<int> _DispozicijaRobaID;

        private string _Tezina;

        private string _Volumen;
        public DispozicijaCarinskiPostupak() {
            OnCreated();
        }

        /// <summary>
        /// This is the only primary key in the namespace. Being IsDbGenerated, it is left out of
        /// inserts and filled with the database's identity value once SubmitChanges inserts the
        /// row; a new object holds 0 until then.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CarinskiPostupakId", DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int CarinskiPostupakId {
            get {
                return this._CarinskiPostupakId;
            }
            set {
                // The order matters. The Changing hook and PropertyChanging run while the field
                // still holds the old value, so a listener can capture the original.
                // PropertyChanged and the Changed hook then see the new value.
                if ((this._CarinskiPostupakId != value)) {
                    this.OnCarinskiPostupakIdChanging(value);
                    this.SendPropertyChanging();
                    this._CarinskiPostupakId = value;
                    this.SendPropertyChanged("CarinskiPostupakId");
                    this.OnCarinskiPostupakIdChanged();
                }
            }
        }

        /// <summary>
        /// The setter does not check the VarChar(50) limit, so an over-long value is first rejected
        /// at the database when changes are submitted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CarinskaPrijava", DbType = "VarChar(50)")]
        public string CarinskaPrijava {
			get
			{
					return this._CarinskaPrijava;
			}
			set
			{
					if ((this._CarinskaPrijava != value))
					{
						this.OnCarinskaPrijavaChanging(value);
                        this.SendPropertyChanging();
						this._CarinskaPrijava = value;
						this.SendPropertyChanged("CarinskaPrijava");
						this.OnCarinskaPrijavaChanged();
					}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MRN", DbType = "VarChar(50)")]
        public string MRN {
			get
			{
					return this._MRN;
			}
			set
			{
					if ((this._MRN != value))
					{
						this.OnMRNChanging(value);
                        this.SendPropertyChanging();
						this._MRN = value;
						this.SendPropertyChanged("MRN");
						this.OnMRNChanged();
					}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OznakaCarinskogPostupka", DbType = "VarChar(50)")]
        public string OznakaCarinskogPostupka {
			get
			{
					return this._OznakaCarinskogPostupka;
			}
			set
			{
					if ((this._OznakaCarinskogPostupka != value))
					{
						this.OnOznakaCarinskogPostupkaChanging(value);
                        this.SendPropertyChanging();
						this._OznakaCarinskogPostupka = value;
						this.SendPropertyChanged("OznakaCarinskogPostupka");
						this.OnOznakaCarinskogPostupkaChanged();
					}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OznakaPrethodnogCarinskogPostupka", DbType = "VarChar(50)")]
        public string OznakaPrethodnogCarinskogPostupka {
			get
			{
					return this._OznakaPrethodnogCarinskogPostupka;
			}
			set
			{
					if ((this._OznakaPrethodnogCarinskogPostupka != value))
					{
						this.OnOznakaPrethodnogCarinskogPostupkaChanging(value);
                        this.SendPropertyChanging();
						this._OznakaPrethodnogCarinskogPostupka = value;
						this.SendPropertyChanged("OznakaPrethodnogCarinskogPostupka");
						this.OnOznakaPrethodnogCarinskogPostupkaChanged();
					}
			}
		}
		
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Kontrolnik", DbType = "VarChar(15)")]
        public string Kontrolnik {
			get
			{
					return this._Kontrolnik;
			}
			set
			{
					if ((this._Kontrolnik != value))
					{
						this.OnKontrolnikChanging(value);
                        this.SendPropertyChanging();
						this._Kontrolnik = value;
						this.SendPropertyChanged("Kontrolnik");
						this.OnKontrolnikChanged();
					}
			}
		}

        /// <summary>
        /// The Date column type stores no time of day, so any time component set here does not
        /// survive a round trip to the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_KontrolnikDatum", DbType = "Date")]
        public System.Nullable<System.DateTime> KontrolnikDatum {
			get
			{
					return this._KontrolnikDatum;
			}
			set
			{
					if ((this._KontrolnikDatum != value))
					{
						this.OnKontrolnikDatumChanging(value);
                        this.SendPropertyChanging();
						this._KontrolnikDatum = value;
						this.SendPropertyChanged("KontrolnikDatum");
						this.OnKontrolnikDatumChanged();
					}
			}
		}
		
        /// <summary>
        /// This is non-nullable, so a new object carries 0 here until a caller assigns it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DispozicijaId", DbType = "Int NOT NULL")]
        public int DispozicijaId {
			get
			{
					return this._DispozicijaId;
			}
			set
			{
					if ((this._DispozicijaId != value))
					{
						this.OnDispozicijaIdChanging(value);
                        this.SendPropertyChanging();
						this._DispozicijaId = value;
						this.SendPropertyChanged("DispozicijaId");
						this.OnDispozicijaIdChanged();
					}
			}
		}

        /// <summary>
        /// Unlike DispozicijaId, this link may be absent, and null then reaches the database as
        /// NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DispozicijaRobaID", DbType = "Int")]
        public System.Nullable<int> DispozicijaRobaID {
			get
			{
					return this._DispozicijaRobaID;
			}
			set
			{
					if ((this._DispozicijaRobaID != value))
					{
						this.OnDispozicijaRobaIDChanging(value);
                        this.SendPropertyChanging();
						this._DispozicijaRobaID = value;
						this.SendPropertyChanged("DispozicijaRobaID");
						this.OnDispozicijaRobaIDChanged();
					}
			}
		}

        /// <summary>
        /// Tezina and Volumen are kept as strings of up to 50 characters, so this class does no
        /// numeric parsing or unit checking on them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Tezina", DbType = "VARCHAR(50)")]
        public string Tezina {
			get
			{
					return this._Tezina;
			}
			set
			{
					if ((this._Tezina != value))
					{
						this.OnTezinaChanging(value);
                        this.SendPropertyChanging();
						this._Tezina = value;
						this.SendPropertyChanged("Tezina");
						this.OnTezinaChanged();
					}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Volumen", DbType = "Varchar(50)")]
        public string Volumen {
			get
			{
					return this._Volumen;
			}
			set
			{
					if ((this._Volumen != value))
					{
						this.OnVolumenChanging(value);
                        this.SendPropertyChanging();
						this._Volumen = value;
						this.SendPropertyChanged("Volumen");
						this.OnVolumenChanged();
					}
			}
		}

        #region Extensibility Method Definitions
        /// <summary>
        /// The hooks have the same shape as above, but here each pair brackets the notification
        /// calls. A Changing hook runs before listeners are told, and a Changed hook runs after
        /// PropertyChanged.
        /// </summary>
        partial void OnCreated();
        partial void OnCarinskiPostupakIdChanging(int value);
        partial void OnCarinskiPostupakIdChanged();
        partial void OnCarinskaPrijavaChanging(string value);
        partial void OnCarinskaPrijavaChanged();
        partial void OnMRNChanging(string value);
        partial void OnMRNChanged();
        partial void OnOznakaCarinskogPostupkaChanging(string value);
        partial void OnOznakaCarinskogPostupkaChanged();
        partial void OnOznakaPrethodnogCarinskogPostupkaChanging(string value);
        partial void OnOznakaPrethodnogCarinskogPostupkaChanged();
        partial void OnKontrolnikChanging(string value);
        partial void OnKontrolnikChanged();
        partial void OnKontrolnikDatumChanging(System.Nullable<System.DateTime> value);
        partial void OnKontrolnikDatumChanged();
        partial void OnDispozicijaIdChanging(int value);
        partial void OnDispozicijaIdChanged();
        partial void OnDispozicijaRobaIDChanging(System.Nullable<int> value);
        partial void OnDispozicijaRobaIDChanged();
        partial void OnTezinaChanging(string value);
        partial void OnTezinaChanged();
        partial void OnVolumenChanging(string value);
        partial void OnVolumenChanged();
        #endregion

        /// <summary>
        /// When a class implements INotifyPropertyChanging, LINQ to SQL uses this event to learn
        /// about edits instead of keeping a full copy of each loaded entity for comparison.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised by every setter before the field changes; with no subscriber it does nothing.
        /// </summary>
        protected virtual void SendPropertyChanging() {
            if ((this.PropertyChanging != null)) {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates fresh args that carry the property name, so PropertyChanged listeners, unlike
        /// PropertyChanging ones, can tell which member changed.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    public partial class GetBrojOtvorenihDispozicijaResult
    {
		/// <summary>
		/// Has no Table attribute and no hooks. It only shapes a single nullable Broj column of a
		/// query result, and its setter just assigns when the value differs.
		/// </summary>
		private System.Nullable<int> _Broj;
		
		public GetBrojOtvorenihDispozicijaResult()
		{
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Broj", DbType="Int")]
    	public System.Nullable<int> Broj
    	{
    		get
    		{
    			return this._Broj;
    		}
    		set
    		{
    			if ((this._Broj != value))
    			{
    				this._Broj = value;
    			}
    		}
    	}
    }

    /// <summary>
    /// Holds five public string constants. Because they are const, their values are compiled into
    /// every assembly that references them, so changing one requires rebuilding those callers.
    /// </summary>
    public class RegistryNames
    {
        public const string ServerName = @"Server";
        public const string ServerUserName = @"sus00Name";
        public const string ServerPass = @"spssrX001";
        public const string NazivBaze = @"d4t4b4s3";
        public const string WindAuthenticate = @"w1nd4uth3nt";
    }
}
