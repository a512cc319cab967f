/*
 * Carries one row read from dbo.vw_DispozicijaRobaKNT. The row is a goods item (RobaId, name,
 * trade name) within a DispozicijaId, with an optional KNT_Id, a packaging count and type, net
 * weight, a unit, piece counts, volume and an IsChecked flag. Its packaging, net, piece and volume
 * columns line up with those written through DispozicijaRobaKNT. This class has no key and no
 * change events, so a DataContext can only read rows through it. Setters store a value only when
 * it differs from the current one.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Data01
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vw_DispozicijaRobaKNT")]
	public class vw_DispozicijaRobaKNT
	{
		
		private int _RobaId;
		
		private int _DispozicijaId;
		
		private string _Naziv;
		
		private string _TrgovackiNaziv;
		
		/// <summary>
		/// KNT_Id is nullable here although it is a NOT NULL key column in DispozicijaRobaKNT, so a
		/// row can come back with no KNT link. Callers must test HasValue before reading .Value,
		/// which would otherwise throw InvalidOperationException.
		/// </summary>
		private System.Nullable<int> _KNT_Id;
		
		private System.Nullable<int> _Pakiranje;
		
		private System.Nullable<decimal> _Netto;
		
		private string _VrstaPakiranjaNaziv;
		
		/// <summary>
		/// A Nullable bool with three states: true, false or null. Code that treats it as a plain
		/// flag must pick a reading, such as IsChecked == true, which maps null to false.
		/// </summary>
		private System.Nullable<bool> _IsChecked;
		
		private string _PakiranjeJmj;
		
		private System.Nullable<decimal> _BrojKomadaUPakiranju;
		
		private System.Nullable<decimal> _BrojKomada;

		private System.Nullable<decimal> _Volumen;

		public vw_DispozicijaRobaKNT()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RobaId", DbType="Int NOT NULL")]
		public int RobaId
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
		/// Naziv is declared NOT NULL at VarChar(50), while TrgovackiNaziv is optional and can hold
		/// up to 100 characters.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KNT_Id", DbType="Int")]
		public System.Nullable<int> KNT_Id
		{
			get
			{
				return this._KNT_Id;
			}
			set
			{
				if ((this._KNT_Id != value))
				{
					this._KNT_Id = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VrstaPakiranjaNaziv", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsChecked", DbType="Bit")]
		public System.Nullable<bool> IsChecked
		{
			get
			{
				return this._IsChecked;
			}
			set
			{
				if ((this._IsChecked != value))
				{
					this._IsChecked = value;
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
		/// Decimal(15,3), so a value such as 12.5 pieces per package is representable; this class
		/// enforces no relation among BrojKomadaUPakiranju, BrojKomada and Pakiranje.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Volumen", DbType="Decimal(15,3)")]
		public System.Nullable<decimal> Volumen
		{
			get
			{
				return this._Volumen;
			}
			set
			{
				// The lifted != on Nullable<decimal> makes null over null a no-op and null over 0
				// a write, since null and 0 are not equal.
				if ((this._Volumen != value))
				{
					this._Volumen = value;
				}
			}
		}
	}
}
