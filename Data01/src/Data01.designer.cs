#pragma warning disable 1591

namespace Data01
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vw_PrintUkupno01")]
	public partial class vw_PrintUkupno01
	{
		
		private string _Mjesto01;
		
		private int _PredmetId;
		
		private string _BrojPredmeta;
		
		private System.Nullable<System.DateTime> _Datum;
		
		private string _PrijevoznoSredstvo;
		
		private string _Brod;
		
		public vw_PrintUkupno01()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mjesto01", DbType="VarChar(4) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BrojPredmeta", DbType="VarChar(7) NOT NULL", CanBeNull=false)]
		public string BrojPredmeta
		{
			get
			{
				return this._BrojPredmeta;
			}
			set
			{
				if ((this._BrojPredmeta != value))
				{
					this._BrojPredmeta = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Datum", DbType="DateTime")]
		public System.Nullable<System.DateTime> Datum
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Brod", DbType="VarChar(50)")]
		public string Brod
		{
			get
			{
				return this._Brod;
			}
			set
			{
				if ((this._Brod != value))
				{
					this._Brod = value;
				}
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VrstaPakiranja")]
	public partial class VrstaPakiranja : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _VrstaPakiranjaId;
		
		private string _Oznaka;
		
		private string _Naziv;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnVrstaPakiranjaIdChanging(int value);
		partial void OnVrstaPakiranjaIdChanged();
		partial void OnOznakaChanging(string value);
		partial void OnOznakaChanged();
		partial void OnNazivChanging(string value);
		partial void OnNazivChanged();
		#endregion
		
		public VrstaPakiranja()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VrstaPakiranjaId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int VrstaPakiranjaId
		{
			get
			{
				return this._VrstaPakiranjaId;
			}
			set
			{
				if ((this._VrstaPakiranjaId != value))
				{
					this.OnVrstaPakiranjaIdChanging(value);
					this.SendPropertyChanging();
					this._VrstaPakiranjaId = value;
					this.SendPropertyChanged("VrstaPakiranjaId");
					this.OnVrstaPakiranjaIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oznaka", DbType="VarChar(2) NOT NULL", CanBeNull=false)]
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
					this.OnOznakaChanging(value);
					this.SendPropertyChanging();
					this._Oznaka = value;
					this.SendPropertyChanged("Oznaka");
					this.OnOznakaChanged();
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
					this.OnNazivChanging(value);
					this.SendPropertyChanging();
					this._Naziv = value;
					this.SendPropertyChanged("Naziv");
					this.OnNazivChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DispozicijaPrilog")]
	public partial class DispozicijaPrilog : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _DispozicijaPrilogId;
		
		private int _DispozicijaId;
		
		private int _PrilogId;
		
		private string _Opis;
		
		private System.DateTime _Datum;
		
		private System.Nullable<decimal> _Iznos;
		
		private string _Valuta;
		
		private bool _Isprava;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnDispozicijaPrilogIdChanging(int value);
		partial void OnDispozicijaPrilogIdChanged();
		partial void OnDispozicijaIdChanging(int value);
		partial void OnDispozicijaIdChanged();
		partial void OnPrilogIdChanging(int value);
		partial void OnPrilogIdChanged();
		partial void OnOpisChanging(string value);
		partial void OnOpisChanged();
		partial void OnDatumChanging(System.DateTime value);
		partial void OnDatumChanged();
		partial void OnIznosChanging(System.Nullable<decimal> value);
		partial void OnIznosChanged();
		partial void OnValutaChanging(string value);
		partial void OnValutaChanged();
		partial void OnIspravaChanging(bool value);
		partial void OnIspravaChanged();
		#endregion
		
		public DispozicijaPrilog()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DispozicijaPrilogId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int DispozicijaPrilogId
		{
			get
			{
				return this._DispozicijaPrilogId;
			}
			set
			{
				if ((this._DispozicijaPrilogId != value))
				{
					this.OnDispozicijaPrilogIdChanging(value);
					this.SendPropertyChanging();
					this._DispozicijaPrilogId = value;
					this.SendPropertyChanged("DispozicijaPrilogId");
					this.OnDispozicijaPrilogIdChanged();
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
					this.OnDispozicijaIdChanging(value);
					this.SendPropertyChanging();
					this._DispozicijaId = value;
					this.SendPropertyChanged("DispozicijaId");
					this.OnDispozicijaIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrilogId", DbType="Int NOT NULL")]
		public int PrilogId
		{
			get
			{
				return this._PrilogId;
			}
			set
			{
				if ((this._PrilogId != value))
				{
					this.OnPrilogIdChanging(value);
					this.SendPropertyChanging();
					this._PrilogId = value;
					this.SendPropertyChanged("PrilogId");
					this.OnPrilogIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Opis", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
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
					this.OnOpisChanging(value);
					this.SendPropertyChanging();
					this._Opis = value;
					this.SendPropertyChanged("Opis");
					this.OnOpisChanged();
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
					this.OnDatumChanging(value);
					this.SendPropertyChanging();
					this._Datum = value;
					this.SendPropertyChanged("Datum");
					this.OnDatumChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Iznos", DbType="Decimal(15,3)")]
		public System.Nullable<decimal> Iznos
		{
			get
			{
				return this._Iznos;
			}
			set
			{
				if ((this._Iznos != value))
				{
					this.OnIznosChanging(value);
					this.SendPropertyChanging();
					this._Iznos = value;
					this.SendPropertyChanged("Iznos");
					this.OnIznosChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Valuta", DbType="VarChar(3)")]
		public string Valuta
		{
			get
			{
				return this._Valuta;
			}
			set
			{
				if ((this._Valuta != value))
				{
					this.OnValutaChanging(value);
					this.SendPropertyChanging();
					this._Valuta = value;
					this.SendPropertyChanged("Valuta");
					this.OnValutaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Isprava", DbType="Bit NOT NULL")]
		public bool Isprava
		{
			get
			{
				return this._Isprava;
			}
			set
			{
				if ((this._Isprava != value))
				{
					this.OnIspravaChanging(value);
					this.SendPropertyChanging();
					this._Isprava = value;
					this.SendPropertyChanged("Isprava");
					this.OnIspravaChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vw_DispozicijaPrilog")]
	public partial class vw_DispozicijaPrilog
	{
		
		private int _DispozicijaPrilogId;
		
		private int _DispozicijaId;
		
		private int _PrilogId;
		
		private string _Opis;
		
		private System.DateTime _Datum;
		
		private System.Nullable<decimal> _Iznos;
		
		private string _Valuta;
		
		private bool _Isprava;
		
		private string _Oznaka;
		
		private string _Naziv;
		
		public vw_DispozicijaPrilog()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DispozicijaPrilogId", DbType="Int NOT NULL")]
		public int DispozicijaPrilogId
		{
			get
			{
				return this._DispozicijaPrilogId;
			}
			set
			{
				if ((this._DispozicijaPrilogId != value))
				{
					this._DispozicijaPrilogId = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrilogId", DbType="Int NOT NULL")]
		public int PrilogId
		{
			get
			{
				return this._PrilogId;
			}
			set
			{
				if ((this._PrilogId != value))
				{
					this._PrilogId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Opis", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Iznos", DbType="Decimal(15,3)")]
		public System.Nullable<decimal> Iznos
		{
			get
			{
				return this._Iznos;
			}
			set
			{
				if ((this._Iznos != value))
				{
					this._Iznos = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Valuta", DbType="VarChar(3)")]
		public string Valuta
		{
			get
			{
				return this._Valuta;
			}
			set
			{
				if ((this._Valuta != value))
				{
					this._Valuta = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Isprava", DbType="Bit NOT NULL")]
		public bool Isprava
		{
			get
			{
				return this._Isprava;
			}
			set
			{
				if ((this._Isprava != value))
				{
					this._Isprava = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oznaka", DbType="VarChar(3) NOT NULL", CanBeNull=false)]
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
					this._Oznaka = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Naziv", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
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
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vw_Partner")]
	public partial class vw_Partner
	{
		
		private int _PartnerId;
		
		private string _Oznaka;
		
		private string _Naziv;
		
		private string _VrstaPartnera;
		
		private System.Nullable<decimal> _OIB;
		
		private System.Nullable<int> _GrupaPartneraId;
		
		private System.Nullable<int> _MjestoId;
		
		private string _Adresa;
		
		private string _EORI;
		
		private string _IBAN;
		
		private string _SWIFT;
		
		private string _KontaktOsoba;
		
		private string _Phone;
		
		private string _Grupa;
		
		private string _Country;
		
		private string _Mjesto;
		
		private string _MaticniBroj;
		
		public vw_Partner()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartnerId", DbType="Int NOT NULL")]
		public int PartnerId
		{
			get
			{
				return this._PartnerId;
			}
			set
			{
				if ((this._PartnerId != value))
				{
					this._PartnerId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oznaka", DbType="VarChar(11) NOT NULL", CanBeNull=false)]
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
					this._Oznaka = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Naziv", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VrstaPartnera", DbType="Char(2) NOT NULL", CanBeNull=false)]
		public string VrstaPartnera
		{
			get
			{
				return this._VrstaPartnera;
			}
			set
			{
				if ((this._VrstaPartnera != value))
				{
					this._VrstaPartnera = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OIB", DbType="Decimal(11,0)")]
		public System.Nullable<decimal> OIB
		{
			get
			{
				return this._OIB;
			}
			set
			{
				if ((this._OIB != value))
				{
					this._OIB = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GrupaPartneraId", DbType="Int")]
		public System.Nullable<int> GrupaPartneraId
		{
			get
			{
				return this._GrupaPartneraId;
			}
			set
			{
				if ((this._GrupaPartneraId != value))
				{
					this._GrupaPartneraId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MjestoId", DbType="Int")]
		public System.Nullable<int> MjestoId
		{
			get
			{
				return this._MjestoId;
			}
			set
			{
				if ((this._MjestoId != value))
				{
					this._MjestoId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Adresa", DbType="VarChar(50)")]
		public string Adresa
		{
			get
			{
				return this._Adresa;
			}
			set
			{
				if ((this._Adresa != value))
				{
					this._Adresa = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EORI", DbType="VarChar(15)")]
		public string EORI
		{
			get
			{
				return this._EORI;
			}
			set
			{
				if ((this._EORI != value))
				{
					this._EORI = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IBAN", DbType="VarChar(21)")]
		public string IBAN
		{
			get
			{
				return this._IBAN;
			}
			set
			{
				if ((this._IBAN != value))
				{
					this._IBAN = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SWIFT", DbType="VarChar(21)")]
		public string SWIFT
		{
			get
			{
				return this._SWIFT;
			}
			set
			{
				if ((this._SWIFT != value))
				{
					this._SWIFT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KontaktOsoba", DbType="VarChar(50)")]
		public string KontaktOsoba
		{
			get
			{
				return this._KontaktOsoba;
			}
			set
			{
				if ((this._KontaktOsoba != value))
				{
					this._KontaktOsoba = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Phone", DbType="VarChar(50)")]
		public string Phone
		{
			get
			{
				return this._Phone;
			}
			set
			{
				if ((this._Phone != value))
				{
					this._Phone = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Grupa", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Grupa
		{
			get
			{
				return this._Grupa;
			}
			set
			{
				if ((this._Grupa != value))
				{
					this._Grupa = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Country", DbType="VarChar(100)")]
		public string Country
		{
			get
			{
				return this._Country;
			}
			set
			{
				if ((this._Country != value))
				{
					this._Country = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mjesto", DbType="VarChar(100)")]
		public string Mjesto
		{
			get
			{
				return this._Mjesto;
			}
			set
			{
				if ((this._Mjesto != value))
				{
					this._Mjesto = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MaticniBroj", DbType="VarChar(7)")]
		public string MaticniBroj
		{
			get
			{
				return this._MaticniBroj;
			}
			set
			{
				if ((this._MaticniBroj != value))
				{
					this._MaticniBroj = value;
				}
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vw_PrintUkupno")]
	public partial class vw_PrintUkupnoJmj
	{
		
		private string _PakiranjeJmj;
		
		private string _VrstaDokumenta;
		
		private System.Nullable<decimal> _BrojKomada;
		
		public vw_PrintUkupnoJmj()
		{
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
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vw_PrintUkupno")]
	public partial class vw_PrintUkupno
	{
		
		private System.Nullable<int> _VrstaPakiranjaId;
		
		private string _VrstaPakiranja;
		
		private string _VrstaDokumenta;
		
		private System.Nullable<int> _Pakiranje;
		
		private System.Nullable<decimal> _Brutto;
		
		private System.Nullable<decimal> _Tezina;
		
		private System.Nullable<decimal> _Volumen;
		
		public vw_PrintUkupno()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VrstaPakiranja", DbType="VarChar(50)")]
		public string VrstaPakiranja
		{
			get
			{
				return this._VrstaPakiranja;
			}
			set
			{
				if ((this._VrstaPakiranja != value))
				{
					this._VrstaPakiranja = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Brutto", DbType="Decimal(38,3)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tezina", DbType="Decimal(38,3)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Volumen", DbType="Decimal(38,3)")]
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
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vw_Carina")]
	public partial class vw_Carina
	{
		
		private int _DispozicijaId;
		
		private string _CarinskaPrijava;
		
		private string _MRN;
		
		private string _OznakaCarinskogPostupka;
		
		private string _OznakaPrethodnogCarinskogPostupka;
		
		private string _PotvrdaCarine;
		
		private string _Kontrolnik;
		
		private System.Nullable<System.DateTime> _KontrolnikDatum;
		
		public vw_Carina()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DispozicijaId", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CarinskaPrijava", DbType="VarChar(50)")]
		public string CarinskaPrijava
		{
			get
			{
				return this._CarinskaPrijava;
			}
			set
			{
				if ((this._CarinskaPrijava != value))
				{
					this._CarinskaPrijava = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PotvrdaCarine", DbType="VarChar(50)")]
		public string PotvrdaCarine
		{
			get
			{
				return this._PotvrdaCarine;
			}
			set
			{
				if ((this._PotvrdaCarine != value))
				{
					this._PotvrdaCarine = value;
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
	}
}
#pragma warning restore 1591
