#pragma warning disable 1591

namespace Data01
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vw_Dispozicija")]
	public class vw_Dispozicija
	{
		
		private int _DispozicijaId;
		
		private char _VrstaPrometa;
		
		private int _DokumentId;
		
		private int _Broj;
		
		private int _StatusDokumentaId;
		
		private string _Mjesto01;
		
		private int _PredmetId;
		
		private System.DateTime _Datum;
		
		private System.TimeSpan _Vrijeme;
		
		private System.Nullable<int> _Nivo1Id;
		
		private System.Nullable<int> _Nivo2Id;
		
		private System.Nullable<int> _KorisnikId;
		
		private int _NaruciteljId;
		
		private int _PlatiteljId;
		
		private System.Nullable<int> _AgentId;
		
		private string _Teretnica;
		
		private string _Booking;
		
		private string _IMO_Klasa;
		
		private string _Temperatura;
		
		private System.Nullable<int> _BrodarId;
		
		private string _Brod;
		
		private string _RegOznaka_CIM;
		
		private string _ExBrod;
		
		private int _IzMjestoId;
		
		private int _ZaMjestoId;
		
		private System.Nullable<int> _ViaMjestoId;
		
		private System.Nullable<int> _SmjerRobeId;
		
		private int _OsnovnaUslugaId;
		
		private System.Nullable<int> _DodatnaUsluga1Id;
		
		private System.Nullable<int> _DodatnaUsluga2Id;
		
		private System.Nullable<int> _DodatnaUsluga3Id;
		
		private System.Nullable<int> _VeznaDispozicija1Id;
		
		private System.Nullable<int> _VeznaDispozicija2Id;
		
		private System.Nullable<int> _VeznaDispozicija3Id;
		
		private System.Nullable<int> _VeznaDispozicija4Id;
		
		private string _KomentarNarucitelja;
		
		private string _KomentarLuke;
		
		private string _CarinskaPrijava;
		
		private string _MRN;
		
		private string _OznakaCarinskogPostupka;
		
		private string _OznakaPrethodnogCarinskogPostupka;
		
		private string _PotvrdaCarine;
		
		private string _PozicijskaMapa;
		
		private string _StatusDokumenta;
		
		private string _VrstaDokumenta;
		
		private string _Narucitelj;
		
		private System.Nullable<int> _UgovorId;
		
		private string _Ponuda;
		
		private bool _Zatvorena;
		
		private string _Ime;
		
		private string _Prezime;
		
		private string _DokumentOznaka;
		
		private string _DokumentOpis;
		
		private System.Nullable<int> _TicanjeId;
		
		private string _Phone;
		
		private string _Korisnik01;
		
		private string _Phone01;
		
		private string _PredmetBroj;
		
		private string _PredmetOpis;
		
		private string _Mjesto01Opis;
		
		private string _Kontrolnik;
		
		private System.Nullable<System.DateTime> _KontrolnikDatum;
		
		private System.Nullable<decimal> _PlatiteljOIB;
		
		private string _PlatiteljMB;

		private System.Nullable<int> _PredmetPartnerId;

		private string _VeznaDispozicija1DokumentOznaka;

		private System.Nullable<int> _VeznaDispozicija1DokumentBroj;

		public vw_Dispozicija()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VrstaPrometa", DbType="Char(1) NOT NULL")]
		public char VrstaPrometa
		{
			get
			{
				return this._VrstaPrometa;
			}
			set
			{
				if ((this._VrstaPrometa != value))
				{
					this._VrstaPrometa = value;
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nivo1Id", DbType="Int")]
		public System.Nullable<int> Nivo1Id
		{
			get
			{
				return this._Nivo1Id;
			}
			set
			{
				if ((this._Nivo1Id != value))
				{
					this._Nivo1Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nivo2Id", DbType="Int")]
		public System.Nullable<int> Nivo2Id
		{
			get
			{
				return this._Nivo2Id;
			}
			set
			{
				if ((this._Nivo2Id != value))
				{
					this._Nivo2Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KorisnikId", DbType="Int")]
		public System.Nullable<int> KorisnikId
		{
			get
			{
				return this._KorisnikId;
			}
			set
			{
				if ((this._KorisnikId != value))
				{
					this._KorisnikId = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AgentId", DbType="Int")]
		public System.Nullable<int> AgentId
		{
			get
			{
				return this._AgentId;
			}
			set
			{
				if ((this._AgentId != value))
				{
					this._AgentId = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Booking", DbType="VarChar(50)")]
		public string Booking
		{
			get
			{
				return this._Booking;
			}
			set
			{
				if ((this._Booking != value))
				{
					this._Booking = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegOznaka_CIM", DbType="VarChar(50)")]
		public string RegOznaka_CIM
		{
			get
			{
				return this._RegOznaka_CIM;
			}
			set
			{
				if ((this._RegOznaka_CIM != value))
				{
					this._RegOznaka_CIM = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExBrod", DbType="VarChar(50)")]
		public string ExBrod
		{
			get
			{
				return this._ExBrod;
			}
			set
			{
				if ((this._ExBrod != value))
				{
					this._ExBrod = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IzMjestoId", DbType="Int NOT NULL")]
		public int IzMjestoId
		{
			get
			{
				return this._IzMjestoId;
			}
			set
			{
				if ((this._IzMjestoId != value))
				{
					this._IzMjestoId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZaMjestoId", DbType="Int NOT NULL")]
		public int ZaMjestoId
		{
			get
			{
				return this._ZaMjestoId;
			}
			set
			{
				if ((this._ZaMjestoId != value))
				{
					this._ZaMjestoId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ViaMjestoId", DbType="Int")]
		public System.Nullable<int> ViaMjestoId
		{
			get
			{
				return this._ViaMjestoId;
			}
			set
			{
				if ((this._ViaMjestoId != value))
				{
					this._ViaMjestoId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SmjerRobeId", DbType="Int")]
		public System.Nullable<int> SmjerRobeId
		{
			get
			{
				return this._SmjerRobeId;
			}
			set
			{
				if ((this._SmjerRobeId != value))
				{
					this._SmjerRobeId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OsnovnaUslugaId", DbType="Int NOT NULL")]
		public int OsnovnaUslugaId
		{
			get
			{
				return this._OsnovnaUslugaId;
			}
			set
			{
				if ((this._OsnovnaUslugaId != value))
				{
					this._OsnovnaUslugaId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DodatnaUsluga1Id", DbType="Int")]
		public System.Nullable<int> DodatnaUsluga1Id
		{
			get
			{
				return this._DodatnaUsluga1Id;
			}
			set
			{
				if ((this._DodatnaUsluga1Id != value))
				{
					this._DodatnaUsluga1Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DodatnaUsluga2Id", DbType="Int")]
		public System.Nullable<int> DodatnaUsluga2Id
		{
			get
			{
				return this._DodatnaUsluga2Id;
			}
			set
			{
				if ((this._DodatnaUsluga2Id != value))
				{
					this._DodatnaUsluga2Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DodatnaUsluga3Id", DbType="Int")]
		public System.Nullable<int> DodatnaUsluga3Id
		{
			get
			{
				return this._DodatnaUsluga3Id;
			}
			set
			{
				if ((this._DodatnaUsluga3Id != value))
				{
					this._DodatnaUsluga3Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VeznaDispozicija1Id", DbType="Int")]
		public System.Nullable<int> VeznaDispozicija1Id
		{
			get
			{
				return this._VeznaDispozicija1Id;
			}
			set
			{
				if ((this._VeznaDispozicija1Id != value))
				{
					this._VeznaDispozicija1Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VeznaDispozicija2Id", DbType="Int")]
		public System.Nullable<int> VeznaDispozicija2Id
		{
			get
			{
				return this._VeznaDispozicija2Id;
			}
			set
			{
				if ((this._VeznaDispozicija2Id != value))
				{
					this._VeznaDispozicija2Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VeznaDispozicija3Id", DbType="Int")]
		public System.Nullable<int> VeznaDispozicija3Id
		{
			get
			{
				return this._VeznaDispozicija3Id;
			}
			set
			{
				if ((this._VeznaDispozicija3Id != value))
				{
					this._VeznaDispozicija3Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VeznaDispozicija4Id", DbType="Int")]
		public System.Nullable<int> VeznaDispozicija4Id
		{
			get
			{
				return this._VeznaDispozicija4Id;
			}
			set
			{
				if ((this._VeznaDispozicija4Id != value))
				{
					this._VeznaDispozicija4Id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KomentarNarucitelja", DbType="VarChar(MAX)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KomentarLuke", DbType="VarChar(MAX)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PozicijskaMapa", DbType="VarChar(50)")]
		public string PozicijskaMapa
		{
			get
			{
				return this._PozicijskaMapa;
			}
			set
			{
				if ((this._PozicijskaMapa != value))
				{
					this._PozicijskaMapa = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusDokumenta", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string StatusDokumenta
		{
			get
			{
				return this._StatusDokumenta;
			}
			set
			{
				if ((this._StatusDokumenta != value))
				{
					this._StatusDokumenta = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Narucitelj", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string Narucitelj
		{
			get
			{
				return this._Narucitelj;
			}
			set
			{
				if ((this._Narucitelj != value))
				{
					this._Narucitelj = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UgovorId", DbType="Int")]
		public System.Nullable<int> UgovorId
		{
			get
			{
				return this._UgovorId;
			}
			set
			{
				if ((this._UgovorId != value))
				{
					this._UgovorId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ponuda", DbType="VarChar(100)")]
		public string Ponuda
		{
			get
			{
				return this._Ponuda;
			}
			set
			{
				if ((this._Ponuda != value))
				{
					this._Ponuda = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Ime", DbType="VarChar(50)")]
		public string Ime
		{
			get
			{
				return this._Ime;
			}
			set
			{
				if ((this._Ime != value))
				{
					this._Ime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Prezime", DbType="VarChar(50)")]
		public string Prezime
		{
			get
			{
				return this._Prezime;
			}
			set
			{
				if ((this._Prezime != value))
				{
					this._Prezime = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DokumentOpis", DbType="VarChar(100)")]
		public string DokumentOpis
		{
			get
			{
				return this._DokumentOpis;
			}
			set
			{
				if ((this._DokumentOpis != value))
				{
					this._DokumentOpis = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TicanjeId", DbType="Int")]
		public System.Nullable<int> TicanjeId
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Korisnik01", DbType="VarChar(50)")]
		public string Korisnik01
		{
			get
			{
				return this._Korisnik01;
			}
			set
			{
				if ((this._Korisnik01 != value))
				{
					this._Korisnik01 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Phone01", DbType="VarChar(50)")]
		public string Phone01
		{
			get
			{
				return this._Phone01;
			}
			set
			{
				if ((this._Phone01 != value))
				{
					this._Phone01 = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mjesto01Opis", DbType="VarChar(50)")]
		public string Mjesto01Opis
		{
			get
			{
				return this._Mjesto01Opis;
			}
			set
			{
				if ((this._Mjesto01Opis != value))
				{
					this._Mjesto01Opis = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PlatiteljOIB", DbType="Decimal(11,0)")]
		public System.Nullable<decimal> PlatiteljOIB
		{
			get
			{
				return this._PlatiteljOIB;
			}
			set
			{
				if ((this._PlatiteljOIB != value))
				{
					this._PlatiteljOIB = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PlatiteljMB", DbType="VarChar(7)")]
		public string PlatiteljMB
		{
			get
			{
				return this._PlatiteljMB;
			}
			set
			{
				if ((this._PlatiteljMB != value))
				{
					this._PlatiteljMB = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PredmetPartnerId", DbType="Int")]
		public System.Nullable<int> PredmetPartnerId
		{
			get
			{
				return this._PredmetPartnerId;
			}
			set
			{
				if ((this._PredmetPartnerId != value))
				{
					this._PredmetPartnerId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VeznaDispozicija1DokumentOznaka", DbType="VarChar(50)")]
		public string VeznaDispozicija1DokumentOznaka
		{
			get
			{
				return this._VeznaDispozicija1DokumentOznaka;
			}
			set
			{
				if ((this._VeznaDispozicija1DokumentOznaka != value))
				{
					this._VeznaDispozicija1DokumentOznaka = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VeznaDispozicija1DokumentBroj", DbType="Int")]
		public System.Nullable<int> VeznaDispozicija1DokumentBroj
		{
			get
			{
				return this._VeznaDispozicija1DokumentBroj;
			}
			set
			{
				if ((this._VeznaDispozicija1DokumentBroj != value))
				{
					this._VeznaDispozicija1DokumentBroj = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
