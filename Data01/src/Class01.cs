/*
 * Maps two SQL Server objects for LINQ to SQL: the writable table dbo.DispozicijaRoba and the view
 * dbo.vw_DispozicijaRoba. The view's columns repeat the table's and add StatusRobe, Pakiranje01
 * and VrstaPakiranjaNaziv. A DataContext fills both classes through the private fields named as
 * Storage when it reads rows, and callers then read and set the public properties. Only
 * DispozicijaRoba raises PropertyChanging and PropertyChanged, which lets LINQ to SQL track its
 * edits and write them back on SubmitChanges. vw_DispozicijaRoba has no key and no notifications,
 * so it is used for reading.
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
	/// Each ColumnAttribute names its private field as Storage, so LINQ to SQL writes loaded values
	/// straight into the field without running the setter, and loading a row raises no change
	/// events.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DispozicijaRoba")]
	public class DispozicijaRoba : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One args object with an empty property name is shared by every instance and reused for
		/// every PropertyChanging raise, so announcing a change allocates nothing; listeners learn
		/// that something is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Stays 0 on a new object until an insert is submitted and LINQ to SQL copies the
		/// generated identity back into it.
		/// </summary>
		private int _RobaId;
		
		private int _DispozicijaId;
		
		private int _RedniBroj;
		
		private string _RedniBroj01;
		
		private string _Naziv;
		
		private string _TrgovackiNaziv;
		
		private int _StatusRobeId;
		
		private string _Markacija;
		
		private System.Nullable<int> _Pakiranje;
		
		private System.Nullable<decimal> _BrojKomada;
		
		private System.Nullable<decimal> _Tezina;
		
		private System.Nullable<decimal> _Volumen;
		
		private System.Nullable<decimal> _Brutto;
		
		private string _PrijevoznoSredstvo;
		
		private string _PakiranjeJmj;
		
		private string _VlasnikRobe;
		
		private System.Nullable<decimal> _BrojKomadaUPakiranju;
		
		private System.Nullable<int> _VrstaPakiranjaId;
		
		private string _UobicajeniObliciRukovanja;
		
		private string _PodaciPoClanu;

		/// <summary>
		/// Leaves every field at its default (ints 0, strings and nullables null), so Naziv must be
		/// given a value before an insert because its column is NOT NULL.
		/// </summary>
		public DispozicijaRoba()
		{
		}
		
		/// <summary>
		/// The database assigns this key (IsDbGenerated), so LINQ to SQL leaves it out of the
		/// INSERT, and AutoSync.OnInsert reads the new identity back into _RobaId once the insert
		/// is done.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RobaId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int RobaId
		{
			get
			{
				return this._RobaId;
			}
			set
			{
				// An equal value returns here with no events, so assigning the current value again
				// notifies nobody.
				if ((this._RobaId != value))
				{
					// PropertyChanging fires before the field is overwritten so a listening change
					// tracker can still copy the original value; raising it after the assignment
					// would give the tracker the new value as the original.
					this.SendPropertyChanging();
					this._RobaId = value;
					// The name must match the property name exactly, because listeners use it to
					// tell which property changed.
					this.SendPropertyChanged("RobaId");
				}
			}
		}
		
		/// <summary>
		/// A plain NOT NULL integer with no association mapped, so any link to another table exists
		/// only as this number and queries must join on it explicitly.
		/// </summary>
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
					this.SendPropertyChanging();
					this._DispozicijaId = value;
					this.SendPropertyChanged("DispozicijaId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RedniBroj", DbType="Int NOT NULL")]
		public int RedniBroj
		{
			get
			{
				return this._RedniBroj;
			}
			set
			{
				if ((this._RedniBroj != value))
				{
					this.SendPropertyChanging();
					this._RedniBroj = value;
					this.SendPropertyChanged("RedniBroj");
				}
			}
		}
		
		/// <summary>
		/// Computed by the database. IsDbGenerated keeps it out of the INSERT and UPDATE statements
		/// LINQ to SQL writes, and AutoSync.Always re-reads it after each insert and update.
		/// UpdateCheck.Never leaves it out of the optimistic concurrency check, so a server-side
		/// change to it never causes a ChangeConflictException. A value assigned here is not saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RedniBroj01", AutoSync=AutoSync.Always, DbType="VarChar(11)", IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public string RedniBroj01
		{
			get
			{
				return this._RedniBroj01;
			}
			set
			{
				if ((this._RedniBroj01 != value))
				{
					this.SendPropertyChanging();
					this._RedniBroj01 = value;
					this.SendPropertyChanged("RedniBroj01");
				}
			}
		}
		
		/// <summary>
		/// NOT NULL VarChar(50) with CanBeNull=false: the column takes at most 50 characters, and a
		/// null left here is rejected by the database when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Naziv", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Naziv
		{
			get
			{
				return this._Naziv;
			}
			set
			{
				// String != compares contents, so assigning an equal string held in another
				// instance raises no events.
				if ((this._Naziv != value))
				{
					this.SendPropertyChanging();
					this._Naziv = value;
					this.SendPropertyChanged("Naziv");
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
					this.SendPropertyChanging();
					this._TrgovackiNaziv = value;
					this.SendPropertyChanged("TrgovackiNaziv");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusRobeId", DbType="Int NOT NULL")]
		public int StatusRobeId
		{
			get
			{
				return this._StatusRobeId;
			}
			set
			{
				if ((this._StatusRobeId != value))
				{
					this.SendPropertyChanging();
					this._StatusRobeId = value;
					this.SendPropertyChanged("StatusRobeId");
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
					this.SendPropertyChanging();
					this._Markacija = value;
					this.SendPropertyChanged("Markacija");
				}
			}
		}
		
		/// <summary>
		/// An optional integer; null is written as SQL NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Pakiranje", DbType="Int")]
		public System.Nullable<int> Pakiranje
		{
			get
			{
				return this._Pakiranje;
			}
			set
			{
				// The lifted Nullable comparison treats null and null as equal and raises nothing,
				// while null to 5 or 5 to null counts as a change and raises both events.
				if ((this._Pakiranje != value))
				{
					this.SendPropertyChanging();
					this._Pakiranje = value;
					this.SendPropertyChanged("Pakiranje");
				}
			}
		}
		
		/// <summary>
		/// Decimal(15,3) allows 15 digits with 3 after the point, so the largest magnitude is
		/// 999999999999.999. Tezina, Volumen, Brutto and BrojKomadaUPakiranju use the same scale.
		/// </summary>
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
					this.SendPropertyChanging();
					this._BrojKomada = value;
					this.SendPropertyChanged("BrojKomada");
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
					this.SendPropertyChanging();
					this._Tezina = value;
					this.SendPropertyChanged("Tezina");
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
					this.SendPropertyChanging();
					this._Volumen = value;
					this.SendPropertyChanged("Volumen");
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
					this.SendPropertyChanging();
					this._Brutto = value;
					this.SendPropertyChanged("Brutto");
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
					this.SendPropertyChanging();
					this._PrijevoznoSredstvo = value;
					this.SendPropertyChanged("PrijevoznoSredstvo");
				}
			}
		}
		
		/// <summary>
		/// VarChar(3), so the column holds at most 3 characters.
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
					this.SendPropertyChanging();
					this._PakiranjeJmj = value;
					this.SendPropertyChanged("PakiranjeJmj");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VlasnikRobe", DbType="VarChar(100)")]
		public string VlasnikRobe
		{
			get
			{
				return this._VlasnikRobe;
			}
			set
			{
				if ((this._VlasnikRobe != value))
				{
					this.SendPropertyChanging();
					this._VlasnikRobe = value;
					this.SendPropertyChanged("VlasnikRobe");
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
					this.SendPropertyChanging();
					this._BrojKomadaUPakiranju = value;
					this.SendPropertyChanged("BrojKomadaUPakiranju");
				}
			}
		}
		
		/// <summary>
		/// A nullable integer with no association mapped; null means no value is stored in the
		/// column.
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
					this.SendPropertyChanging();
					this._VrstaPakiranjaId = value;
					this.SendPropertyChanged("VrstaPakiranjaId");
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
					this.SendPropertyChanging();
					this._UobicajeniObliciRukovanja = value;
					this.SendPropertyChanged("UobicajeniObliciRukovanja");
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
					this.SendPropertyChanging();
					this._PodaciPoClanu = value;
					this.SendPropertyChanged("PodaciPoClanu");
				}
			}
		}
		
		/// <summary>
		/// LINQ to SQL's change tracker subscribes to PropertyChanging when a DataContext tracks
		/// this entity, so that it copies original values only for objects that actually change.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a derived class can extend it; it raises the shared empty-name args and does
		/// nothing when there are no subscribers.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike SendPropertyChanging, this allocates new args on each call so that the changed
		/// property's name reaches the listeners.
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
	/// No column here is marked IsPrimaryKey, so LINQ to SQL treats this type as read-only: rows
	/// can be queried but not inserted, updated or deleted through a DataContext.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vw_DispozicijaRoba")]
	public class vw_DispozicijaRoba
	{
		
		private int _RobaId;
		
		private int _DispozicijaId;
		
		private int _RedniBroj;
		
		private string _RedniBroj01;
		
		private string _Naziv;
		
		private string _TrgovackiNaziv;

		private int _StatusRobeId;
		
		private string _Markacija;
		
		private System.Nullable<int> _Pakiranje;
		
		private System.Nullable<decimal> _BrojKomada;
		
		private System.Nullable<decimal> _Tezina;
		
		private System.Nullable<decimal> _Volumen;
		
		private System.Nullable<decimal> _Brutto;
		
		private string _PrijevoznoSredstvo;
		
		private string _PakiranjeJmj;
		
		private string _StatusRobe;
		
		private string _Pakiranje01;
		
		private string _VlasnikRobe;
		
		private System.Nullable<decimal> _BrojKomadaUPakiranju;
		
		private System.Nullable<int> _VrstaPakiranjaId;
		
		private string _VrstaPakiranjaNaziv;
		
		private string _UobicajeniObliciRukovanja;
		
		private string _PodaciPoClanu;

		/// <summary>
		/// Fields start at their defaults until LINQ to SQL fills them from a view row.
		/// </summary>
		public vw_DispozicijaRoba()
		{
		}
		
		/// <summary>
		/// A plain NOT NULL int here, not an identity key, so the value is taken from the view as
		/// it is.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RobaId", DbType="Int NOT NULL")]
		public int RobaId
		{
			get
			{
				return this._RobaId;
			}
			set
			{
				// Setters only store the value and raise nothing, so edits made to a view row stay
				// in memory and LINQ to SQL never writes them back.
				if ((this._RobaId != value))
				{
					this._RobaId = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RedniBroj", DbType="Int NOT NULL")]
		public int RedniBroj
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
		
		/// <summary>
		/// Mapped as an ordinary VarChar(11), without the IsDbGenerated and AutoSync settings of
		/// the table class, since nothing is written back through this type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RedniBroj01", DbType="VarChar(11)")]
		public string RedniBroj01
		{
			get
			{
				return this._RedniBroj01;
			}
			set
			{
				if ((this._RedniBroj01 != value))
				{
					this._RedniBroj01 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Naziv", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Naziv
		{
			get
			{
				return this._Naziv;
			}
			set
			{
				if ((this._Naziv != value))
				{
					this._Naziv = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusRobeId", DbType="Int NOT NULL")]
		public int StatusRobeId
		{
			get
			{
				return this._StatusRobeId;
			}
			set
			{
				if ((this._StatusRobeId != value))
				{
					this._StatusRobeId = value;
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
				if ((this._BrojKomada != value))
				{
					this._BrojKomada = value;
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
		
		/// <summary>
		/// Present only in the view: a NOT NULL VarChar(50), and CanBeNull=false tells LINQ to SQL
		/// that no null is expected here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusRobe", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// Present only in the view: a NOT NULL string of at most one character.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Pakiranje01", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
		public string Pakiranje01
		{
			get
			{
				return this._Pakiranje01;
			}
			set
			{
				if ((this._Pakiranje01 != value))
				{
					this._Pakiranje01 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VlasnikRobe", DbType="VarChar(100)")]
		public string VlasnikRobe
		{
			get
			{
				return this._VlasnikRobe;
			}
			set
			{
				if ((this._VlasnikRobe != value))
				{
					this._VlasnikRobe = value;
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
		
		/// <summary>
		/// Present only in the view next to VrstaPakiranjaId; it is a nullable VarChar(50).
		/// </summary>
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
		/// <summary>
		/// The last column shared with the table class, with the same VarChar(100) mapping as
		/// DispozicijaRoba.PodaciPoClanu.
		/// </summary>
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
	}
}
