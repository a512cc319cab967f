#pragma warning disable 1591

namespace Data01
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Mjesto")]
	public partial class Mjesto : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _MjestoId;
		
		private string _Oznaka;
		
		private string _Naziv;
		
		private int _DrzavaId;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnMjestoIdChanging(int value);
		partial void OnMjestoIdChanged();
		partial void OnOznakaChanging(string value);
		partial void OnOznakaChanged();
		partial void OnNazivChanging(string value);
		partial void OnNazivChanged();
		partial void OnDrzavaIdChanging(int value);
		partial void OnDrzavaIdChanged();
		#endregion
		
		public Mjesto()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MjestoId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int MjestoId
		{
			get
			{
				return this._MjestoId;
			}
			set
			{
				if ((this._MjestoId != value))
				{
					this.OnMjestoIdChanging(value);
					this.SendPropertyChanging();
					this._MjestoId = value;
					this.SendPropertyChanged("MjestoId");
					this.OnMjestoIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oznaka", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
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
					this.OnNazivChanging(value);
					this.SendPropertyChanging();
					this._Naziv = value;
					this.SendPropertyChanged("Naziv");
					this.OnNazivChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrzavaId", DbType="Int NOT NULL")]
		public int DrzavaId
		{
			get
			{
				return this._DrzavaId;
			}
			set
			{
				if ((this._DrzavaId != value))
				{
					this.OnDrzavaIdChanging(value);
					this.SendPropertyChanging();
					this._DrzavaId = value;
					this.SendPropertyChanged("DrzavaId");
					this.OnDrzavaIdChanged();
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vw_Mjesto")]
	public partial class vw_Mjesto
	{
		
		private int _MjestoId;
		
		private string _Oznaka;
		
		private string _Naziv;
		
		private int _DrzavaId;
		
		private string _Naziv01;
		
		public vw_Mjesto()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MjestoId", DbType="Int NOT NULL")]
		public int MjestoId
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oznaka", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DrzavaId", DbType="Int NOT NULL")]
		public int DrzavaId
		{
			get
			{
				return this._DrzavaId;
			}
			set
			{
				if ((this._DrzavaId != value))
				{
					this._DrzavaId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Naziv01", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string Naziv01
		{
			get
			{
				return this._Naziv01;
			}
			set
			{
				if ((this._Naziv01 != value))
				{
					this._Naziv01 = value;
				}
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Partner")]
	public partial class Partner : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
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
		
		private string _MaticniBroj;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnPartnerIdChanging(int value);
		partial void OnPartnerIdChanged();
		partial void OnOznakaChanging(string value);
		partial void OnOznakaChanged();
		partial void OnNazivChanging(string value);
		partial void OnNazivChanged();
		partial void OnVrstaPartneraChanging(string value);
		partial void OnVrstaPartneraChanged();
		partial void OnOIBChanging(System.Nullable<decimal> value);
		partial void OnOIBChanged();
		partial void OnGrupaPartneraIdChanging(System.Nullable<int> value);
		partial void OnGrupaPartneraIdChanged();
		partial void OnMjestoIdChanging(System.Nullable<int> value);
		partial void OnMjestoIdChanged();
		partial void OnAdresaChanging(string value);
		partial void OnAdresaChanged();
		partial void OnEORIChanging(string value);
		partial void OnEORIChanged();
		partial void OnIBANChanging(string value);
		partial void OnIBANChanged();
		partial void OnSWIFTChanging(string value);
		partial void OnSWIFTChanged();
		partial void OnKontaktOsobaChanging(string value);
		partial void OnKontaktOsobaChanged();
		partial void OnPhoneChanging(string value);
		partial void OnPhoneChanged();
		partial void OnMaticniBrojChanging(string value);
		partial void OnMaticniBrojChanged();
		#endregion
		
		public Partner()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartnerId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.OnPartnerIdChanging(value);
					this.SendPropertyChanging();
					this._PartnerId = value;
					this.SendPropertyChanged("PartnerId");
					this.OnPartnerIdChanged();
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
					this.OnOznakaChanging(value);
					this.SendPropertyChanging();
					this._Oznaka = value;
					this.SendPropertyChanged("Oznaka");
					this.OnOznakaChanged();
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
					this.OnNazivChanging(value);
					this.SendPropertyChanging();
					this._Naziv = value;
					this.SendPropertyChanged("Naziv");
					this.OnNazivChanged();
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
					this.OnVrstaPartneraChanging(value);
					this.SendPropertyChanging();
					this._VrstaPartnera = value;
					this.SendPropertyChanged("VrstaPartnera");
					this.OnVrstaPartneraChanged();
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
					this.OnOIBChanging(value);
					this.SendPropertyChanging();
					this._OIB = value;
					this.SendPropertyChanged("OIB");
					this.OnOIBChanged();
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
					this.OnGrupaPartneraIdChanging(value);
					this.SendPropertyChanging();
					this._GrupaPartneraId = value;
					this.SendPropertyChanged("GrupaPartneraId");
					this.OnGrupaPartneraIdChanged();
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
					this.OnMjestoIdChanging(value);
					this.SendPropertyChanging();
					this._MjestoId = value;
					this.SendPropertyChanged("MjestoId");
					this.OnMjestoIdChanged();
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
					this.OnAdresaChanging(value);
					this.SendPropertyChanging();
					this._Adresa = value;
					this.SendPropertyChanged("Adresa");
					this.OnAdresaChanged();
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
					this.OnEORIChanging(value);
					this.SendPropertyChanging();
					this._EORI = value;
					this.SendPropertyChanged("EORI");
					this.OnEORIChanged();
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
					this.OnIBANChanging(value);
					this.SendPropertyChanging();
					this._IBAN = value;
					this.SendPropertyChanged("IBAN");
					this.OnIBANChanged();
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
					this.OnSWIFTChanging(value);
					this.SendPropertyChanging();
					this._SWIFT = value;
					this.SendPropertyChanged("SWIFT");
					this.OnSWIFTChanged();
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
					this.OnKontaktOsobaChanging(value);
					this.SendPropertyChanging();
					this._KontaktOsoba = value;
					this.SendPropertyChanged("KontaktOsoba");
					this.OnKontaktOsobaChanged();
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
					this.OnPhoneChanging(value);
					this.SendPropertyChanging();
					this._Phone = value;
					this.SendPropertyChanged("Phone");
					this.OnPhoneChanged();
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
					this.OnMaticniBrojChanging(value);
					this.SendPropertyChanging();
					this._MaticniBroj = value;
					this.SendPropertyChanged("MaticniBroj");
					this.OnMaticniBrojChanged();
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PoslovniSubjekt")]
	public partial class PoslovniSubjekt : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _PoslovniSubjektId;
		
		private string _Oznaka;
		
		private string _Naziv;
		
		private string _VrstaPartnera;
		
		private System.Nullable<decimal> _OIB;
		
		private System.Nullable<int> _MjestoId;
		
		private string _Adresa;
		
		private string _EORI;
		
		private string _IBAN;
		
		private string _SWIFT;
		
		private string _KontaktOsoba;
		
		private string _Phone;
		
		private string _BrojIspostave;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnPoslovniSubjektIdChanging(int value);
		partial void OnPoslovniSubjektIdChanged();
		partial void OnOznakaChanging(string value);
		partial void OnOznakaChanged();
		partial void OnNazivChanging(string value);
		partial void OnNazivChanged();
		partial void OnVrstaPartneraChanging(string value);
		partial void OnVrstaPartneraChanged();
		partial void OnOIBChanging(System.Nullable<decimal> value);
		partial void OnOIBChanged();
		partial void OnMjestoIdChanging(System.Nullable<int> value);
		partial void OnMjestoIdChanged();
		partial void OnAdresaChanging(string value);
		partial void OnAdresaChanged();
		partial void OnEORIChanging(string value);
		partial void OnEORIChanged();
		partial void OnIBANChanging(string value);
		partial void OnIBANChanged();
		partial void OnSWIFTChanging(string value);
		partial void OnSWIFTChanged();
		partial void OnKontaktOsobaChanging(string value);
		partial void OnKontaktOsobaChanged();
		partial void OnPhoneChanging(string value);
		partial void OnPhoneChanged();
		partial void OnBrojIspostaveChanging(string value);
		partial void OnBrojIspostaveChanged();
		#endregion
		
		public PoslovniSubjekt()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PoslovniSubjektId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PoslovniSubjektId
		{
			get
			{
				return this._PoslovniSubjektId;
			}
			set
			{
				if ((this._PoslovniSubjektId != value))
				{
					this.OnPoslovniSubjektIdChanging(value);
					this.SendPropertyChanging();
					this._PoslovniSubjektId = value;
					this.SendPropertyChanged("PoslovniSubjektId");
					this.OnPoslovniSubjektIdChanged();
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
					this.OnOznakaChanging(value);
					this.SendPropertyChanging();
					this._Oznaka = value;
					this.SendPropertyChanged("Oznaka");
					this.OnOznakaChanged();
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
					this.OnNazivChanging(value);
					this.SendPropertyChanging();
					this._Naziv = value;
					this.SendPropertyChanged("Naziv");
					this.OnNazivChanged();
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
					this.OnVrstaPartneraChanging(value);
					this.SendPropertyChanging();
					this._VrstaPartnera = value;
					this.SendPropertyChanged("VrstaPartnera");
					this.OnVrstaPartneraChanged();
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
					this.OnOIBChanging(value);
					this.SendPropertyChanging();
					this._OIB = value;
					this.SendPropertyChanged("OIB");
					this.OnOIBChanged();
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
					this.OnMjestoIdChanging(value);
					this.SendPropertyChanging();
					this._MjestoId = value;
					this.SendPropertyChanged("MjestoId");
					this.OnMjestoIdChanged();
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
					this.OnAdresaChanging(value);
					this.SendPropertyChanging();
					this._Adresa = value;
					this.SendPropertyChanged("Adresa");
					this.OnAdresaChanged();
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
					this.OnEORIChanging(value);
					this.SendPropertyChanging();
					this._EORI = value;
					this.SendPropertyChanged("EORI");
					this.OnEORIChanged();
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
					this.OnIBANChanging(value);
					this.SendPropertyChanging();
					this._IBAN = value;
					this.SendPropertyChanged("IBAN");
					this.OnIBANChanged();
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
					this.OnSWIFTChanging(value);
					this.SendPropertyChanging();
					this._SWIFT = value;
					this.SendPropertyChanged("SWIFT");
					this.OnSWIFTChanged();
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
					this.OnKontaktOsobaChanging(value);
					this.SendPropertyChanging();
					this._KontaktOsoba = value;
					this.SendPropertyChanged("KontaktOsoba");
					this.OnKontaktOsobaChanged();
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
					this.OnPhoneChanging(value);
					this.SendPropertyChanging();
					this._Phone = value;
					this.SendPropertyChanged("Phone");
					this.OnPhoneChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BrojIspostave", DbType="VarChar(10)")]
		public string BrojIspostave
		{
			get
			{
				return this._BrojIspostave;
			}
			set
			{
				if ((this._BrojIspostave != value))
				{
					this.OnBrojIspostaveChanging(value);
					this.SendPropertyChanging();
					this._BrojIspostave = value;
					this.SendPropertyChanged("BrojIspostave");
					this.OnBrojIspostaveChanged();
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Predmet")]
	public partial class Predmet : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _PredmetId;
		
		private string _Broj;
		
		private string _Opis;
		
		private int _Status;
		
		private System.Nullable<int> _PartnerId;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnPredmetIdChanging(int value);
		partial void OnPredmetIdChanged();
		partial void OnBrojChanging(string value);
		partial void OnBrojChanged();
		partial void OnOpisChanging(string value);
		partial void OnOpisChanged();
		partial void OnStatusChanging(int value);
		partial void OnStatusChanged();
		partial void OnPartnerIdChanging(System.Nullable<int> value);
		partial void OnPartnerIdChanged();
		#endregion
		
		public Predmet()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PredmetId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.OnPredmetIdChanging(value);
					this.SendPropertyChanging();
					this._PredmetId = value;
					this.SendPropertyChanged("PredmetId");
					this.OnPredmetIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Broj", DbType="VarChar(7) NOT NULL", CanBeNull=false)]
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
					this.OnBrojChanging(value);
					this.SendPropertyChanging();
					this._Broj = value;
					this.SendPropertyChanged("Broj");
					this.OnBrojChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Opis", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="Int NOT NULL")]
		public int Status
		{
			get
			{
				return this._Status;
			}
			set
			{
				if ((this._Status != value))
				{
					this.OnStatusChanging(value);
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
					this.OnStatusChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartnerId", DbType="Int")]
		public System.Nullable<int> PartnerId
		{
			get
			{
				return this._PartnerId;
			}
			set
			{
				if ((this._PartnerId != value))
				{
					this.OnPartnerIdChanging(value);
					this.SendPropertyChanging();
					this._PartnerId = value;
					this.SendPropertyChanged("PartnerId");
					this.OnPartnerIdChanged();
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vw_Predmet")]
	public partial class vw_Predmet
	{
		
		private int _PredmetId;
		
		private string _Broj;
		
		private string _Opis;
		
		private int _Status;
		
		private string _Status01;
		
		private System.Nullable<int> _PartnerId;
		
		private string _PartnerNaziv;
		
		public vw_Predmet()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Broj", DbType="VarChar(7) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Opis", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="Int NOT NULL")]
		public int Status
		{
			get
			{
				return this._Status;
			}
			set
			{
				if ((this._Status != value))
				{
					this._Status = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status01", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Status01
		{
			get
			{
				return this._Status01;
			}
			set
			{
				if ((this._Status01 != value))
				{
					this._Status01 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartnerId", DbType="Int")]
		public System.Nullable<int> PartnerId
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartnerNaziv", DbType="VarChar(100)")]
		public string PartnerNaziv
		{
			get
			{
				return this._PartnerNaziv;
			}
			set
			{
				if ((this._PartnerNaziv != value))
				{
					this._PartnerNaziv = value;
				}
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SmjerRobe")]
	public partial class SmjerRobe : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _SmjerRobeId;
		
		private string _Oznaka;
		
		private string _Naziv;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnSmjerRobeIdChanging(int value);
		partial void OnSmjerRobeIdChanged();
		partial void OnOznakaChanging(string value);
		partial void OnOznakaChanged();
		partial void OnNazivChanging(string value);
		partial void OnNazivChanged();
		#endregion
		
		public SmjerRobe()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SmjerRobeId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int SmjerRobeId
		{
			get
			{
				return this._SmjerRobeId;
			}
			set
			{
				if ((this._SmjerRobeId != value))
				{
					this.OnSmjerRobeIdChanging(value);
					this.SendPropertyChanging();
					this._SmjerRobeId = value;
					this.SendPropertyChanged("SmjerRobeId");
					this.OnSmjerRobeIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oznaka", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.StatusDokumenta")]
	public partial class StatusDokumenta : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _StatusDokumentaId;
		
		private string _Oznaka;
		
		private string _Opis;
		
		private bool _Otvorena;
		
		private bool _Zatvorena;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnStatusDokumentaIdChanging(int value);
		partial void OnStatusDokumentaIdChanged();
		partial void OnOznakaChanging(string value);
		partial void OnOznakaChanged();
		partial void OnOpisChanging(string value);
		partial void OnOpisChanged();
		partial void OnOtvorenaChanging(bool value);
		partial void OnOtvorenaChanged();
		partial void OnZatvorenaChanging(bool value);
		partial void OnZatvorenaChanged();
		#endregion
		
		public StatusDokumenta()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusDokumentaId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int StatusDokumentaId
		{
			get
			{
				return this._StatusDokumentaId;
			}
			set
			{
				if ((this._StatusDokumentaId != value))
				{
					this.OnStatusDokumentaIdChanging(value);
					this.SendPropertyChanging();
					this._StatusDokumentaId = value;
					this.SendPropertyChanged("StatusDokumentaId");
					this.OnStatusDokumentaIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oznaka", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Opis", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Otvorena", DbType="Bit NOT NULL")]
		public bool Otvorena
		{
			get
			{
				return this._Otvorena;
			}
			set
			{
				if ((this._Otvorena != value))
				{
					this.OnOtvorenaChanging(value);
					this.SendPropertyChanging();
					this._Otvorena = value;
					this.SendPropertyChanged("Otvorena");
					this.OnOtvorenaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Zatvorena", DbType="Bit NOT NULL")]
		public bool Zatvorena
		{
			get
			{
				return this._Zatvorena;
			}
			set
			{
				if ((this._Zatvorena != value))
				{
					this.OnZatvorenaChanging(value);
					this.SendPropertyChanging();
					this._Zatvorena = value;
					this.SendPropertyChanged("Zatvorena");
					this.OnZatvorenaChanged();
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Ticanje")]
	public partial class Ticanje : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _TicanjeId;
		
		private string _Broj;
		
		private System.Nullable<int> _BrodarId;
		
		private string _Brod;
		
		private System.Nullable<System.DateTime> _DatumDolaska;
		
		private System.Nullable<System.TimeSpan> _VrijemeDolaska;
		
		private System.Nullable<System.DateTime> _DatumOdlaska;
		
		private System.Nullable<System.TimeSpan> _VrijemeOdlaska;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnTicanjeIdChanging(int value);
		partial void OnTicanjeIdChanged();
		partial void OnBrojChanging(string value);
		partial void OnBrojChanged();
		partial void OnBrodarIdChanging(System.Nullable<int> value);
		partial void OnBrodarIdChanged();
		partial void OnBrodChanging(string value);
		partial void OnBrodChanged();
		partial void OnDatumDolaskaChanging(System.Nullable<System.DateTime> value);
		partial void OnDatumDolaskaChanged();
		partial void OnVrijemeDolaskaChanging(System.Nullable<System.TimeSpan> value);
		partial void OnVrijemeDolaskaChanged();
		partial void OnDatumOdlaskaChanging(System.Nullable<System.DateTime> value);
		partial void OnDatumOdlaskaChanged();
		partial void OnVrijemeOdlaskaChanging(System.Nullable<System.TimeSpan> value);
		partial void OnVrijemeOdlaskaChanged();
		#endregion
		
		public Ticanje()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TicanjeId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int TicanjeId
		{
			get
			{
				return this._TicanjeId;
			}
			set
			{
				if ((this._TicanjeId != value))
				{
					this.OnTicanjeIdChanging(value);
					this.SendPropertyChanging();
					this._TicanjeId = value;
					this.SendPropertyChanged("TicanjeId");
					this.OnTicanjeIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Broj", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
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
					this.OnBrojChanging(value);
					this.SendPropertyChanging();
					this._Broj = value;
					this.SendPropertyChanged("Broj");
					this.OnBrojChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BrodarId", DbType="Int")]
		public System.Nullable<int> BrodarId
		{
			get
			{
				return this._BrodarId;
			}
			set
			{
				if ((this._BrodarId != value))
				{
					this.OnBrodarIdChanging(value);
					this.SendPropertyChanging();
					this._BrodarId = value;
					this.SendPropertyChanged("BrodarId");
					this.OnBrodarIdChanged();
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
					this.OnBrodChanging(value);
					this.SendPropertyChanging();
					this._Brod = value;
					this.SendPropertyChanged("Brod");
					this.OnBrodChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DatumDolaska", DbType="Date")]
		public System.Nullable<System.DateTime> DatumDolaska
		{
			get
			{
				return this._DatumDolaska;
			}
			set
			{
				if ((this._DatumDolaska != value))
				{
					this.OnDatumDolaskaChanging(value);
					this.SendPropertyChanging();
					this._DatumDolaska = value;
					this.SendPropertyChanged("DatumDolaska");
					this.OnDatumDolaskaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VrijemeDolaska", DbType="Time")]
		public System.Nullable<System.TimeSpan> VrijemeDolaska
		{
			get
			{
				return this._VrijemeDolaska;
			}
			set
			{
				if ((this._VrijemeDolaska != value))
				{
					this.OnVrijemeDolaskaChanging(value);
					this.SendPropertyChanging();
					this._VrijemeDolaska = value;
					this.SendPropertyChanged("VrijemeDolaska");
					this.OnVrijemeDolaskaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DatumOdlaska", DbType="Date")]
		public System.Nullable<System.DateTime> DatumOdlaska
		{
			get
			{
				return this._DatumOdlaska;
			}
			set
			{
				if ((this._DatumOdlaska != value))
				{
					this.OnDatumOdlaskaChanging(value);
					this.SendPropertyChanging();
					this._DatumOdlaska = value;
					this.SendPropertyChanged("DatumOdlaska");
					this.OnDatumOdlaskaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VrijemeOdlaska", DbType="Time")]
		public System.Nullable<System.TimeSpan> VrijemeOdlaska
		{
			get
			{
				return this._VrijemeOdlaska;
			}
			set
			{
				if ((this._VrijemeOdlaska != value))
				{
					this.OnVrijemeOdlaskaChanging(value);
					this.SendPropertyChanging();
					this._VrijemeOdlaska = value;
					this.SendPropertyChanged("VrijemeOdlaska");
					this.OnVrijemeOdlaskaChanged();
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vw_Ticanje")]
	public partial class vw_Ticanje
	{
		
		private int _TicanjeId;
		
		private string _Broj;
		
		private System.Nullable<int> _BrodarId;
		
		private string _Brod;
		
		private System.Nullable<System.DateTime> _DatumDolaska;
		
		private System.Nullable<System.TimeSpan> _VrijemeDolaska;
		
		private System.Nullable<System.DateTime> _DatumOdlaska;
		
		private System.Nullable<System.TimeSpan> _VrijemeOdlaska;
		
		private string _Naziv;
		
		public vw_Ticanje()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TicanjeId", DbType="Int NOT NULL")]
		public int TicanjeId
		{
			get
			{
				return this._TicanjeId;
			}
			set
			{
				if ((this._TicanjeId != value))
				{
					this._TicanjeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Broj", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BrodarId", DbType="Int")]
		public System.Nullable<int> BrodarId
		{
			get
			{
				return this._BrodarId;
			}
			set
			{
				if ((this._BrodarId != value))
				{
					this._BrodarId = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DatumDolaska", DbType="Date")]
		public System.Nullable<System.DateTime> DatumDolaska
		{
			get
			{
				return this._DatumDolaska;
			}
			set
			{
				if ((this._DatumDolaska != value))
				{
					this._DatumDolaska = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VrijemeDolaska", DbType="Time")]
		public System.Nullable<System.TimeSpan> VrijemeDolaska
		{
			get
			{
				return this._VrijemeDolaska;
			}
			set
			{
				if ((this._VrijemeDolaska != value))
				{
					this._VrijemeDolaska = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DatumOdlaska", DbType="Date")]
		public System.Nullable<System.DateTime> DatumOdlaska
		{
			get
			{
				return this._DatumOdlaska;
			}
			set
			{
				if ((this._DatumOdlaska != value))
				{
					this._DatumOdlaska = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VrijemeOdlaska", DbType="Time")]
		public System.Nullable<System.TimeSpan> VrijemeOdlaska
		{
			get
			{
				return this._VrijemeOdlaska;
			}
			set
			{
				if ((this._VrijemeOdlaska != value))
				{
					this._VrijemeOdlaska = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Naziv", DbType="VarChar(100)")]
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Ugovor")]
	public partial class Ugovor : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _UgovorId;
		
		private int _PartnerId;
		
		private string _Broj;
		
		private string _Opis;
		
		private System.DateTime _DatumPocetni;
		
		private System.Nullable<System.DateTime> _DatumZavrsni;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnUgovorIdChanging(int value);
		partial void OnUgovorIdChanged();
		partial void OnPartnerIdChanging(int value);
		partial void OnPartnerIdChanged();
		partial void OnBrojChanging(string value);
		partial void OnBrojChanged();
		partial void OnOpisChanging(string value);
		partial void OnOpisChanged();
		partial void OnDatumPocetniChanging(System.DateTime value);
		partial void OnDatumPocetniChanged();
		partial void OnDatumZavrsniChanging(System.Nullable<System.DateTime> value);
		partial void OnDatumZavrsniChanged();
		#endregion
		
		public Ugovor()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UgovorId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int UgovorId
		{
			get
			{
				return this._UgovorId;
			}
			set
			{
				if ((this._UgovorId != value))
				{
					this.OnUgovorIdChanging(value);
					this.SendPropertyChanging();
					this._UgovorId = value;
					this.SendPropertyChanged("UgovorId");
					this.OnUgovorIdChanged();
				}
			}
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
					this.OnPartnerIdChanging(value);
					this.SendPropertyChanging();
					this._PartnerId = value;
					this.SendPropertyChanged("PartnerId");
					this.OnPartnerIdChanged();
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
					this.OnBrojChanging(value);
					this.SendPropertyChanging();
					this._Broj = value;
					this.SendPropertyChanged("Broj");
					this.OnBrojChanged();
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
					this.OnOpisChanging(value);
					this.SendPropertyChanging();
					this._Opis = value;
					this.SendPropertyChanged("Opis");
					this.OnOpisChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DatumPocetni", DbType="Date NOT NULL")]
		public System.DateTime DatumPocetni
		{
			get
			{
				return this._DatumPocetni;
			}
			set
			{
				if ((this._DatumPocetni != value))
				{
					this.OnDatumPocetniChanging(value);
					this.SendPropertyChanging();
					this._DatumPocetni = value;
					this.SendPropertyChanged("DatumPocetni");
					this.OnDatumPocetniChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DatumZavrsni", DbType="Date")]
		public System.Nullable<System.DateTime> DatumZavrsni
		{
			get
			{
				return this._DatumZavrsni;
			}
			set
			{
				if ((this._DatumZavrsni != value))
				{
					this.OnDatumZavrsniChanging(value);
					this.SendPropertyChanging();
					this._DatumZavrsni = value;
					this.SendPropertyChanged("DatumZavrsni");
					this.OnDatumZavrsniChanged();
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VrstaPartnera")]
	public partial class VrstaPartnera : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _Naziv;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnNazivChanging(string value);
		partial void OnNazivChanged();
		#endregion
		
		public VrstaPartnera()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Naziv", DbType="Char(2) NOT NULL", IsPrimaryKey=true)]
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.aspnet_Membership")]
	public partial class aspnet_Membership : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _UserId;
		
		private string _Password;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnUserIdChanging(System.Guid value);
		partial void OnUserIdChanged();
		partial void OnPasswordChanging(string value);
		partial void OnPasswordChanged();
		#endregion
		
		public aspnet_Membership()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid UserId
		{
			get
			{
				return this._UserId;
			}
			set
			{
				if ((this._UserId != value))
				{
					this.OnUserIdChanging(value);
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
					this.OnUserIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Password", DbType="NVarChar(128) NOT NULL", CanBeNull=false)]
		public string Password
		{
			get
			{
				return this._Password;
			}
			set
			{
				if ((this._Password != value))
				{
					this.OnPasswordChanging(value);
					this.SendPropertyChanging();
					this._Password = value;
					this.SendPropertyChanged("Password");
					this.OnPasswordChanged();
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vw_MainDispozicija01")]
	public partial class vw_MainDispozicija01
	{
		
		private int _DispozicijaId;
		
		private string _RedniBroj;
		
		private int _StatusDokumentaId;
		
		private System.DateTime _Datum;
		
		private string _Datum01;
		
		private string _VrstaDokumenta;
		
		private string _DokumentOznaka;
		
		private int _Broj;
		
		private string _Broj01;
		
		private int _PredmetId;
		
		private string _PredmetBroj;
		
		private string _PredmetOpis;
		
		private string _Mjesto01;
		
		private string _MRN;
		
		private string _SmjerRobe;
		
		private int _NaruciteljId;
		
		private string _Narucioc;
		
		private string _Platitelj;
		
		private string _Agent;
		
		private string _IMO_Klasa;
		
		private string _OznakaCarinskogPostupka;
		
		private string _OznakaPrethodnogCarinskogPostupka;
		
		private string _TipDokumentaOznaka;
		
		public vw_MainDispozicija01()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RedniBroj", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusDokumentaId", DbType="Int NOT NULL")]
		public int StatusDokumentaId
		{
			get
			{
				return this._StatusDokumentaId;
			}
			set
			{
				if ((this._StatusDokumentaId != value))
				{
					this._StatusDokumentaId = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Datum01", DbType="VarChar(11)")]
		public string Datum01
		{
			get
			{
				return this._Datum01;
			}
			set
			{
				if ((this._Datum01 != value))
				{
					this._Datum01 = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DokumentOznaka", DbType="VarChar(7) NOT NULL", CanBeNull=false)]
		public string DokumentOznaka
		{
			get
			{
				return this._DokumentOznaka;
			}
			set
			{
				if ((this._DokumentOznaka != value))
				{
					this._DokumentOznaka = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Broj", DbType="Int NOT NULL")]
		public int Broj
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Broj01", DbType="VarChar(11)")]
		public string Broj01
		{
			get
			{
				return this._Broj01;
			}
			set
			{
				if ((this._Broj01 != value))
				{
					this._Broj01 = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PredmetBroj", DbType="VarChar(7) NOT NULL", CanBeNull=false)]
		public string PredmetBroj
		{
			get
			{
				return this._PredmetBroj;
			}
			set
			{
				if ((this._PredmetBroj != value))
				{
					this._PredmetBroj = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PredmetOpis", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string PredmetOpis
		{
			get
			{
				return this._PredmetOpis;
			}
			set
			{
				if ((this._PredmetOpis != value))
				{
					this._PredmetOpis = value;
				}
			}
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SmjerRobe", DbType="VarChar(50)")]
		public string SmjerRobe
		{
			get
			{
				return this._SmjerRobe;
			}
			set
			{
				if ((this._SmjerRobe != value))
				{
					this._SmjerRobe = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NaruciteljId", DbType="Int NOT NULL")]
		public int NaruciteljId
		{
			get
			{
				return this._NaruciteljId;
			}
			set
			{
				if ((this._NaruciteljId != value))
				{
					this._NaruciteljId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Narucioc", DbType="VarChar(100)")]
		public string Narucioc
		{
			get
			{
				return this._Narucioc;
			}
			set
			{
				if ((this._Narucioc != value))
				{
					this._Narucioc = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Platitelj", DbType="VarChar(100)")]
		public string Platitelj
		{
			get
			{
				return this._Platitelj;
			}
			set
			{
				if ((this._Platitelj != value))
				{
					this._Platitelj = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Agent", DbType="VarChar(100)")]
		public string Agent
		{
			get
			{
				return this._Agent;
			}
			set
			{
				if ((this._Agent != value))
				{
					this._Agent = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IMO_Klasa", DbType="VarChar(4)")]
		public string IMO_Klasa
		{
			get
			{
				return this._IMO_Klasa;
			}
			set
			{
				if ((this._IMO_Klasa != value))
				{
					this._IMO_Klasa = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TipDokumentaOznaka", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string TipDokumentaOznaka
		{
			get
			{
				return this._TipDokumentaOznaka;
			}
			set
			{
				if ((this._TipDokumentaOznaka != value))
				{
					this._TipDokumentaOznaka = value;
				}
			}
		}
	}
}
