/*
 * Maps the table dbo.DispozicijaKNT for LINQ to SQL as a change-tracked entity with a
 * database-assigned key, KNT_Id, and a required DispozicijaId. A DataContext fills the private
 * fields through each column's Storage name. After that, each public setter compares the new value
 * with the current one and, only when they differ, raises PropertyChanging, stores the value and
 * raises PropertyChanged. That order lets the change tracker keep original values, so
 * SubmitChanges writes only the edited columns. Weights, volume and counts are nullable decimals
 * stored as given; no member derives one from another.
 */
namespace Data01
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	/// <summary>
	/// Storage on each column makes LINQ to SQL write loaded values straight into the fields, so
	/// loading a row raises no change events.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DispozicijaKNT")]
	public class DispozicijaKNT : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single args object with an empty property name is reused for every PropertyChanging
		/// raise on every instance, so listeners are not told which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _KNT_Id;
		
		private int _DispozicijaId;
		
		private string _Stanje;
		
		private string _Tip;
		
		private string _Broj;
		
		private string _Plomba;
		
		private System.Nullable<decimal> _Tara;
		
		private System.Nullable<decimal> _Brutto;
		
		private System.Nullable<decimal> _Volumen;
		
		private System.Nullable<int> _Pakiranje;
		
		private string _PakiranjeJmj;
		
		private string _Temperatura;
		
		private string _PrijevoznoSredstvo;
		
		private string _Zbroj;
		
		private System.Nullable<decimal> _BrojKomada;
		
		private System.Nullable<decimal> _BrojKomadaUPakiranju;
		
		private System.Nullable<int> _VrstaPakiranjaId;
		
		private string _MRN;
		
		private string _TrgovackiNazivRobe;
		
		private System.Nullable<decimal> _Netto;

		/// <summary>
		/// Fields start at their defaults, so Stanje, Tip and Broj are null and must be set before
		/// an insert, because their columns are NOT NULL.
		/// </summary>
		public DispozicijaKNT()
		{
		}
		
		/// <summary>
		/// An identity key: LINQ to SQL leaves it out of the INSERT, and AutoSync.OnInsert copies
		/// the generated value back, so it reads 0 on a new object until the insert is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KNT_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int KNT_Id
		{
			get
			{
				return this._KNT_Id;
			}
			set
			{
				// When the values are equal nothing happens; otherwise PropertyChanging must come
				// before the assignment so the tracker can still read the old value.
				if ((this._KNT_Id != value))
				{
					this.SendPropertyChanging();
					this._KNT_Id = value;
					this.SendPropertyChanged("KNT_Id");
				}
			}
		}
		
		/// <summary>
		/// A NOT NULL integer with no association mapped, so queries that relate these rows to
		/// others must join on this number explicitly.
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
		
		/// <summary>
		/// NOT NULL VarChar(3): at most 3 characters, and a null is rejected by the database on
		/// submit. Tip follows the same rules.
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
					this.SendPropertyChanging();
					this._Stanje = value;
					this.SendPropertyChanged("Stanje");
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
					this.SendPropertyChanging();
					this._Tip = value;
					this.SendPropertyChanged("Tip");
				}
			}
		}
		
		/// <summary>
		/// NOT NULL VarChar(50), so it is required on insert and holds at most 50 characters.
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
					this.SendPropertyChanging();
					this._Broj = value;
					this.SendPropertyChanged("Broj");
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
					this.SendPropertyChanging();
					this._Plomba = value;
					this.SendPropertyChanged("Plomba");
				}
			}
		}
		
		/// <summary>
		/// Decimal(15,3): up to 12 digits before the point and 3 after it, so the largest magnitude
		/// is 999999999999.999. Brutto, Volumen, BrojKomada, BrojKomadaUPakiranju and Netto use the
		/// same scale.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tara", DbType="Decimal(15,3)")]
		public System.Nullable<decimal> Tara
		{
			get
			{
				return this._Tara;
			}
			set
			{
				// The lifted Nullable comparison counts null to 1.5 or 1.5 to null as a change and
				// raises both events; null to null raises nothing.
				if ((this._Tara != value))
				{
					this.SendPropertyChanging();
					this._Tara = value;
					this.SendPropertyChanged("Tara");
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
					this.SendPropertyChanging();
					this._Pakiranje = value;
					this.SendPropertyChanged("Pakiranje");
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
					this.SendPropertyChanging();
					this._PakiranjeJmj = value;
					this.SendPropertyChanged("PakiranjeJmj");
				}
			}
		}
		
		/// <summary>
		/// Stored as text of at most 10 characters, not as a number, so no numeric range or unit is
		/// enforced here.
		/// </summary>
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
					this.SendPropertyChanging();
					this._Temperatura = value;
					this.SendPropertyChanged("Temperatura");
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
		/// A VarChar(50) text column, not a numeric total; nothing in this class fills it from
		/// other members.
		/// </summary>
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
					this.SendPropertyChanging();
					this._Zbroj = value;
					this.SendPropertyChanged("Zbroj");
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
					this.SendPropertyChanging();
					this._BrojKomada = value;
					this.SendPropertyChanged("BrojKomada");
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
		
		/// <summary>
		/// An optional VarChar(50); null is written as SQL NULL.
		/// </summary>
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
					this.SendPropertyChanging();
					this._MRN = value;
					this.SendPropertyChanged("MRN");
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
					this.SendPropertyChanging();
					this._TrgovackiNazivRobe = value;
					this.SendPropertyChanged("TrgovackiNazivRobe");
				}
			}
		}
		
		/// <summary>
		/// Stored on its own: the class neither computes Netto nor checks it against Brutto or
		/// Tara.
		/// </summary>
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
					this.SendPropertyChanging();
					this._Netto = value;
					this.SendPropertyChanged("Netto");
				}
			}
		}
		
		/// <summary>
		/// LINQ to SQL's change tracker subscribes to PropertyChanging when a DataContext tracks
		/// this entity, and it uses the event to copy original values before an edit.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a derived class can extend it; it raises the shared empty-name args and skips
		/// raising when nobody has subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates new args on each call so listeners receive the name of the property that
		/// changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
