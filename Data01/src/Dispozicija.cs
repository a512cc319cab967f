/*
 * Maps one row of the dbo.Dispozicija table to an object that LINQ to SQL can load, track and
 * write back. Each column has a private backing field named in its Storage setting and a public
 * property whose setter calls a Changing hook, raises PropertyChanging, stores the value, raises
 * PropertyChanged and calls a Changed hook. PropertyChanging is how a change tracker learns that
 * an object is about to be altered while its old values are still in place, so the order of steps
 * inside each setter matters. Assigning a property the value it already holds does nothing at all:
 * no hooks, no events, no modification recorded.
 */
namespace Data01
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Dispozicija")]
	public partial class Dispozicija : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One args object is built once and reused for every PropertyChanging raise on every
		/// instance, so a change costs no allocation; because it is shared, it carries no
		/// per-property name and listeners learn only which object is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Holds 0 on a new, unsaved object; the database generates the real value and LINQ to SQL
		/// writes it here after the insert, through the Storage mapping on DispozicijaId.
		/// </summary>
		private int _DispozicijaId;

		/// <summary>
		/// Value-type fields like this one start at 0 in a new object, and since the column is NOT
		/// NULL, 0 is what an insert writes unless the property was set first.
		/// </summary>
		private int _DokumentId;

		private int _Broj;

		private int _StatusDokumentaId;

		/// <summary>
		/// Starts as null in a new object, but its column is NOT NULL and mapped with
		/// CanBeNull=false, so it needs a non-null value of at most four characters before the row
		/// is written.
		/// </summary>
		private string _Mjesto01;

		private int _PredmetId;

		/// <summary>
		/// Starts as the character '\0' in a new object; the column is a single, non-null
		/// character.
		/// </summary>
		private char _VrstaPrometa;

		/// <summary>
		/// Starts as DateTime.MinValue, which a Date column can hold, so an unset value is stored
		/// rather than rejected.
		/// </summary>
		private System.DateTime _Datum;

		/// <summary>
		/// Starts as TimeSpan.Zero, which the Time column stores as midnight.
		/// </summary>
		private System.TimeSpan _Vrijeme;

		/// <summary>
		/// Nullable columns map to Nullable&lt;int&gt;; these start as null, and null is written as
		/// SQL NULL.
		/// </summary>
		private System.Nullable<int> _Nivo1Id;

		private System.Nullable<int> _Nivo2Id;

		private System.Nullable<int> _KorisnikId;

		private int _NaruciteljId;

		private int _PlatiteljId;

		private System.Nullable<int> _UgovorId;

		/// <summary>
		/// String fields whose columns lack CanBeNull=false accept null, which is stored as SQL
		/// NULL.
		/// </summary>
		private string _Ponuda;

		private string _PozicijskaMapa;

		private System.Nullable<int> _AgentId;

		private string _Teretnica;

		private string _Booking;

		private string _IMO_Klasa;

		private string _Temperatura;

		private System.Nullable<int> _BrodarId;

		private string _Brod;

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

		/// <summary>
		/// Backs a VarChar(MAX) column, so unlike most other string fields it has no small length
		/// cap.
		/// </summary>
		private string _KomentarNarucitelja;

		private string _KomentarLuke;

		private string _CarinskaPrijava;

		private string _MRN;

		private string _OznakaCarinskogPostupka;

		private string _OznakaPrethodnogCarinskogPostupka;

		private string _PotvrdaCarine;

		private System.Nullable<int> _TicanjeId;

		private string _RegOznaka_CIM;

		private string _Phone;

		private string _Korisnik01;

		private string _Phone01;

		private string _Kontrolnik;

		/// <summary>
		/// Nullable date: null means no value stored, distinct from any actual date.
		/// </summary>
		private System.Nullable<System.DateTime> _KontrolnikDatum;

		/// <summary>
		/// Starts as false in a new object; the Bit column is NOT NULL, so false is written if the
		/// property is never set.
		/// </summary>
		private bool _URadu;

		private System.Nullable<int> _ZadnjiKorisnikId;

		private int _godina;

		private System.Nullable<int> _ZadnjiKorisnik01;

		/// <summary>
		/// Unlike the fields behind Datum and KontrolnikDatum, this backs a DateTime column, so the
		/// time of day is kept along with the date.
		/// </summary>
		private System.Nullable<System.DateTime> _Datum01;

		private string _VeznaDispozicija1DokumentOznaka;

		private System.Nullable<int> _VeznaDispozicija1DokumentBroj;

		/// <summary>
		/// Each column gets a Changing hook that receives the incoming value and a Changed hook
		/// that receives nothing; another part of this partial class may implement them, and any
		/// left unimplemented are dropped by the language together with their calls. A Changing
		/// hook runs while the field still holds the old value, so it can compare old and new, and
		/// an exception thrown from it leaves the field, the events and change tracking untouched.
		/// </summary>
		partial void OnDispozicijaIdChanging(int value);
		partial void OnDispozicijaIdChanged();
		partial void OnDokumentIdChanging(int value);
		partial void OnDokumentIdChanged();
		partial void OnBrojChanging(int value);
		partial void OnBrojChanged();
		partial void OnStatusDokumentaIdChanging(int value);
		partial void OnStatusDokumentaIdChanged();
		partial void OnMjesto01Changing(string value);
		partial void OnMjesto01Changed();
		partial void OnPredmetIdChanging(int value);
		partial void OnPredmetIdChanged();
		partial void OnVrstaPrometaChanging(char value);
		partial void OnVrstaPrometaChanged();
		partial void OnDatumChanging(System.DateTime value);
		partial void OnDatumChanged();
		partial void OnVrijemeChanging(System.TimeSpan value);
		partial void OnVrijemeChanged();
		partial void OnNivo1IdChanging(System.Nullable<int> value);
		partial void OnNivo1IdChanged();
		partial void OnNivo2IdChanging(System.Nullable<int> value);
		partial void OnNivo2IdChanged();
		partial void OnKorisnikIdChanging(System.Nullable<int> value);
		partial void OnKorisnikIdChanged();
		partial void OnNaruciteljIdChanging(int value);
		partial void OnNaruciteljIdChanged();
		partial void OnPlatiteljIdChanging(int value);
		partial void OnPlatiteljIdChanged();
		partial void OnUgovorIdChanging(System.Nullable<int> value);
		partial void OnUgovorIdChanged();
		partial void OnPonudaChanging(string value);
		partial void OnPonudaChanged();
		partial void OnPozicijskaMapaChanging(string value);
		partial void OnPozicijskaMapaChanged();
		partial void OnAgentIdChanging(System.Nullable<int> value);
		partial void OnAgentIdChanged();
		partial void OnTeretnicaChanging(string value);
		partial void OnTeretnicaChanged();
		partial void OnBookingChanging(string value);
		partial void OnBookingChanged();
		partial void OnIMO_KlasaChanging(string value);
		partial void OnIMO_KlasaChanged();
		partial void OnTemperaturaChanging(string value);
		partial void OnTemperaturaChanged();
		partial void OnBrodarIdChanging(System.Nullable<int> value);
		partial void OnBrodarIdChanged();
		partial void OnBrodChanging(string value);
		partial void OnBrodChanged();
		partial void OnExBrodChanging(string value);
		partial void OnExBrodChanged();
		partial void OnIzMjestoIdChanging(int value);
		partial void OnIzMjestoIdChanged();
		partial void OnZaMjestoIdChanging(int value);
		partial void OnZaMjestoIdChanged();
		partial void OnViaMjestoIdChanging(System.Nullable<int> value);
		partial void OnViaMjestoIdChanged();
		partial void OnSmjerRobeIdChanging(System.Nullable<int> value);
		partial void OnSmjerRobeIdChanged();
		partial void OnOsnovnaUslugaIdChanging(int value);
		partial void OnOsnovnaUslugaIdChanged();
		partial void OnDodatnaUsluga1IdChanging(System.Nullable<int> value);
		partial void OnDodatnaUsluga1IdChanged();
		partial void OnDodatnaUsluga2IdChanging(System.Nullable<int> value);
		partial void OnDodatnaUsluga2IdChanged();
		partial void OnDodatnaUsluga3IdChanging(System.Nullable<int> value);
		partial void OnDodatnaUsluga3IdChanged();
		partial void OnVeznaDispozicija1IdChanging(System.Nullable<int> value);
		partial void OnVeznaDispozicija1IdChanged();
		partial void OnVeznaDispozicija2IdChanging(System.Nullable<int> value);
		partial void OnVeznaDispozicija2IdChanged();
		partial void OnVeznaDispozicija3IdChanging(System.Nullable<int> value);
		partial void OnVeznaDispozicija3IdChanged();
		partial void OnVeznaDispozicija4IdChanging(System.Nullable<int> value);
		partial void OnVeznaDispozicija4IdChanged();
		partial void OnKomentarNaruciteljaChanging(string value);
		partial void OnKomentarNaruciteljaChanged();
		partial void OnKomentarLukeChanging(string value);
		partial void OnKomentarLukeChanged();
		partial void OnCarinskaPrijavaChanging(string value);
		partial void OnCarinskaPrijavaChanged();
		partial void OnMRNChanging(string value);
		partial void OnMRNChanged();
		partial void OnOznakaCarinskogPostupkaChanging(string value);
		partial void OnOznakaCarinskogPostupkaChanged();
		partial void OnOznakaPrethodnogCarinskogPostupkaChanging(string value);
		partial void OnOznakaPrethodnogCarinskogPostupkaChanged();
		partial void OnPotvrdaCarineChanging(string value);
		partial void OnPotvrdaCarineChanged();
		partial void OnTicanjeIdChanging(System.Nullable<int> value);
		partial void OnTicanjeIdChanged();
		partial void OnRegOznaka_CIMChanging(string value);
		partial void OnRegOznaka_CIMChanged();
		partial void OnPhoneChanging(string value);
		partial void OnPhoneChanged();
		partial void OnKorisnik01Changing(string value);
		partial void OnKorisnik01Changed();
		partial void OnPhone01Changing(string value);
		partial void OnPhone01Changed();
		partial void OnKontrolnikChanging(string value);
		partial void OnKontrolnikChanged();
		partial void OnKontrolnikDatumChanging(System.Nullable<System.DateTime> value);
		partial void OnKontrolnikDatumChanged();
		partial void OnURaduChanging(bool value);
		partial void OnURaduChanged();
		partial void OnZadnjiKorisnikIdChanging(System.Nullable<int> value);
		partial void OnZadnjiKorisnikIdChanged();
		partial void OngodinaChanging(int value);
		partial void OngodinaChanged();
		partial void OnZadnjiKorisnik01Changing(System.Nullable<int> value);
		partial void OnZadnjiKorisnik01Changed();
		partial void OnDatum01Changing(System.Nullable<System.DateTime> value);
		partial void OnDatum01Changed();
		partial void OnVeznaDispozicija1DokumentOznakaChanging(string value);
		partial void OnVeznaDispozicija1DokumentOznakaChanged();
		partial void OnVeznaDispozicija1DokumentBrojChanging(System.Nullable<int> value);
		partial void OnVeznaDispozicija1DokumentBrojChanged();

		/// <summary>
		/// Does no set-up, so every field begins at its type's default; when LINQ to SQL builds
		/// objects from query rows it fills the Storage fields directly, so setters, hooks and
		/// events do not run during loading.
		/// </summary>
		public Dispozicija()
		{
		}

		/// <summary>
		/// Primary key backed by an IDENTITY column: IsDbGenerated keeps it out of the values LINQ
		/// to SQL inserts, and AutoSync.OnInsert reads the generated number back into
		/// _DispozicijaId once the insert succeeds.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DispozicijaId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int DispozicijaId
		{
			get
			{
				return this._DispozicijaId;
			}
			set
			{
				// The equality guard stops a repeated assignment from notifying listeners or
				// marking the object modified; setting 7 when the field already holds 7 returns at
				// once.
				if ((this._DispozicijaId != value))
				{
					// The hook goes first so it can veto by throwing; SendPropertyChanging then
					// fires while the field still holds the old value, letting a tracker copy the
					// original state before it is overwritten; swapping these steps with the
					// assignment would lose that original value.
					this.OnDispozicijaIdChanging(value);
					this.SendPropertyChanging();
					this._DispozicijaId = value;
					// The name is passed as a literal string, so it must be kept equal to the
					// property name if the property is renamed, or listeners will be told about a
					// property that does not exist.
					this.SendPropertyChanged("DispozicijaId");
					// The Changed hook runs last, after listeners have already seen the new value.
					this.OnDispozicijaIdChanged();
				}
			}
		}

		/// <summary>
		/// Plain NOT NULL integer column; the setter accepts any int, including 0 and negatives,
		/// and leaves range checks to the database or the hooks.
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
					this.OnDokumentIdChanging(value);
					this.SendPropertyChanging();
					this._DokumentId = value;
					this.SendPropertyChanged("DokumentId");
					this.OnDokumentIdChanged();
				}
			}
		}

		/// <summary>
		/// Like the other NOT NULL ints, a new object writes 0 here unless the value is assigned
		/// before the insert.
		/// </summary>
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
					this.OnBrojChanging(value);
					this.SendPropertyChanging();
					this._Broj = value;
					this.SendPropertyChanged("Broj");
					this.OnBrojChanged();
				}
			}
		}

		/// <summary>
		/// Stored as an int column with no association mapped, so LINQ to SQL loads no related row
		/// from it.
		/// </summary>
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
					this.OnStatusDokumentaIdChanging(value);
					this.SendPropertyChanging();
					this._StatusDokumentaId = value;
					this.SendPropertyChanged("StatusDokumentaId");
					this.OnStatusDokumentaIdChanged();
				}
			}
		}

		/// <summary>
		/// VarChar(4) is non-Unicode and limited to four characters; the setter checks neither, so
		/// an over-long value reaches the database and fails there when the row is written.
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
				// String != compares contents, so assigning an equal but distinct string is a
				// no-op, while null and the empty string count as different; changing null to an
				// empty string raises both events.
				if ((this._Mjesto01 != value))
				{
					this.OnMjesto01Changing(value);
					this.SendPropertyChanging();
					this._Mjesto01 = value;
					this.SendPropertyChanged("Mjesto01");
					this.OnMjesto01Changed();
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
					this.OnPredmetIdChanging(value);
					this.SendPropertyChanging();
					this._PredmetId = value;
					this.SendPropertyChanged("PredmetId");
					this.OnPredmetIdChanged();
				}
			}
		}

		/// <summary>
		/// Maps a Char(1) NOT NULL column to a single .NET char, so exactly one character is
		/// stored.
		/// </summary>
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
					this.OnVrstaPrometaChanging(value);
					this.SendPropertyChanging();
					this._VrstaPrometa = value;
					this.SendPropertyChanged("VrstaPrometa");
					this.OnVrstaPrometaChanged();
				}
			}
		}

		/// <summary>
		/// A Date column stores no time of day; a value of 14:30 on some day comes back as midnight
		/// of that day after a reload.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Datum", DbType="Date NOT NULL")]
		public System.DateTime Datum
		{
			get
			{
				return this._Datum;
			}
			set
			{
				// DateTime equality compares ticks only and ignores Kind, so a value that differs
				// only in Kind counts as unchanged and is not stored.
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

		/// <summary>
		/// The setter accepts any TimeSpan, but a Time column holds only non-negative values under
		/// 24 hours; a span of one day or more, or a negative one, is refused by the database on
		/// write.
		/// </summary>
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
					this.OnVrijemeChanging(value);
					this.SendPropertyChanging();
					this._Vrijeme = value;
					this.SendPropertyChanged("Vrijeme");
					this.OnVrijemeChanged();
				}
			}
		}

		/// <summary>
		/// Nullable column: null here means no value and is what a new object writes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nivo1Id", DbType="Int")]
		public System.Nullable<int> Nivo1Id
		{
			get
			{
				return this._Nivo1Id;
			}
			set
			{
				// The lifted != on Nullable<int> treats two nulls as equal and null versus any
				// number as different, so clearing a value from 5 to null does raise the events.
				if ((this._Nivo1Id != value))
				{
					this.OnNivo1IdChanging(value);
					this.SendPropertyChanging();
					this._Nivo1Id = value;
					this.SendPropertyChanged("Nivo1Id");
					this.OnNivo1IdChanged();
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
					this.OnNivo2IdChanging(value);
					this.SendPropertyChanging();
					this._Nivo2Id = value;
					this.SendPropertyChanged("Nivo2Id");
					this.OnNivo2IdChanged();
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
					this.OnKorisnikIdChanging(value);
					this.SendPropertyChanging();
					this._KorisnikId = value;
					this.SendPropertyChanged("KorisnikId");
					this.OnKorisnikIdChanged();
				}
			}
		}

		/// <summary>
		/// Non-nullable, unlike KorisnikId and UgovorId around it, so a new object writes 0 unless
		/// a value is set.
		/// </summary>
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
					this.OnNaruciteljIdChanging(value);
					this.SendPropertyChanging();
					this._NaruciteljId = value;
					this.SendPropertyChanged("NaruciteljId");
					this.OnNaruciteljIdChanged();
				}
			}
		}

		/// <summary>
		/// Separate NOT NULL column from NaruciteljId; nothing here keeps the two in step, so each
		/// must be set on its own.
		/// </summary>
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
					this.OnPlatiteljIdChanging(value);
					this.SendPropertyChanging();
					this._PlatiteljId = value;
					this.SendPropertyChanged("PlatiteljId");
					this.OnPlatiteljIdChanged();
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
					this.OnUgovorIdChanging(value);
					this.SendPropertyChanging();
					this._UgovorId = value;
					this.SendPropertyChanged("UgovorId");
					this.OnUgovorIdChanged();
				}
			}
		}

		/// <summary>
		/// VarChar(100) is the widest fixed limit among the string columns; longer values fail when
		/// written, not when assigned.
		/// </summary>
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
					this.OnPonudaChanging(value);
					this.SendPropertyChanging();
					this._Ponuda = value;
					this.SendPropertyChanged("Ponuda");
					this.OnPonudaChanged();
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
					this.OnPozicijskaMapaChanging(value);
					this.SendPropertyChanging();
					this._PozicijskaMapa = value;
					this.SendPropertyChanged("PozicijskaMapa");
					this.OnPozicijskaMapaChanged();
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
					this.OnAgentIdChanging(value);
					this.SendPropertyChanging();
					this._AgentId = value;
					this.SendPropertyChanged("AgentId");
					this.OnAgentIdChanged();
				}
			}
		}

		/// <summary>
		/// VarChar(50) nullable text; the setter does not trim or validate it.
		/// </summary>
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
					this.OnTeretnicaChanging(value);
					this.SendPropertyChanging();
					this._Teretnica = value;
					this.SendPropertyChanged("Teretnica");
					this.OnTeretnicaChanged();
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
					this.OnBookingChanging(value);
					this.SendPropertyChanging();
					this._Booking = value;
					this.SendPropertyChanged("Booking");
					this.OnBookingChanged();
				}
			}
		}

		/// <summary>
		/// VarChar(4) like Mjesto01, but nullable, so leaving it unset stores NULL rather than
		/// failing.
		/// </summary>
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
					this.OnIMO_KlasaChanging(value);
					this.SendPropertyChanging();
					this._IMO_Klasa = value;
					this.SendPropertyChanged("IMO_Klasa");
					this.OnIMO_KlasaChanged();
				}
			}
		}

		/// <summary>
		/// Held as text in a VarChar(10) column, so no numeric conversion or unit handling happens
		/// here.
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
					this.OnTemperaturaChanging(value);
					this.SendPropertyChanging();
					this._Temperatura = value;
					this.SendPropertyChanged("Temperatura");
					this.OnTemperaturaChanged();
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
					this.OnExBrodChanging(value);
					this.SendPropertyChanging();
					this._ExBrod = value;
					this.SendPropertyChanged("ExBrod");
					this.OnExBrodChanged();
				}
			}
		}

		/// <summary>
		/// Non-nullable, while ViaMjestoId below is nullable; a new object writes 0 here unless a
		/// value is set.
		/// </summary>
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
					this.OnIzMjestoIdChanging(value);
					this.SendPropertyChanging();
					this._IzMjestoId = value;
					this.SendPropertyChanged("IzMjestoId");
					this.OnIzMjestoIdChanged();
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
					this.OnZaMjestoIdChanging(value);
					this.SendPropertyChanging();
					this._ZaMjestoId = value;
					this.SendPropertyChanged("ZaMjestoId");
					this.OnZaMjestoIdChanged();
				}
			}
		}

		/// <summary>
		/// Nullable, unlike IzMjestoId and ZaMjestoId; null stores SQL NULL.
		/// </summary>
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
					this.OnViaMjestoIdChanging(value);
					this.SendPropertyChanging();
					this._ViaMjestoId = value;
					this.SendPropertyChanged("ViaMjestoId");
					this.OnViaMjestoIdChanged();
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
					this.OnSmjerRobeIdChanging(value);
					this.SendPropertyChanging();
					this._SmjerRobeId = value;
					this.SendPropertyChanged("SmjerRobeId");
					this.OnSmjerRobeIdChanged();
				}
			}
		}

		/// <summary>
		/// The one NOT NULL service column; DodatnaUsluga1Id to DodatnaUsluga3Id below are nullable
		/// and may stay empty.
		/// </summary>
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
					this.OnOsnovnaUslugaIdChanging(value);
					this.SendPropertyChanging();
					this._OsnovnaUslugaId = value;
					this.SendPropertyChanged("OsnovnaUslugaId");
					this.OnOsnovnaUslugaIdChanged();
				}
			}
		}

		/// <summary>
		/// Numbered slot 1 of 3; the class sets no order or uniqueness among the three, so the same
		/// id may sit in more than one slot.
		/// </summary>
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
					this.OnDodatnaUsluga1IdChanging(value);
					this.SendPropertyChanging();
					this._DodatnaUsluga1Id = value;
					this.SendPropertyChanged("DodatnaUsluga1Id");
					this.OnDodatnaUsluga1IdChanged();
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
					this.OnDodatnaUsluga2IdChanging(value);
					this.SendPropertyChanging();
					this._DodatnaUsluga2Id = value;
					this.SendPropertyChanged("DodatnaUsluga2Id");
					this.OnDodatnaUsluga2IdChanged();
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
					this.OnDodatnaUsluga3IdChanging(value);
					this.SendPropertyChanging();
					this._DodatnaUsluga3Id = value;
					this.SendPropertyChanged("DodatnaUsluga3Id");
					this.OnDodatnaUsluga3IdChanged();
				}
			}
		}

		/// <summary>
		/// Slot 1 of 4 plain nullable ints; no association is mapped, so nothing loads or checks
		/// the row an id points to.
		/// </summary>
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
					this.OnVeznaDispozicija1IdChanging(value);
					this.SendPropertyChanging();
					this._VeznaDispozicija1Id = value;
					this.SendPropertyChanged("VeznaDispozicija1Id");
					this.OnVeznaDispozicija1IdChanged();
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
					this.OnVeznaDispozicija2IdChanging(value);
					this.SendPropertyChanging();
					this._VeznaDispozicija2Id = value;
					this.SendPropertyChanged("VeznaDispozicija2Id");
					this.OnVeznaDispozicija2IdChanged();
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
					this.OnVeznaDispozicija3IdChanging(value);
					this.SendPropertyChanging();
					this._VeznaDispozicija3Id = value;
					this.SendPropertyChanged("VeznaDispozicija3Id");
					this.OnVeznaDispozicija3IdChanged();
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
					this.OnVeznaDispozicija4IdChanging(value);
					this.SendPropertyChanging();
					this._VeznaDispozicija4Id = value;
					this.SendPropertyChanged("VeznaDispozicija4Id");
					this.OnVeznaDispozicija4IdChanged();
				}
			}
		}

		/// <summary>
		/// VarChar(MAX) text, large enough that long comments are not cut off by the column size.
		/// </summary>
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
					this.OnKomentarNaruciteljaChanging(value);
					this.SendPropertyChanging();
					this._KomentarNarucitelja = value;
					this.SendPropertyChanged("KomentarNarucitelja");
					this.OnKomentarNaruciteljaChanged();
				}
			}
		}

		/// <summary>
		/// Separate VarChar(MAX) column from KomentarNarucitelja; each is set and tracked on its
		/// own.
		/// </summary>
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
					this.OnKomentarLukeChanging(value);
					this.SendPropertyChanging();
					this._KomentarLuke = value;
					this.SendPropertyChanged("KomentarLuke");
					this.OnKomentarLukeChanged();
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
					this.OnCarinskaPrijavaChanging(value);
					this.SendPropertyChanging();
					this._CarinskaPrijava = value;
					this.SendPropertyChanged("CarinskaPrijava");
					this.OnCarinskaPrijavaChanged();
				}
			}
		}

		/// <summary>
		/// Nullable VarChar(50); the setter stores whatever string it is given without checking its
		/// format.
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
					this.OnMRNChanging(value);
					this.SendPropertyChanging();
					this._MRN = value;
					this.SendPropertyChanged("MRN");
					this.OnMRNChanged();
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
					this.OnOznakaCarinskogPostupkaChanging(value);
					this.SendPropertyChanging();
					this._OznakaCarinskogPostupka = value;
					this.SendPropertyChanged("OznakaCarinskogPostupka");
					this.OnOznakaCarinskogPostupkaChanged();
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
					this.OnOznakaPrethodnogCarinskogPostupkaChanging(value);
					this.SendPropertyChanging();
					this._OznakaPrethodnogCarinskogPostupka = value;
					this.SendPropertyChanged("OznakaPrethodnogCarinskogPostupka");
					this.OnOznakaPrethodnogCarinskogPostupkaChanged();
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
					this.OnPotvrdaCarineChanging(value);
					this.SendPropertyChanging();
					this._PotvrdaCarine = value;
					this.SendPropertyChanged("PotvrdaCarine");
					this.OnPotvrdaCarineChanged();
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
					this.OnTicanjeIdChanging(value);
					this.SendPropertyChanging();
					this._TicanjeId = value;
					this.SendPropertyChanged("TicanjeId");
					this.OnTicanjeIdChanged();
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
					this.OnRegOznaka_CIMChanging(value);
					this.SendPropertyChanging();
					this._RegOznaka_CIM = value;
					this.SendPropertyChanged("RegOznaka_CIM");
					this.OnRegOznaka_CIMChanged();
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
					this.OnKorisnik01Changing(value);
					this.SendPropertyChanging();
					this._Korisnik01 = value;
					this.SendPropertyChanged("Korisnik01");
					this.OnKorisnik01Changed();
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
					this.OnPhone01Changing(value);
					this.SendPropertyChanging();
					this._Phone01 = value;
					this.SendPropertyChanged("Phone01");
					this.OnPhone01Changed();
				}
			}
		}

		/// <summary>
		/// VarChar(15), one of the narrower text columns; longer values fail when the row is
		/// written.
		/// </summary>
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
					this.OnKontrolnikChanging(value);
					this.SendPropertyChanging();
					this._Kontrolnik = value;
					this.SendPropertyChanged("Kontrolnik");
					this.OnKontrolnikChanged();
				}
			}
		}

		/// <summary>
		/// Nullable Date column, so like Datum it drops any time of day, and null stores SQL NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KontrolnikDatum", DbType="Date")]
		public System.Nullable<System.DateTime> KontrolnikDatum
		{
			get
			{
				return this._KontrolnikDatum;
			}
			set
			{
				// Lifted comparison on Nullable<DateTime>: two nulls are equal, null versus any
				// date differs, and two dates compare by ticks only.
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
		/// Maps a Bit NOT NULL column to bool; both true and false are stored, and false is also
		/// the starting value.
		/// </summary>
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
					this.OnURaduChanging(value);
					this.SendPropertyChanging();
					this._URadu = value;
					this.SendPropertyChanged("URadu");
					this.OnURaduChanged();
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
					this.OnZadnjiKorisnikIdChanging(value);
					this.SendPropertyChanging();
					this._ZadnjiKorisnikId = value;
					this.SendPropertyChanged("ZadnjiKorisnikId");
					this.OnZadnjiKorisnikIdChanged();
				}
			}
		}

		/// <summary>
		/// The property, the name sent with PropertyChanged and the hooks OngodinaChanging and
		/// OngodinaChanged all use this lower-case name as it stands.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_godina", DbType="Int NOT NULL")]
		public int godina
		{
			get
			{
				return this._godina;
			}
			set
			{
				if ((this._godina != value))
				{
					this.OngodinaChanging(value);
					this.SendPropertyChanging();
					this._godina = value;
					this.SendPropertyChanged("godina");
					this.OngodinaChanged();
				}
			}
		}

		/// <summary>
		/// Nullable int column, separate from ZadnjiKorisnikId; nothing here links or syncs the
		/// two.
		/// </summary>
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
					this.OnZadnjiKorisnik01Changing(value);
					this.SendPropertyChanging();
					this._ZadnjiKorisnik01 = value;
					this.SendPropertyChanged("ZadnjiKorisnik01");
					this.OnZadnjiKorisnik01Changed();
				}
			}
		}

		/// <summary>
		/// A DateTime column only holds dates from 1753 on, so DateTime.MinValue or any earlier
		/// date fails on write, and stored times are rounded to steps of about 3 milliseconds, so a
		/// reloaded value can differ slightly from the one assigned.
		/// </summary>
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
					this.OnDatum01Changing(value);
					this.SendPropertyChanging();
					this._Datum01 = value;
					this.SendPropertyChanged("Datum01");
					this.OnDatum01Changed();
				}
			}
		}

		/// <summary>
		/// Nullable VarChar(50) kept alongside VeznaDispozicija1Id; the class does not derive it
		/// from that id or keep the two in step.
		/// </summary>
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
					this.OnVeznaDispozicija1DokumentOznakaChanging(value);
					this.SendPropertyChanging();
					this._VeznaDispozicija1DokumentOznaka = value;
					this.SendPropertyChanged("VeznaDispozicija1DokumentOznaka");
					this.OnVeznaDispozicija1DokumentOznakaChanged();
				}
			}
		}

		/// <summary>
		/// Nullable int stored independently of VeznaDispozicija1Id and
		/// VeznaDispozicija1DokumentOznaka; setting one does not update the others.
		/// </summary>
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
					this.OnVeznaDispozicija1DokumentBrojChanging(value);
					this.SendPropertyChanging();
					this._VeznaDispozicija1DokumentBroj = value;
					this.SendPropertyChanged("VeznaDispozicija1DokumentBroj");
					this.OnVeznaDispozicija1DokumentBrojChanged();
				}
			}
		}

		/// <summary>
		/// Raised just before a field is overwritten, with the shared empty-name args; a change
		/// tracker subscribes here to copy the old state.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised just after a field is overwritten, with the name of the property that changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called by every setter before its assignment; it is virtual, so a subclass can add work,
		/// but an override that skips this base call would keep subscribers from seeing changes.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscriber, as on an object that no change tracker watches, nothing is
			// raised and the setter still stores the value.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds a new args object per call holding the property name, unlike the shared instance
		/// used for PropertyChanging.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			// The null check keeps a setter from failing on an object with no listeners; the value
			// has already been stored by this point either way.
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
