/*
 * Maps one SQL Server table and four views onto plain classes for LINQ to SQL. Each class carries
 * a Table attribute naming the database object, and each property carries a Column attribute whose
 * Storage names the private field that LINQ to SQL fills directly when it turns a query row into
 * an object. Only Dokument declares a primary key and raises change events, so it is the one type
 * whose instances the change tracker can insert, update or delete. The four view classes have no
 * key and serve as read-only query results. Every setter compares before assigning, so writing an
 * equal value changes nothing.
 */
namespace Data01
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Row shape of the view dbo.vw_Print, a flattened record that carries PredmetId,
	/// DispozicijaId, KlijentId and RobaId alongside text and quantity columns. No column is marked
	/// IsPrimaryKey, so LINQ to SQL will not insert, update or delete through a table of this type
	/// and does not track its instances; each query yields fresh objects.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vw_Print")]
	public class vw_Print
	{
		/// <summary>
		/// Declared VarChar(4) NOT NULL here, while the same-named column on Dokument and
		/// vw_Dokument allows null, so rows loaded from this view always fill it.
		/// </summary>
		private string _Mjesto01;
		
		private int _PredmetId;
		
		/// <summary>
		/// A one-character code (VarChar(1)), the same width as VrstaDokumenta on Dokument and
		/// vw_Dokument.
		/// </summary>
		private string _VrstaDokumenta;
		
		private string _RedniBroj;
		
		/// <summary>
		/// Mapped to a SQL Date column, which stores no time of day, so a value read back always
		/// has its time at midnight.
		/// </summary>
		private System.DateTime _Datum;
		
		private string _Dispozicija;
		
		private string _IspravaOpis;
		
		private string _TrgovackiNaziv;
		
		private string _VrstaPakiranjaNaziv;
		
		private string _Markacija;
		
		/// <summary>
		/// Nullable because the column allows NULL; a null here means the row had no value, which
		/// is distinct from zero.
		/// </summary>
		private System.Nullable<int> _Pakiranje;
		
		/// <summary>
		/// Decimal(15,3) allows at most 12 digits before the point and 3 after, so the largest
		/// value is 999999999999.999; Brutto, Volumen and Tezina use the same width.
		/// </summary>
		private System.Nullable<decimal> _BrojKomada;
		
		private System.Nullable<decimal> _Brutto;
		
		private System.Nullable<decimal> _Volumen;
		
		private System.Nullable<decimal> _Tezina;
		
		private string _OznakaCarinskogPostupka;
		
		private string _OznakaPrethodnogCarinskogPostupka;
		
		private string _Kontrolnik;
		
		/// <summary>
		/// Unlike Datum, this date may be null, so callers must check HasValue before reading
		/// Value.
		/// </summary>
		private System.Nullable<System.DateTime> _KontrolnikDatum;
		
		private int _KlijentId;
		
		private string _Prijevoz;
		
		private string _Teretnica;
		
		private string _UobicajeniObliciRukovanja;
		
		private string _PodaciPoClanu;
		
		private string _Nivo;
		
		private string _StatusRobe;
		
		/// <summary>
		/// A Bit NOT NULL column mapped to a non-nullable bool, so it is always true or false.
		/// </summary>
		private bool _Sum01;
		
		private int _DispozicijaId;
		
		/// <summary>
		/// Nullable while DispozicijaId is not, so a row of this view may lack a RobaId but always
		/// carries a DispozicijaId.
		/// </summary>
		private System.Nullable<int> _RobaId;
		
		/// <summary>
		/// Leaves every field at its default: null strings and nullables, zero ints,
		/// DateTime.MinValue and false. LINQ to SQL then writes the fields through Storage when it
		/// materializes a row.
		/// </summary>
		public vw_Print()
		{
		}
		
		/// <summary>
		/// Storage makes LINQ to SQL read and write _Mjesto01 directly, so this setter runs only
		/// when calling code assigns the property, never when a row is loaded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mjesto01", DbType="VarChar(4) NOT NULL", CanBeNull=false)]
		public string Mjesto01
		{
			get
			{
				return this._Mjesto01;
			}
			set
			{
				// String != compares contents, so assigning an equal but separate string leaves
				// the field untouched; with no change events in this class, the check only skips a
				// redundant store.
				if ((this._Mjesto01 != value))
				{
					this._Mjesto01 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PredmetId", DbType="Int NOT NULL")]
		public int PredmetId
		{
			get
			{
				return this._PredmetId;
			}
			set
			{
				if ((this._PredmetId != value))
				{
					this._PredmetId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VrstaDokumenta", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
		public string VrstaDokumenta
		{
			get
			{
				return this._VrstaDokumenta;
			}
			set
			{
				if ((this._VrstaDokumenta != value))
				{
					this._VrstaDokumenta = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RedniBroj", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
		public string RedniBroj
		{
			get
			{
				return this._RedniBroj;
			}
			set
			{
				if ((this._RedniBroj != value))
				{
					this._RedniBroj = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Datum", DbType="Date NOT NULL")]
		public System.DateTime Datum
		{
			get
			{
				return this._Datum;
			}
			set
			{
				// DateTime equality compares ticks and ignores Kind, so a Utc and a Local value
				// with the same ticks count as equal and the assignment is skipped.
				if ((this._Datum != value))
				{
					this._Datum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dispozicija", DbType="VarChar(35)")]
		public string Dispozicija
		{
			get
			{
				return this._Dispozicija;
			}
			set
			{
				if ((this._Dispozicija != value))
				{
					this._Dispozicija = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IspravaOpis", DbType="VarChar(50)")]
		public string IspravaOpis
		{
			get
			{
				return this._IspravaOpis;
			}
			set
			{
				if ((this._IspravaOpis != value))
				{
					this._IspravaOpis = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrgovackiNaziv", DbType="VarChar(100)")]
		public string TrgovackiNaziv
		{
			get
			{
				return this._TrgovackiNaziv;
			}
			set
			{
				if ((this._TrgovackiNaziv != value))
				{
					this._TrgovackiNaziv = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VrstaPakiranjaNaziv", DbType="VarChar(50)")]
		public string VrstaPakiranjaNaziv
		{
			get
			{
				return this._VrstaPakiranjaNaziv;
			}
			set
			{
				if ((this._VrstaPakiranjaNaziv != value))
				{
					this._VrstaPakiranjaNaziv = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Markacija", DbType="VarChar(50)")]
		public string Markacija
		{
			get
			{
				return this._Markacija;
			}
			set
			{
				if ((this._Markacija != value))
				{
					this._Markacija = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Pakiranje", DbType="Int")]
		public System.Nullable<int> Pakiranje
		{
			get
			{
				return this._Pakiranje;
			}
			set
			{
				// The lifted != treats two nulls as equal and treats null against any number,
				// including 0, as different. Changing null to 0 therefore does store 0.
				if ((this._Pakiranje != value))
				{
					this._Pakiranje = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BrojKomada", DbType="Decimal(15,3)")]
		public System.Nullable<decimal> BrojKomada
		{
			get
			{
				return this._BrojKomada;
			}
			set
			{
				// Decimal equality is numeric, so replacing 1.5 with 1.500 is skipped and the
				// field keeps its original scale of one digit.
				if ((this._BrojKomada != value))
				{
					this._BrojKomada = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Brutto", DbType="Decimal(15,3)")]
		public System.Nullable<decimal> Brutto
		{
			get
			{
				return this._Brutto;
			}
			set
			{
				if ((this._Brutto != value))
				{
					this._Brutto = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Volumen", DbType="Decimal(15,3)")]
		public System.Nullable<decimal> Volumen
		{
			get
			{
				return this._Volumen;
			}
			set
			{
				if ((this._Volumen != value))
				{
					this._Volumen = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tezina", DbType="Decimal(15,3)")]
		public System.Nullable<decimal> Tezina
		{
			get
			{
				return this._Tezina;
			}
			set
			{
				if ((this._Tezina != value))
				{
					this._Tezina = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OznakaCarinskogPostupka", DbType="VarChar(50)")]
		public string OznakaCarinskogPostupka
		{
			get
			{
				return this._OznakaCarinskogPostupka;
			}
			set
			{
				if ((this._OznakaCarinskogPostupka != value))
				{
					this._OznakaCarinskogPostupka = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OznakaPrethodnogCarinskogPostupka", DbType="VarChar(50)")]
		public string OznakaPrethodnogCarinskogPostupka
		{
			get
			{
				return this._OznakaPrethodnogCarinskogPostupka;
			}
			set
			{
				if ((this._OznakaPrethodnogCarinskogPostupka != value))
				{
					this._OznakaPrethodnogCarinskogPostupka = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Kontrolnik", DbType="VarChar(15)")]
		public string Kontrolnik
		{
			get
			{
				return this._Kontrolnik;
			}
			set
			{
				if ((this._Kontrolnik != value))
				{
					this._Kontrolnik = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KontrolnikDatum", DbType="Date")]
		public System.Nullable<System.DateTime> KontrolnikDatum
		{
			get
			{
				return this._KontrolnikDatum;
			}
			set
			{
				if ((this._KontrolnikDatum != value))
				{
					this._KontrolnikDatum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KlijentId", DbType="Int NOT NULL")]
		public int KlijentId
		{
			get
			{
				return this._KlijentId;
			}
			set
			{
				if ((this._KlijentId != value))
				{
					this._KlijentId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prijevoz", DbType="VarChar(50)")]
		public string Prijevoz
		{
			get
			{
				return this._Prijevoz;
			}
			set
			{
				if ((this._Prijevoz != value))
				{
					this._Prijevoz = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Teretnica", DbType="VarChar(50)")]
		public string Teretnica
		{
			get
			{
				return this._Teretnica;
			}
			set
			{
				if ((this._Teretnica != value))
				{
					this._Teretnica = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UobicajeniObliciRukovanja", DbType="VarChar(100)")]
		public string UobicajeniObliciRukovanja
		{
			get
			{
				return this._UobicajeniObliciRukovanja;
			}
			set
			{
				if ((this._UobicajeniObliciRukovanja != value))
				{
					this._UobicajeniObliciRukovanja = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PodaciPoClanu", DbType="VarChar(100)")]
		public string PodaciPoClanu
		{
			get
			{
				return this._PodaciPoClanu;
			}
			set
			{
				if ((this._PodaciPoClanu != value))
				{
					this._PodaciPoClanu = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nivo", DbType="VarChar(50)")]
		public string Nivo
		{
			get
			{
				return this._Nivo;
			}
			set
			{
				if ((this._Nivo != value))
				{
					this._Nivo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusRobe", DbType="VarChar(50)")]
		public string StatusRobe
		{
			get
			{
				return this._StatusRobe;
			}
			set
			{
				if ((this._StatusRobe != value))
				{
					this._StatusRobe = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sum01", DbType="Bit NOT NULL")]
		public bool Sum01
		{
			get
			{
				return this._Sum01;
			}
			set
			{
				if ((this._Sum01 != value))
				{
					this._Sum01 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DispozicijaId", DbType="int NOT NULL")]
		public int DispozicijaId
		{
			get
			{
				return this._DispozicijaId;
			}
			set
			{
				if ((this._DispozicijaId != value))
				{
					this._DispozicijaId = value;
				}
			}
		}
		
		/// <summary>
		/// The column allows NULL, matching the Nullable&lt;int&gt; property type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RobaId", DbType="int NULL")]
		public System.Nullable<int> RobaId
		{
			get
			{
				return this._RobaId;
			}
			set
			{
				if ((this._RobaId != value))
				{
					this._RobaId = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Row of the table dbo.Dokument, and the only type here that LINQ to SQL can write back.
	/// DokumentId is its primary key, and the class implements INotifyPropertyChanging and
	/// INotifyPropertyChanged. Because of this, the change tracker can wait for PropertyChanging
	/// before saving original values instead of copying every loaded object. Each setter raises
	/// PropertyChanging before storing and PropertyChanged after, and only when the value actually
	/// differs.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Dokument")]
	public class Dokument : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args instance is reused for every PropertyChanging raise, which avoids an
		/// allocation per set. Handlers cannot tell from it which property is about to change;
		/// PropertyChanged, by contrast, names the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Filled by the database: after an insert, AutoSync.OnInsert makes LINQ to SQL read the
		/// generated identity back into this field. A new Dokument therefore shows 0 here until
		/// SubmitChanges succeeds.
		/// </summary>
		private int _DokumentId;
		
		private string _Oznaka;
		
		private string _VrstaDokumenta;
		
		private string _TipDokumenta;
		
		private string _Mjesto01;
		
		private System.Nullable<int> _PrintId;
		
		private string _Opis;
		
		private bool _Sum01;
		
		public Dokument()
		{
		}
		
		/// <summary>
		/// IsDbGenerated keeps this column out of the INSERT, so a value assigned before inserting
		/// is not sent. As the identity member, it must not be changed on a tracked object, because
		/// LINQ to SQL rejects a changed identity when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DokumentId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int DokumentId
		{
			get
			{
				return this._DokumentId;
			}
			set
			{
				if ((this._DokumentId != value))
				{
					// Raised before the field changes so a listener such as the change tracker
					// still sees the old value. Moving it after the assignment would lose the
					// original value the tracker needs.
					this.SendPropertyChanging();
					this._DokumentId = value;
					// Raised only after the store, so handlers that read DokumentId get the new
					// value.
					this.SendPropertyChanged("DokumentId");
				}
			}
		}
		
		/// <summary>
		/// The column holds at most seven characters and rejects null, so a new Dokument needs
		/// Oznaka set before it is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oznaka", DbType="VarChar(7) NOT NULL", CanBeNull=false)]
		public string Oznaka
		{
			get
			{
				return this._Oznaka;
			}
			set
			{
				if ((this._Oznaka != value))
				{
					this.SendPropertyChanging();
					this._Oznaka = value;
					this.SendPropertyChanged("Oznaka");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VrstaDokumenta", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
		public string VrstaDokumenta
		{
			get
			{
				return this._VrstaDokumenta;
			}
			set
			{
				if ((this._VrstaDokumenta != value))
				{
					this.SendPropertyChanging();
					this._VrstaDokumenta = value;
					this.SendPropertyChanged("VrstaDokumenta");
				}
			}
		}
		
		/// <summary>
		/// Like Oznaka, this column is NOT NULL, so TipDokumenta must be assigned, with at most ten
		/// characters, before an insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipDokumenta", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string TipDokumenta
		{
			get
			{
				return this._TipDokumenta;
			}
			set
			{
				if ((this._TipDokumenta != value))
				{
					this.SendPropertyChanging();
					this._TipDokumenta = value;
					this.SendPropertyChanged("TipDokumenta");
				}
			}
		}
		
		/// <summary>
		/// Nullable on this table, unlike the NOT NULL Mjesto01 of vw_Print.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mjesto01", DbType="VarChar(4)")]
		public string Mjesto01
		{
			get
			{
				return this._Mjesto01;
			}
			set
			{
				if ((this._Mjesto01 != value))
				{
					this.SendPropertyChanging();
					this._Mjesto01 = value;
					this.SendPropertyChanged("Mjesto01");
				}
			}
		}
		
		/// <summary>
		/// No association attribute ties this value to another type, so any link it makes is by
		/// value only and is not navigable from this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrintId", DbType="Int")]
		public System.Nullable<int> PrintId
		{
			get
			{
				return this._PrintId;
			}
			set
			{
				if ((this._PrintId != value))
				{
					this.SendPropertyChanging();
					this._PrintId = value;
					this.SendPropertyChanged("PrintId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Opis", DbType="VarChar(100)")]
		public string Opis
		{
			get
			{
				return this._Opis;
			}
			set
			{
				if ((this._Opis != value))
				{
					this.SendPropertyChanging();
					this._Opis = value;
					this.SendPropertyChanged("Opis");
				}
			}
		}
		
		/// <summary>
		/// A bool cannot be null and a new Dokument starts with false, so an insert writes 0 to
		/// this Bit column unless the property is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sum01", DbType="Bit NOT NULL")]
		public bool Sum01
		{
			get
			{
				return this._Sum01;
			}
			set
			{
				if ((this._Sum01 != value))
				{
					this.SendPropertyChanging();
					this._Sum01 = value;
					this.SendPropertyChanged("Sum01");
				}
			}
		}
		
		/// <summary>
		/// The change tracker subscribes to this event for the objects it tracks. When nobody
		/// listens, the delegate is null.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Checks for a listener first so that a setter on an untracked, unbound instance does
		/// nothing extra. It is virtual, so a subclass can observe every change in one place.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new args carrying the name each setter passes, so that name must match the
		/// property exactly for listeners that filter by name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Read-only row of dbo.vw_Dokument: all eight columns of Dokument plus VrstaDokumenta01,
	/// TipDokumenta01 and PrintNaziv. It has no identity, key or change events, so edits made to it
	/// cannot be submitted.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vw_Dokument")]
	public class vw_Dokument
	{
		
		private int _DokumentId;
		
		private string _Oznaka;
		
		private string _VrstaDokumenta;
		
		private string _TipDokumenta;
		
		private string _Mjesto01;
		
		private System.Nullable<int> _PrintId;
		
		private string _Opis;
		
		private string _VrstaDokumenta01;
		
		private string _TipDokumenta01;
		
		private string _PrintNaziv;
		
		private bool _Sum01;
		
		public vw_Dokument()
		{
		}
		
		/// <summary>
		/// A plain Int NOT NULL here rather than an identity key, so LINQ to SQL treats it as an
		/// ordinary value, not as the object's identity.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DokumentId", DbType="Int NOT NULL")]
		public int DokumentId
		{
			get
			{
				return this._DokumentId;
			}
			set
			{
				if ((this._DokumentId != value))
				{
					this._DokumentId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oznaka", DbType="VarChar(7) NOT NULL", CanBeNull=false)]
		public string Oznaka
		{
			get
			{
				return this._Oznaka;
			}
			// With no change events in the view classes, these guarded setters only update the
			// in-memory object; nothing is sent to the database.
			set
			{
				if ((this._Oznaka != value))
				{
					this._Oznaka = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VrstaDokumenta", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
		public string VrstaDokumenta
		{
			get
			{
				return this._VrstaDokumenta;
			}
			set
			{
				if ((this._VrstaDokumenta != value))
				{
					this._VrstaDokumenta = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipDokumenta", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string TipDokumenta
		{
			get
			{
				return this._TipDokumenta;
			}
			set
			{
				if ((this._TipDokumenta != value))
				{
					this._TipDokumenta = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mjesto01", DbType="VarChar(4)")]
		public string Mjesto01
		{
			get
			{
				return this._Mjesto01;
			}
			set
			{
				if ((this._Mjesto01 != value))
				{
					this._Mjesto01 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrintId", DbType="Int")]
		public System.Nullable<int> PrintId
		{
			get
			{
				return this._PrintId;
			}
			set
			{
				if ((this._PrintId != value))
				{
					this._PrintId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Opis", DbType="VarChar(100)")]
		public string Opis
		{
			get
			{
				return this._Opis;
			}
			set
			{
				if ((this._Opis != value))
				{
					this._Opis = value;
				}
			}
		}
		
		/// <summary>
		/// Unlike the one-character VrstaDokumenta, this column may be null and holds up to 50
		/// characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VrstaDokumenta01", DbType="VarChar(50)")]
		public string VrstaDokumenta01
		{
			get
			{
				return this._VrstaDokumenta01;
			}
			set
			{
				if ((this._VrstaDokumenta01 != value))
				{
					this._VrstaDokumenta01 = value;
				}
			}
		}
		
		/// <summary>
		/// Like VrstaDokumenta01, this column may be null and holds up to 50 characters, unlike the
		/// ten-character TipDokumenta.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipDokumenta01", DbType="VarChar(50)")]
		public string TipDokumenta01
		{
			get
			{
				return this._TipDokumenta01;
			}
			set
			{
				if ((this._TipDokumenta01 != value))
				{
					this._TipDokumenta01 = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable, so a row whose PrintId is null or unmatched can still load with PrintNaziv
		/// left null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrintNaziv", DbType="VarChar(50)")]
		public string PrintNaziv
		{
			get
			{
				return this._PrintNaziv;
			}
			set
			{
				if ((this._PrintNaziv != value))
				{
					this._PrintNaziv = value;
				}
			}
		}
		
		/// <summary>
		/// The same Bit NOT NULL column as Dokument.Sum01, read here as a plain value with no
		/// notification.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sum01", DbType="Bit NOT NULL")]
		public bool Sum01
		{
			get
			{
				return this._Sum01;
			}
			set
			{
				if ((this._Sum01 != value))
				{
					this._Sum01 = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Three-column read-only row of dbo.vw_PredmetDispozicijaKNTBroj that pairs a Broj text with
	/// Knt_Id and PredmetId. All three columns are NOT NULL, and with no key column, LINQ to SQL
	/// neither tracks nor writes instances.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vw_PredmetDispozicijaKNTBroj")]
	public class vw_PredmetDispozicijaKNTBroj
	{
		
		private string _Broj;
		
		private int _Knt_Id;
		
		private int _PredmetId;
		
		public vw_PredmetDispozicijaKNTBroj()
		{
		}
		
		/// <summary>
		/// VarChar(50) NOT NULL, the same width and nullability as Broj on
		/// vw_PredmetDispozicijaKNT.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Broj", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Broj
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
		
		/// <summary>
		/// A non-nullable int, so a freshly constructed instance reads 0 until a row fills it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Knt_Id", DbType="Int NOT NULL")]
		public int Knt_Id
		{
			get
			{
				return this._Knt_Id;
			}
			set
			{
				if ((this._Knt_Id != value))
				{
					this._Knt_Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PredmetId", DbType="Int NOT NULL")]
		public int PredmetId
		{
			get
			{
				return this._PredmetId;
			}
			set
			{
				if ((this._PredmetId != value))
				{
					this._PredmetId = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Read-only row of dbo.vw_PredmetDispozicijaKNT with ids, short text codes, weights, counts
	/// and the Dokument, Datum and Predmet texts. It shares the Knt_Id and Broj columns with
	/// vw_PredmetDispozicijaKNTBroj. It declares no key, so LINQ to SQL returns untracked objects.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vw_PredmetDispozicijaKNT")]
	public class vw_PredmetDispozicijaKNT
	{
		
		private int _Knt_Id;
		
		private int _DispozicijaId;
		
		private string _Stanje;
		
		private string _Tip;
		
		private string _Broj;
		
		private string _Plomba;
		
		/// <summary>
		/// Tara, Brutto and Netto are three separate nullable Decimal(15,3) values. This class does
		/// not derive one from another; each is read exactly as the view returns it.
		/// </summary>
		private System.Nullable<decimal> _Tara;
		
		private System.Nullable<decimal> _Brutto;
		
		private System.Nullable<decimal> _Netto;
		
		private System.Nullable<decimal> _Volumen;
		
		/// <summary>
		/// A nullable int count, while BrojKomada and BrojKomadaUPakiranju are nullable decimals
		/// with three decimal places.
		/// </summary>
		private System.Nullable<int> _Pakiranje;
		
		private string _PakiranjeJmj;
		
		private string _Temperatura;
		
		private string _PrijevoznoSredstvo;
		
		/// <summary>
		/// A text column, not a number, so any arithmetic on it needs parsing by the caller.
		/// </summary>
		private string _Zbroj;
		
		private System.Nullable<decimal> _BrojKomada;
		
		private System.Nullable<decimal> _BrojKomadaUPakiranju;
		
		private System.Nullable<int> _VrstaPakiranjaId;
		
		private string _MRN;
		
		private string _TrgovackiNazivRobe;
		
		private string _VrstaPakiranjaNaziv;
		
		/// <summary>
		/// A string field and property that share the name of the Dokument class. Inside this class
		/// the simple name Dokument resolves to the property, so the class must be written as
		/// Data01.Dokument here.
		/// </summary>
		private string _Dokument;
		
		/// <summary>
		/// Date NOT NULL, so a loaded row always has a date, with the time at midnight.
		/// </summary>
		private System.DateTime _Datum;
		
		private string _Predmet;
		
		public vw_PredmetDispozicijaKNT()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Knt_Id", DbType="Int NOT NULL")]
		public int Knt_Id
		{
			get
			{
				return this._Knt_Id;
			}
			set
			{
				if ((this._Knt_Id != value))
				{
					this._Knt_Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DispozicijaId", DbType="Int NOT NULL")]
		public int DispozicijaId
		{
			get
			{
				return this._DispozicijaId;
			}
			set
			{
				if ((this._DispozicijaId != value))
				{
					this._DispozicijaId = value;
				}
			}
		}
		
		/// <summary>
		/// Stanje and Tip are both VarChar(3) NOT NULL, so each loaded row has a code of up to
		/// three characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Stanje", DbType="VarChar(3) NOT NULL", CanBeNull=false)]
		public string Stanje
		{
			get
			{
				return this._Stanje;
			}
			set
			{
				if ((this._Stanje != value))
				{
					this._Stanje = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tip", DbType="VarChar(3) NOT NULL", CanBeNull=false)]
		public string Tip
		{
			get
			{
				return this._Tip;
			}
			set
			{
				if ((this._Tip != value))
				{
					this._Tip = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Broj", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Broj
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Plomba", DbType="VarChar(50)")]
		public string Plomba
		{
			get
			{
				return this._Plomba;
			}
			set
			{
				if ((this._Plomba != value))
				{
					this._Plomba = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tara", DbType="Decimal(15,3)")]
		public System.Nullable<decimal> Tara
		{
			get
			{
				return this._Tara;
			}
			set
			{
				if ((this._Tara != value))
				{
					this._Tara = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Brutto", DbType="Decimal(15,3)")]
		public System.Nullable<decimal> Brutto
		{
			get
			{
				return this._Brutto;
			}
			set
			{
				if ((this._Brutto != value))
				{
					this._Brutto = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Netto", DbType="Decimal(15,3)")]
		public System.Nullable<decimal> Netto
		{
			get
			{
				return this._Netto;
			}
			set
			{
				if ((this._Netto != value))
				{
					this._Netto = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Volumen", DbType="Decimal(15,3)")]
		public System.Nullable<decimal> Volumen
		{
			get
			{
				return this._Volumen;
			}
			set
			{
				if ((this._Volumen != value))
				{
					this._Volumen = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Pakiranje", DbType="Int")]
		public System.Nullable<int> Pakiranje
		{
			get
			{
				return this._Pakiranje;
			}
			set
			{
				if ((this._Pakiranje != value))
				{
					this._Pakiranje = value;
				}
			}
		}
		
		/// <summary>
		/// At most three characters and nullable, unlike the NOT NULL Stanje and Tip codes of the
		/// same width.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PakiranjeJmj", DbType="VarChar(3)")]
		public string PakiranjeJmj
		{
			get
			{
				return this._PakiranjeJmj;
			}
			set
			{
				if ((this._PakiranjeJmj != value))
				{
					this._PakiranjeJmj = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Temperatura", DbType="VarChar(10)")]
		public string Temperatura
		{
			get
			{
				return this._Temperatura;
			}
			set
			{
				if ((this._Temperatura != value))
				{
					this._Temperatura = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrijevoznoSredstvo", DbType="VarChar(50)")]
		public string PrijevoznoSredstvo
		{
			get
			{
				return this._PrijevoznoSredstvo;
			}
			set
			{
				if ((this._PrijevoznoSredstvo != value))
				{
					this._PrijevoznoSredstvo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Zbroj", DbType="VarChar(50)")]
		public string Zbroj
		{
			get
			{
				return this._Zbroj;
			}
			set
			{
				if ((this._Zbroj != value))
				{
					this._Zbroj = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BrojKomada", DbType="Decimal(15,3)")]
		public System.Nullable<decimal> BrojKomada
		{
			get
			{
				return this._BrojKomada;
			}
			set
			{
				if ((this._BrojKomada != value))
				{
					this._BrojKomada = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BrojKomadaUPakiranju", DbType="Decimal(15,3)")]
		public System.Nullable<decimal> BrojKomadaUPakiranju
		{
			get
			{
				return this._BrojKomadaUPakiranju;
			}
			set
			{
				if ((this._BrojKomadaUPakiranju != value))
				{
					this._BrojKomadaUPakiranju = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable id carried alongside VrstaPakiranjaNaziv; both may be null for a row without a
		/// packaging entry.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VrstaPakiranjaId", DbType="Int")]
		public System.Nullable<int> VrstaPakiranjaId
		{
			get
			{
				return this._VrstaPakiranjaId;
			}
			set
			{
				if ((this._VrstaPakiranjaId != value))
				{
					this._VrstaPakiranjaId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MRN", DbType="VarChar(50)")]
		public string MRN
		{
			get
			{
				return this._MRN;
			}
			set
			{
				if ((this._MRN != value))
				{
					this._MRN = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TrgovackiNazivRobe", DbType="VarChar(100)")]
		public string TrgovackiNazivRobe
		{
			get
			{
				return this._TrgovackiNazivRobe;
			}
			set
			{
				if ((this._TrgovackiNazivRobe != value))
				{
					this._TrgovackiNazivRobe = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VrstaPakiranjaNaziv", DbType="VarChar(50)")]
		public string VrstaPakiranjaNaziv
		{
			get
			{
				return this._VrstaPakiranjaNaziv;
			}
			set
			{
				if ((this._VrstaPakiranjaNaziv != value))
				{
					this._VrstaPakiranjaNaziv = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Dokument", DbType="VarChar(35)")]
		public string Dokument
		{
			get
			{
				return this._Dokument;
			}
			set
			{
				if ((this._Dokument != value))
				{
					this._Dokument = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Datum", DbType="Date NOT NULL")]
		public System.DateTime Datum
		{
			get
			{
				return this._Datum;
			}
			set
			{
				if ((this._Datum != value))
				{
					this._Datum = value;
				}
			}
		}
		
		/// <summary>
		/// The widest text column in this class; nullable, so Predmet may be null even though Datum
		/// is not.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Predmet", DbType="VarChar(201)")]
		public string Predmet
		{
			get
			{
				return this._Predmet;
			}
			set
			{
				if ((this._Predmet != value))
				{
					this._Predmet = value;
				}
			}
		}
	}
}
