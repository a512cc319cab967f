namespace Data01 {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="Dispozicija")]
	public class WelvetiaDataContext : System.Data.Linq.DataContext {
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		public WelvetiaDataContext() : 
				base(handling.connString, mappingSource) {
			System.Configuration.Configuration oCfg = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None);
			System.Configuration.ConnectionStringsSection connectionStringsSection = (System.Configuration.ConnectionStringsSection)oCfg.GetSection("connectionStrings");
			System.Configuration.ConnectionStringSettings connSetting = connectionStringsSection.ConnectionStrings["MySqlConnection"];
			if (connSetting != null) {
				connSetting.ConnectionString = handling.connString;
				try {
					oCfg.Save();
				} catch (System.Configuration.ConfigurationErrorsException) {
				}
				System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
			}
		}
		
		public WelvetiaDataContext(string connection) : 
				base(connection, mappingSource) {
		}
		
		public WelvetiaDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource) {
		}
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected void OnPropertyChanged(string name)
		{
		    PropertyChangedEventHandler h = PropertyChanged;
		    if (h != null) h(this, new PropertyChangedEventArgs(name));
		}
		
		public WelvetiaDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource) {
		}
		
		public WelvetiaDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource) {
		}
		
		public System.Data.Linq.Table<Usluga> Uslugas {
			get {
				return this.GetTable<Usluga>();
			}
		}
		
		public System.Data.Linq.Table<Mjesto01> Mjesto01s {
			get {
				return this.GetTable<Mjesto01>();
			}
		}
		
		public System.Data.Linq.Table<vw_Mjesto> vw_Mjestos {
			get {
				return this.GetTable<vw_Mjesto>();
			}
		}
		
		public System.Data.Linq.Table<Nivo1> Nivo1s {
			get {
				return this.GetTable<Nivo1>();
			}
		}
		
		public System.Data.Linq.Table<Nivo2> Nivo2s {
			get {
				return this.GetTable<Nivo2>();
			}
		}
		
		public System.Data.Linq.Table<Prilog> Prilogs {
			get {
				return this.GetTable<Prilog>();
			}
		}
		
		public System.Data.Linq.Table<GrupaPartnera> GrupaPartneras {
			get {
				return this.GetTable<GrupaPartnera>();
			}
		}
		
		public System.Data.Linq.Table<KNT_Stanje> KNT_Stanjes {
			get {
				return this.GetTable<KNT_Stanje>();
			}
		}
		
		public System.Data.Linq.Table<KNT_Tip> KNT_Tips {
			get {
				return this.GetTable<KNT_Tip>();
			}
		}
		
		public System.Data.Linq.Table<PakiranjeJmj> PakiranjeJmjs {
			get {
				return this.GetTable<PakiranjeJmj>();
			}
		}
		
		public System.Data.Linq.Table<StatusRobe> StatusRobes {
			get {
				return this.GetTable<StatusRobe>();
			}
		}
		
		public System.Data.Linq.Table<vw_DodatnaUsluga> vw_DodatnaUslugas {
			get {
				return this.GetTable<vw_DodatnaUsluga>();
			}
		}
		
		public System.Data.Linq.Table<vw_Komentar> vw_Komentars {
			get {
				return this.GetTable<vw_Komentar>();
			}
		}
		
		public System.Data.Linq.Table<VrstaDokumenta> VrstaDokumentas {
			get {
				return this.GetTable<VrstaDokumenta>();
			}
		}
		
		public System.Data.Linq.Table<TipDokumenta> TipDokumentas {
			get {
				return this.GetTable<TipDokumenta>();
			}
		}
		
		public System.Data.Linq.Table<MyPrint> MyPrints {
			get {
				return this.GetTable<MyPrint>();
			}
		}

		public System.Data.Linq.Table<StatusPredmeta> StatusPredmetas
		{
			get
			{
				return this.GetTable<StatusPredmeta>();
			}
		}
		
		public System.Data.Linq.Table<Drzava> Drzavas {
			get {
				return this.GetTable<Drzava>();
			}
		}
		
		public System.Data.Linq.Table<Mjesto> Mjestos {
			get {
				return this.GetTable<Mjesto>();
			}
		}
		
		public System.Data.Linq.Table<VrstaPartnera> VrstaPartneras {
			get {
				return this.GetTable<VrstaPartnera>();
			}
		}
		
		public System.Data.Linq.Table<Ugovor> Ugovors {
			get {
				return this.GetTable<Ugovor>();
			}
		}
		
		public System.Data.Linq.Table<SmjerRobe> SmjerRobes {
			get {
				return this.GetTable<SmjerRobe>();
			}
		}
		
		public System.Data.Linq.Table<Ticanje> Ticanjes {
			get {
				return this.GetTable<Ticanje>();
			}
		}
		
		public System.Data.Linq.Table<vw_Ticanje> vw_Ticanjes {
			get {
				return this.GetTable<vw_Ticanje>();
			}
		}
		
		public System.Data.Linq.Table<StatusDokumenta> StatusDokumentas {
			get {
				return this.GetTable<StatusDokumenta>();
			}
		}
		
		public System.Data.Linq.Table<PoslovniSubjekt> PoslovniSubjekts {
			get {
				return this.GetTable<PoslovniSubjekt>();
			}
		}
		
		public System.Data.Linq.Table<Partner> Partners {
			get {
				return this.GetTable<Partner>();
			}
		}
		
		public System.Data.Linq.Table<Predmet> Predmets {
			get {
				return this.GetTable<Predmet>();
			}
		}
		
		public System.Data.Linq.Table<vw_Predmet> vw_Predmets {
			get {
				return this.GetTable<vw_Predmet>();
			}
		}
		
		public System.Data.Linq.Table<aspnet_Membership> aspnet_Memberships {
			get {
				return this.GetTable<aspnet_Membership>();
			}
		}
		
		public System.Data.Linq.Table<vw_MainDispozicija01> vw_MainDispozicija01s {
			get {
				return this.GetTable<vw_MainDispozicija01>();
			}
		}
		
		public System.Data.Linq.Table<vw_PrintUkupno01> vw_PrintUkupno01s {
			get {
				return this.GetTable<vw_PrintUkupno01>();
			}
		}
		
		public System.Data.Linq.Table<VrstaPakiranja> VrstaPakiranjas {
			get {
				return this.GetTable<VrstaPakiranja>();
			}
		}
		
		public System.Data.Linq.Table<DispozicijaPrilog> DispozicijaPrilogs {
			get {
				return this.GetTable<DispozicijaPrilog>();
			}
		}
		
		public System.Data.Linq.Table<vw_DispozicijaPrilog> vw_DispozicijaPrilogs {
			get {
				return this.GetTable<vw_DispozicijaPrilog>();
			}
		}
		
		public System.Data.Linq.Table<vw_Partner> vw_Partners {
			get {
				return this.GetTable<vw_Partner>();
			}
		}
		
		public System.Data.Linq.Table<vw_PrintUkupnoJmj> vw_PrintUkupnoJmjs {
			get {
				return this.GetTable<vw_PrintUkupnoJmj>();
			}
		}
		
		public System.Data.Linq.Table<vw_PrintUkupno> vw_PrintUkupnos {
			get {
				return this.GetTable<vw_PrintUkupno>();
			}
		}
		
		public System.Data.Linq.Table<vw_Carina> vw_Carinas {
			get {
				return this.GetTable<vw_Carina>();
			}
		}
		
		public System.Data.Linq.Table<DispozicijaRoba> DispozicijaRobas {
			get {
				return this.GetTable<DispozicijaRoba>();
			}
		}
		
		public System.Data.Linq.Table<vw_DispozicijaRoba> vw_DispozicijaRobas {
			get {
				return this.GetTable<vw_DispozicijaRoba>();
			}
		}
		
		public System.Data.Linq.Table<DispozicijaKNT> DispozicijaKNTs {
			get {
				return this.GetTable<DispozicijaKNT>();
			}
		}
		
		public System.Data.Linq.Table<vw_DispozicijaKNT> vw_DispozicijaKNTs {
			get {
				return this.GetTable<vw_DispozicijaKNT>();
			}
		}
		
		public System.Data.Linq.Table<DispozicijaRobaKNT> DispozicijaRobaKNTs {
			get {
				return this.GetTable<DispozicijaRobaKNT>();
			}
		}
		
		public System.Data.Linq.Table<vw_DispozicijaRobaKNT> vw_DispozicijaRobaKNTs {
			get {
				return this.GetTable<vw_DispozicijaRobaKNT>();
			}
		}
		
		public System.Data.Linq.Table<Korisnik> Korisniks {
			get {
				return this.GetTable<Korisnik>();
			}
		}
		
		public System.Data.Linq.Table<vw_Korisnik> vw_Korisniks {
			get {
				return this.GetTable<vw_Korisnik>();
			}
		}
		
		public System.Data.Linq.Table<vw_Print> vw_Prints {
			get {
				return this.GetTable<vw_Print>();
			}
		}
		
		public System.Data.Linq.Table<Dokument> Dokuments {
			get {
				return this.GetTable<Dokument>();
			}
		}
		
		public System.Data.Linq.Table<vw_Dokument> vw_Dokuments {
			get {
				return this.GetTable<vw_Dokument>();
			}
		}
		
		public System.Data.Linq.Table<vw_PredmetDispozicijaKNTBroj> vw_PredmetDispozicijaKNTBrojs {
			get {
				return this.GetTable<vw_PredmetDispozicijaKNTBroj>();
			}
		}
		
		public System.Data.Linq.Table<vw_PredmetDispozicijaKNT> vw_PredmetDispozicijaKNTs {
			get {
				return this.GetTable<vw_PredmetDispozicijaKNT>();
			}
		}
		
		public System.Data.Linq.Table<DokumentBroj> DokumentBrojs {
			get {
				return this.GetTable<DokumentBroj>();
			}
		}
		
		public System.Data.Linq.Table<Print> Prints {
			get {
				return this.GetTable<Print>();
			}
		}
		
		public System.Data.Linq.Table<KorisnikPrint> KorisnikPrints {
			get {
				return this.GetTable<KorisnikPrint>();
			}
		}
		
		public System.Data.Linq.Table<vw_MainDispozicija> vw_MainDispozicijas {
			get {
				return this.GetTable<vw_MainDispozicija>();
			}
		}
		
		public System.Data.Linq.Table<vw_Dispozicija> vw_Dispozicijas {
			get {
				return this.GetTable<vw_Dispozicija>();
			}
		}
		
		public System.Data.Linq.Table<Dispozicija> Dispozicijas {
			get {
				return this.GetTable<Dispozicija>();
			}
		}
		
		public System.Data.Linq.Table<vw_Dispozicija01> vw_Dispozicija01s {
			get {
				return this.GetTable<vw_Dispozicija01>();
			}
		}
		
		public System.Data.Linq.Table<vw_MainDispozicijaKNT> vw_MainDispozicijaKNTs {
			get {
				return this.GetTable<vw_MainDispozicijaKNT>();
			}
		}
		
		public System.Data.Linq.Table<vw_DispozicijaChecksum> vw_DispozicijaChecksums {
			get {
				return this.GetTable<vw_DispozicijaChecksum>();
			}
		}
		
		public System.Data.Linq.Table<DispozicijaCarinskiPostupak> DispozicijaCarinskiPostupaks {
			get {
				return this.GetTable<DispozicijaCarinskiPostupak>();
			}
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.EmptyIspravePriloga")]
		public int EmptyIspravePriloga([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> dispozicijaId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> dispozicijaPrilogId) {
			return ((int)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), dispozicijaId, dispozicijaPrilogId).ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.GetBrojOtvorenihDispozicija")]
		public ISingleResult<GetBrojOtvorenihDispozicijaResult> GetBrojOtvorenihDispozicija([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> predmetId) {
			return ((ISingleResult<GetBrojOtvorenihDispozicijaResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), predmetId).ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.PrintUkupnoJmj")]
		public ISingleResult<vw_PrintUkupnoJmj> PrintUkupnoJmj([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(4)")] string mjesto01, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> predmetId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> klijentId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> grupaPlatiteljaId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> datumOd, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> datumDo, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string oznaka) {
			return ((ISingleResult<vw_PrintUkupnoJmj>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), mjesto01, predmetId, klijentId, grupaPlatiteljaId, datumOd, datumDo, oznaka).ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.GetPredmetiPrint")]
		public ISingleResult<vw_Predmet> GetPredmetiPrint([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> klijentId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> grupaPlatiteljaId) {
			return ((ISingleResult<vw_Predmet>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), klijentId, grupaPlatiteljaId).ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.PrintUkupno")]
		public ISingleResult<vw_PrintUkupno> PrintUkupno([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(4)")] string mjesto01, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> predmetId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> klijentId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> grupaPlatiteljaId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> datumOd, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> datumDo, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string oznaka) {
			return ((ISingleResult<vw_PrintUkupno>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), mjesto01, predmetId, klijentId, grupaPlatiteljaId, datumOd, datumDo, oznaka).ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.Print01")]
		public ISingleResult<vw_Print> Print01([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(4)")] string mjesto01, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> predmetId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Bit")] System.Nullable<bool> ulazne, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> klijentId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> grupaPlatiteljaId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> datumOd, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> datumDo, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string oznaka, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string oznakaCarinskog) {
			return ((ISingleResult<vw_Print>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), mjesto01, predmetId, ulazne, klijentId, grupaPlatiteljaId, datumOd, datumDo, oznaka, oznakaCarinskog).ReturnValue));
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Usluga")]
	public partial class Usluga : INotifyPropertyChanging, INotifyPropertyChanged {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _UslugaId;

	    private string _Oznaka;
		
		private string _Opis;
		
		partial void OnCreated();
		partial void OnUslugaIdChanging(int value);
		partial void OnUslugaIdChanged();
		partial void OnOznakaChanging(string value);
		partial void OnOznakaChanged();
		partial void OnOpisChanging(string value);
		partial void OnOpisChanged();
		
		public Usluga() {
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UslugaId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int UslugaId {
			get {
				return this._UslugaId;
			}
			set {
				if ((this._UslugaId != value)) {
					this.OnUslugaIdChanging(value);
					this.SendPropertyChanging();
					this._UslugaId = value;
					this.SendPropertyChanged("UslugaId");
					this.OnUslugaIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Oznaka", DbType="VarChar(4) NOT NULL", CanBeNull=false)]
		public string Oznaka {
			get {
				return this._Oznaka;
			}
			set {
				if ((this._Oznaka != value)) {
					this.OnOznakaChanging(value);
					this.SendPropertyChanging();
					this._Oznaka = value;
					this.SendPropertyChanged("Oznaka");
					this.OnOznakaChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Opis", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string Opis {
			get {
				return this._Opis;
			}
			set {
				if ((this._Opis != value)) {
					this.OnOpisChanging(value);
					this.SendPropertyChanging();
					this._Opis = value;
					this.SendPropertyChanged("Opis");
					this.OnOpisChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Mjesto01")]
	public partial class Mjesto01 : INotifyPropertyChanging, INotifyPropertyChanged {

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private string _Oznaka;

        private string _Opis;

        partial void OnCreated();
        partial void OnOznakaChanging(string value);
        partial void OnOznakaChanged();
        partial void OnOpisChanging(string value);
        partial void OnOpisChanged();

        public Mjesto01()
        {
            OnCreated();
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Oznaka", DbType = "VarChar(4) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Opis", DbType = "VarChar(50)")]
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
}
#pragma warning restore 1591
