/*
 * Carries one row read from dbo.vw_DispozicijaKNT. The row is a flat record of a KNT_Id and
 * DispozicijaId with state and type codes, a number, a seal, tare, gross and net weights, volume,
 * a packaging count and unit, temperature, transport, a total, piece counts, a packaging type, an
 * MRN and a trade name of goods. The class declares no primary key and raises no change events.
 * LINQ to SQL can query it, but a DataContext cannot insert, update or delete through it, and a
 * bound UI is not told when code sets a property. Setters only store a value when it differs from
 * the current one.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Data01
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vw_DispozicijaKNT")]
	public class vw_DispozicijaKNT
	{
		
		/// <summary>
		/// Fields start at the CLR defaults (0 for int, null for strings and Nullable types) until
		/// a query fills them from the view's columns.
		/// </summary>
		private int _KNT_Id;
		
		private int _DispozicijaId;
		
		private string _Stanje;
		
		private string _Tip;
		
		private string _Broj;
		
		private string _Plomba;
		
		private System.Nullable<decimal> _Tara;
		
		private System.Nullable<decimal> _Brutto;
		
		private System.Nullable<decimal> _Netto;
		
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

		private string _VrstaPakiranjaNaziv;

		public vw_DispozicijaKNT()
		{
		}
		
		/// <summary>
		/// Neither KNT_Id nor DispozicijaId is marked as a key, so several rows may share the same
		/// pair and LINQ to SQL materializes each as a separate object without identity caching.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KNT_Id", DbType="Int NOT NULL")]
		public int KNT_Id
		{
			get
			{
				return this._KNT_Id;
			}
			set
			{
				// The comparison only skips a redundant write; with no notification to raise,
				// setting an equal value and setting a new one differ in nothing a caller can
				// observe.
				if ((this._KNT_Id != value))
				{
					this._KNT_Id = value;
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
		/// VarChar(3) NOT NULL is a code of up to three non-Unicode characters that the mapping
		/// declares never null; characters outside the database code page do not survive the round
		/// trip.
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
		
		/// <summary>
		/// Tara, Brutto and Netto share Decimal(15,3), up to 999999999999.999, and each is read
		/// separately, so this class does not check any relation among the three weights.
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
		
		/// <summary>
		/// Pakiranje is a whole-number count while BrojKomada and BrojKomadaUPakiranju are
		/// Decimal(15,3), so piece counts can carry fractions such as 2.500 but the packaging count
		/// cannot.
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
				if ((this._Pakiranje != value))
				{
					this._Pakiranje = value;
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
		
		/// <summary>
		/// Zbroj is mapped as text, VarChar(50), not as a number, so any arithmetic on it needs
		/// parsing by the caller first.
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
		/// MRN and TrgovackiNazivRobe are optional text; null means the view produced no value for
		/// that column in this row.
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
		
		/// <summary>
		/// Here the packaging type name is nullable, unlike the same column in
		/// vw_DispozicijaRobaKNT, which is mapped NOT NULL.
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
	}
}
