using System;
using System.Diagnostics.CodeAnalysis;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace Data01
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vw_MainDispozicija")]
	public class vw_MainDispozicija
	{
		
		private int _DispozicijaId;
		
		private string _RedniBroj;
		
		private int _StatusDokumentaId;
		
		private System.DateTime _Datum;
		
		private System.TimeSpan _Vrijeme;
		
		private string _VrstaDokumenta;
		
		private string _DokumentOznaka;
		
		private int _Broj;
		
		private int _PredmetId;
		
		private string _PredmetBroj;
		
		private string _PredmetOpis;
		
		private string _Mjesto01;
		
		private string _MRN;
		
		private string _SmjerRobe;
		
		private int _NaruciteljId;
		
		private string _Narucioc;
		
		private int _PlatiteljId;
		
		private string _Platitelj;
		
		private string _Agent;
		
		private string _IMO_Klasa;
		
		private string _OznakaCarinskogPostupka;
		
		private string _OznakaPrethodnogCarinskogPostupka;
		
		private string _TipDokumentaOznaka;
		
		private bool _Zatvorena;
		
		private bool _Otvorena;
		
		private System.Nullable<int> _GrupaPlatiteljaId;
		
		private bool _URadu;
		
		private System.Nullable<int> _ZadnjiKorisnikId;
		
		private System.Nullable<bool> _Otkljucaj;
		
		private string _StatusDokumentaOpis;
		
		private System.Nullable<System.DateTime> _Datum01;
		
		private System.Nullable<int> _ZadnjiKorisnik01;
		
		private string _ZadnjiKorisnikImePrezime;
		
		private string _KomentarLuke;
		
		private string _KomentarNarucitelja;
		
		private bool _Oznacen;
		
		public vw_MainDispozicija()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Vrijeme", DbType="Time NOT NULL")]
		public System.TimeSpan Vrijeme
		{
			get
			{
				return this._Vrijeme;
			}
			set
			{
				if ((this._Vrijeme != value))
				{
					this._Vrijeme = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PlatiteljId", DbType="Int NOT NULL")]
		public int PlatiteljId
		{
			get
			{
				return this._PlatiteljId;
			}
			set
			{
				if ((this._PlatiteljId != value))
				{
					this._PlatiteljId = value;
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
					this._Zatvorena = value;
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
					this._Otvorena = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GrupaPlatiteljaId", DbType="Int")]
		public System.Nullable<int> GrupaPlatiteljaId
		{
			get
			{
				return this._GrupaPlatiteljaId;
			}
			set
			{
				if ((this._GrupaPlatiteljaId != value))
				{
					this._GrupaPlatiteljaId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_URadu", DbType="Bit NOT NULL")]
		public bool URadu
		{
			get
			{
				return this._URadu;
			}
			set
			{
				if ((this._URadu != value))
				{
					this._URadu = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZadnjiKorisnikId", DbType="Int")]
		public System.Nullable<int> ZadnjiKorisnikId
		{
			get
			{
				return this._ZadnjiKorisnikId;
			}
			set
			{
				if ((this._ZadnjiKorisnikId != value))
				{
					this._ZadnjiKorisnikId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Otkljucaj", DbType="Bit")]
		public System.Nullable<bool> Otkljucaj
		{
			get
			{
				return this._Otkljucaj;
			}
			set
			{
				if ((this._Otkljucaj != value))
				{
					this._Otkljucaj = value;
					this.OnPropertyChanged("Otkljucaj");
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		protected void OnPropertyChanged(string name)
		{
			System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
			if ((handler != null))
			{
				handler(this, new System.ComponentModel.PropertyChangedEventArgs(name));
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusDokumentaOpis", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string StatusDokumentaOpis
		{
			get
			{
				return this._StatusDokumentaOpis;
			}
			set
			{
				if ((this._StatusDokumentaOpis != value))
				{
					this._StatusDokumentaOpis = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Datum01", DbType="DateTime")]
		public System.Nullable<System.DateTime> Datum01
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZadnjiKorisnik01", DbType="Int")]
		public System.Nullable<int> ZadnjiKorisnik01
		{
			get
			{
				return this._ZadnjiKorisnik01;
			}
			set
			{
				if ((this._ZadnjiKorisnik01 != value))
				{
					this._ZadnjiKorisnik01 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZadnjiKorisnikImePrezime", DbType="VarChar(101)")]
		public string ZadnjiKorisnikImePrezime
		{
			get
			{
				return this._ZadnjiKorisnikImePrezime;
			}
			set
			{
				if ((this._ZadnjiKorisnikImePrezime != value))
				{
					this._ZadnjiKorisnikImePrezime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KomentarLuke", DbType="VarChar(MAX)", CanBeNull=false)]
		public string KomentarLuke
		{
			get
			{
				return this._KomentarLuke;
			}
			set
			{
				if ((this._KomentarLuke != value))
				{
					this._KomentarLuke = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KomentarNarucitelja", DbType="VarChar(MAX)", CanBeNull=false)]
		public string KomentarNarucitelja
		{
			get
			{
				return this._KomentarNarucitelja;
			}
			set
			{
				if ((this._KomentarNarucitelja != value))
				{
					this._KomentarNarucitelja = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oznacen", AutoSync=AutoSync.Always, DbType="Bit")]
		public bool Oznacen
		{
			get
			{
				return this._Oznacen;
			}
			set
			{
				if ((this._Oznacen != value))
				{
					this._Oznacen = value;
				}
			}
		}
	}
}
