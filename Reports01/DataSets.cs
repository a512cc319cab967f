// Typed data sets of the reports: the tables and columns that the program fills for the report
// files, in the form of Visual Studio's typed DataSets.
using System;
using System.Data;

namespace Reports01
{
    public partial class DataSet1 : DataSet
    {
        public DataSet1()
        {
            DataSetName = "DataSet1";
            Tables.Add(new vw_Dispozicija_ReportDataTable());
            Tables.Add(new vw_DispozicijaRobaDataTable());
            Tables.Add(new vw_DispozicijaKNTDataTable());
            Tables.Add(new vw_DispozicijaPrilogDataTable());
            Tables.Add(new DispozicijaPrethodniCarinskiDataTable());
            Tables.Add(new PredmetDataTable());
        }

        public vw_Dispozicija_ReportDataTable vw_Dispozicija_Report { get { return (vw_Dispozicija_ReportDataTable)Tables["vw_Dispozicija_Report"]; } }

        public vw_DispozicijaRobaDataTable vw_DispozicijaRoba { get { return (vw_DispozicijaRobaDataTable)Tables["vw_DispozicijaRoba"]; } }

        public vw_DispozicijaKNTDataTable vw_DispozicijaKNT { get { return (vw_DispozicijaKNTDataTable)Tables["vw_DispozicijaKNT"]; } }

        public vw_DispozicijaPrilogDataTable vw_DispozicijaPrilog { get { return (vw_DispozicijaPrilogDataTable)Tables["vw_DispozicijaPrilog"]; } }

        public DispozicijaPrethodniCarinskiDataTable DispozicijaPrethodniCarinski { get { return (DispozicijaPrethodniCarinskiDataTable)Tables["DispozicijaPrethodniCarinski"]; } }

        public PredmetDataTable Predmet { get { return (PredmetDataTable)Tables["Predmet"]; } }

        public partial class vw_Dispozicija_ReportDataTable : TypedTableBase<vw_Dispozicija_ReportRow>
        {
            /// <summary>
            /// Defines the columns in a fixed order, and that order is also the order of Columns
            /// and of each row's ItemArray: DispozicijaId is at index 0, DokumentId at 1, and so
            /// on. The row properties below unbox to the types given here, so changing a column
            /// type without changing its property makes that getter throw InvalidCastException.
            /// </summary>
            public vw_Dispozicija_ReportDataTable()
            {
                // The DataSet1 accessor finds this table by this exact name, so the two strings
                // must stay equal.
                TableName = "vw_Dispozicija_Report";
                // No column here gets a DefaultValue or AllowDBNull set to false. A row from
                // NewRow therefore starts with DBNull in every cell, and the int, DateTime and
                // bool getters of such a row throw until their values are set.
                Columns.Add("DispozicijaId", typeof(int));
                Columns.Add("DokumentId", typeof(int));
                Columns.Add("StatusDokumentaId", typeof(int));
                Columns.Add("PredmetId", typeof(int));
                Columns.Add("NaruciteljId", typeof(int));
                Columns.Add("PlatiteljId", typeof(int));
                Columns.Add("IzMjestoId", typeof(int));
                Columns.Add("ZaMjestoId", typeof(int));
                Columns.Add("OsnovnaUslugaId", typeof(int));
                // Broj is an int here, while Broj01 below is a string and vw_DispozicijaKNT has
                // Broj as a string. Code that copies values between these tables has to convert
                // them rather than assign them directly.
                Columns.Add("Broj", typeof(int));
                Columns.Add("Broj01", typeof(string));
                // Datum and KontrolnikDatum are the DateTime columns of this table. Both read
                // through getters that throw on DBNull, so a report that prints them needs every
                // row to carry a date, or it must test IsNull first.
                Columns.Add("Datum", typeof(DateTime));
                Columns.Add("Vrijeme", typeof(string));
                Columns.Add("VrstaDokumenta", typeof(string));
                Columns.Add("VrstaPrometa", typeof(string));
                Columns.Add("DokumentOpis01", typeof(string));
                Columns.Add("StatusDokumenta", typeof(string));
                Columns.Add("Mjesto01", typeof(string));
                Columns.Add("Predmet", typeof(string));
                Columns.Add("Narucitelj", typeof(string));
                Columns.Add("Platitelj", typeof(string));
                Columns.Add("OIB", typeof(string));
                Columns.Add("OIB01", typeof(string));
                Columns.Add("OIB001", typeof(string));
                Columns.Add("Agent", typeof(string));
                Columns.Add("Brodar", typeof(string));
                Columns.Add("Brod", typeof(string));
                Columns.Add("ExBrod", typeof(string));
                Columns.Add("RegOznaka_CIM", typeof(string));
                Columns.Add("Booking", typeof(string));
                Columns.Add("Teretnica", typeof(string));
                Columns.Add("IMO_Klasa", typeof(string));
                Columns.Add("Temperatura", typeof(string));
                Columns.Add("Ime", typeof(string));
                Columns.Add("Prezime", typeof(string));
                Columns.Add("Korisnik01", typeof(string));
                Columns.Add("Phone", typeof(string));
                Columns.Add("Phone01", typeof(string));
                Columns.Add("Iz", typeof(string));
                Columns.Add("Za", typeof(string));
                Columns.Add("Via", typeof(string));
                Columns.Add("SmjerRobe", typeof(string));
                Columns.Add("Usluga", typeof(string));
                Columns.Add("DodatnaUsluga1", typeof(string));
                Columns.Add("DodatnaUsluga2", typeof(string));
                Columns.Add("DodatnaUsluga3", typeof(string));
                Columns.Add("VeznaDispozicija1", typeof(string));
                Columns.Add("Nivo1Naziv", typeof(string));
                Columns.Add("Nivo2Naziv", typeof(string));
                Columns.Add("NacinPlacanja", typeof(string));
                Columns.Add("CarinskaPrijava", typeof(string));
                Columns.Add("MRN", typeof(string));
                Columns.Add("OznakaCarinskogPostupka", typeof(string));
                Columns.Add("OznakaPrethodnogCarinskogPostupka", typeof(string));
                Columns.Add("PozicijskaMapa", typeof(string));
                Columns.Add("Kontrolnik", typeof(string));
                Columns.Add("KontrolnikDatum", typeof(DateTime));
                Columns.Add("KomentarLuke", typeof(string));
                Columns.Add("KomentarNarucitelja", typeof(string));
                Columns.Add("PoslovniSubjekt", typeof(string));
                Columns.Add("BrojIspostave", typeof(string));
                // The last four columns are bools. Their getters throw on DBNull instead of
                // returning false, so each row must have all four set before anything reads them
                // through the typed properties.
                Columns.Add("Zatvorena", typeof(bool));
                Columns.Add("Objekt", typeof(bool));
                Columns.Add("Prilog", typeof(bool));
                Columns.Add("ImaPrehodnih", typeof(bool));
            }

            /// <summary>
            /// Returns Rows.Count. That count includes rows marked Deleted until AcceptChanges
            /// removes them, and it leaves out rows made by NewRow but never added.
            /// </summary>
            public int Count { get { return Rows.Count; } }

            /// <summary>
            /// NewRow builds the row through NewRowFromBuilder below, and that is why this cast
            /// succeeds. The returned row is Detached: it has this table's columns, all DBNull, but
            /// it is not in Rows until it is passed to Addvw_Dispozicija_ReportRow.
            /// </summary>
            public vw_Dispozicija_ReportRow Newvw_Dispozicija_ReportRow()
            {
                return (vw_Dispozicija_ReportRow)NewRow();
            }

            /// <summary>
            /// DataRowCollection.Add throws ArgumentException when the row already belongs to this
            /// or another table, so each row can be added once. A successful add changes the row
            /// state from Detached to Added.
            /// </summary>
            public void Addvw_Dispozicija_ReportRow(vw_Dispozicija_ReportRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// DataTable.Clone and Copy call CreateInstance to create the new table. Returning this
            /// class keeps the copy typed, so its rows can still be cast to
            /// vw_Dispozicija_ReportRow and the DataSet1 accessor's cast still holds on a cloned
            /// set.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new vw_Dispozicija_ReportDataTable();
            }

            /// <summary>
            /// DataTable uses this type when it creates row arrays, such as the array returned by
            /// Select. It must name the same class that NewRowFromBuilder constructs, or storing
            /// rows in that array fails.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(vw_Dispozicija_ReportRow);
            }

            /// <summary>
            /// Every row the table makes comes from here, whether through NewRow, Rows.Add with
            /// values, or Load. Without this override the rows would be plain DataRow objects: the
            /// cast in Newvw_Dispozicija_ReportRow would throw, and enumerating the table as
            /// TypedTableBase of this row type would fail.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_Dispozicija_ReportRow(builder);
            }
        }

        public partial class vw_Dispozicija_ReportRow : DataRow
        {
            /// <summary>
            /// The constructor is internal, so code outside this assembly can get rows only from
            /// the table. The builder binds the row to its table, which is why the string indexer
            /// and IsNull calls below resolve against this table's columns.
            /// </summary>
            internal vw_Dispozicija_ReportRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Each int property checks IsNull by column name first and throws
            /// StrongTypingException when the cell holds DBNull, because an int cannot carry that
            /// state. Otherwise it unboxes the stored value. The setter goes through the row
            /// indexer, which raises the table's ColumnChanging and ColumnChanged events.
            /// </summary>
            public int DispozicijaId
            {
                get { return IsNull("DispozicijaId") ? throw new StrongTypingException("The value for column 'DispozicijaId' in table 'vw_Dispozicija_Report' is DBNull.", null) : (int)this["DispozicijaId"]; }
                set { this["DispozicijaId"] = value; }
            }

            public int DokumentId
            {
                get { return IsNull("DokumentId") ? throw new StrongTypingException("The value for column 'DokumentId' in table 'vw_Dispozicija_Report' is DBNull.", null) : (int)this["DokumentId"]; }
                set { this["DokumentId"] = value; }
            }

            public int StatusDokumentaId
            {
                get { return IsNull("StatusDokumentaId") ? throw new StrongTypingException("The value for column 'StatusDokumentaId' in table 'vw_Dispozicija_Report' is DBNull.", null) : (int)this["StatusDokumentaId"]; }
                set { this["StatusDokumentaId"] = value; }
            }

            public int PredmetId
            {
                get { return IsNull("PredmetId") ? throw new StrongTypingException("The value for column 'PredmetId' in table 'vw_Dispozicija_Report' is DBNull.", null) : (int)this["PredmetId"]; }
                set { this["PredmetId"] = value; }
            }

            public int NaruciteljId
            {
                get { return IsNull("NaruciteljId") ? throw new StrongTypingException("The value for column 'NaruciteljId' in table 'vw_Dispozicija_Report' is DBNull.", null) : (int)this["NaruciteljId"]; }
                set { this["NaruciteljId"] = value; }
            }

            public int PlatiteljId
            {
                get { return IsNull("PlatiteljId") ? throw new StrongTypingException("The value for column 'PlatiteljId' in table 'vw_Dispozicija_Report' is DBNull.", null) : (int)this["PlatiteljId"]; }
                set { this["PlatiteljId"] = value; }
            }

            public int IzMjestoId
            {
                get { return IsNull("IzMjestoId") ? throw new StrongTypingException("The value for column 'IzMjestoId' in table 'vw_Dispozicija_Report' is DBNull.", null) : (int)this["IzMjestoId"]; }
                set { this["IzMjestoId"] = value; }
            }

            public int ZaMjestoId
            {
                get { return IsNull("ZaMjestoId") ? throw new StrongTypingException("The value for column 'ZaMjestoId' in table 'vw_Dispozicija_Report' is DBNull.", null) : (int)this["ZaMjestoId"]; }
                set { this["ZaMjestoId"] = value; }
            }

            public int OsnovnaUslugaId
            {
                get { return IsNull("OsnovnaUslugaId") ? throw new StrongTypingException("The value for column 'OsnovnaUslugaId' in table 'vw_Dispozicija_Report' is DBNull.", null) : (int)this["OsnovnaUslugaId"]; }
                set { this["OsnovnaUslugaId"] = value; }
            }

            public int Broj
            {
                get { return IsNull("Broj") ? throw new StrongTypingException("The value for column 'Broj' in table 'vw_Dispozicija_Report' is DBNull.", null) : (int)this["Broj"]; }
                set { this["Broj"] = value; }
            }

            /// <summary>
            /// The string properties take the other path: on DBNull the getter returns null instead
            /// of throwing. A fresh row therefore reads null for Broj01 but throws for Broj.
            /// </summary>
            public string Broj01
            {
                get { return IsNull("Broj01") ? null : (string)this["Broj01"]; }
                set { this["Broj01"] = value; }
            }

            /// <summary>
            /// Reading Datum on a row where it was never set throws StrongTypingException. To clear
            /// it again, assign DBNull.Value through the row indexer, the same way
            /// SetKontrolnikDatumNull does for KontrolnikDatum.
            /// </summary>
            public DateTime Datum
            {
                get { return IsNull("Datum") ? throw new StrongTypingException("The value for column 'Datum' in table 'vw_Dispozicija_Report' is DBNull.", null) : (DateTime)this["Datum"]; }
                set { this["Datum"] = value; }
            }

            public string Vrijeme
            {
                get { return IsNull("Vrijeme") ? null : (string)this["Vrijeme"]; }
                set { this["Vrijeme"] = value; }
            }

            public string VrstaDokumenta
            {
                get { return IsNull("VrstaDokumenta") ? null : (string)this["VrstaDokumenta"]; }
                set { this["VrstaDokumenta"] = value; }
            }

            public string VrstaPrometa
            {
                get { return IsNull("VrstaPrometa") ? null : (string)this["VrstaPrometa"]; }
                set { this["VrstaPrometa"] = value; }
            }

            public string DokumentOpis01
            {
                get { return IsNull("DokumentOpis01") ? null : (string)this["DokumentOpis01"]; }
                set { this["DokumentOpis01"] = value; }
            }

            public string StatusDokumenta
            {
                get { return IsNull("StatusDokumenta") ? null : (string)this["StatusDokumenta"]; }
                set { this["StatusDokumenta"] = value; }
            }

            public string Mjesto01
            {
                get { return IsNull("Mjesto01") ? null : (string)this["Mjesto01"]; }
                set { this["Mjesto01"] = value; }
            }

            public string Predmet
            {
                get { return IsNull("Predmet") ? null : (string)this["Predmet"]; }
                set { this["Predmet"] = value; }
            }

            public string Narucitelj
            {
                get { return IsNull("Narucitelj") ? null : (string)this["Narucitelj"]; }
                set { this["Narucitelj"] = value; }
            }

            public string Platitelj
            {
                get { return IsNull("Platitelj") ? null : (string)this["Platitelj"]; }
                set { this["Platitelj"] = value; }
            }

            /// <summary>
            /// OIB, OIB01 and OIB001 are three independent string columns. Each one returns null
            /// separately when its own cell is DBNull.
            /// </summary>
            public string OIB
            {
                get { return IsNull("OIB") ? null : (string)this["OIB"]; }
                set { this["OIB"] = value; }
            }

            public string OIB01
            {
                get { return IsNull("OIB01") ? null : (string)this["OIB01"]; }
                set { this["OIB01"] = value; }
            }

            public string OIB001
            {
                get { return IsNull("OIB001") ? null : (string)this["OIB001"]; }
                set { this["OIB001"] = value; }
            }

            public string Agent
            {
                get { return IsNull("Agent") ? null : (string)this["Agent"]; }
                set { this["Agent"] = value; }
            }

            public string Brodar
            {
                get { return IsNull("Brodar") ? null : (string)this["Brodar"]; }
                set { this["Brodar"] = value; }
            }

            public string Brod
            {
                get { return IsNull("Brod") ? null : (string)this["Brod"]; }
                set { this["Brod"] = value; }
            }

            public string ExBrod
            {
                get { return IsNull("ExBrod") ? null : (string)this["ExBrod"]; }
                set { this["ExBrod"] = value; }
            }

            public string RegOznaka_CIM
            {
                get { return IsNull("RegOznaka_CIM") ? null : (string)this["RegOznaka_CIM"]; }
                set { this["RegOznaka_CIM"] = value; }
            }

            public string Booking
            {
                get { return IsNull("Booking") ? null : (string)this["Booking"]; }
                set { this["Booking"] = value; }
            }

            public string Teretnica
            {
                get { return IsNull("Teretnica") ? null : (string)this["Teretnica"]; }
                set { this["Teretnica"] = value; }
            }

            public string IMO_Klasa
            {
                get { return IsNull("IMO_Klasa") ? null : (string)this["IMO_Klasa"]; }
                set { this["IMO_Klasa"] = value; }
            }

            public string Temperatura
            {
                get { return IsNull("Temperatura") ? null : (string)this["Temperatura"]; }
                set { this["Temperatura"] = value; }
            }

            public string Ime
            {
                get { return IsNull("Ime") ? null : (string)this["Ime"]; }
                set { this["Ime"] = value; }
            }

            public string Prezime
            {
                get { return IsNull("Prezime") ? null : (string)this["Prezime"]; }
                set { this["Prezime"] = value; }
            }

            public string Korisnik01
            {
                get { return IsNull("Korisnik01") ? null : (string)this["Korisnik01"]; }
                set { this["Korisnik01"] = value; }
            }

            public string Phone
            {
                get { return IsNull("Phone") ? null : (string)this["Phone"]; }
                set { this["Phone"] = value; }
            }

            public string Phone01
            {
                get { return IsNull("Phone01") ? null : (string)this["Phone01"]; }
                set { this["Phone01"] = value; }
            }

            public string Iz
            {
                get { return IsNull("Iz") ? null : (string)this["Iz"]; }
                set { this["Iz"] = value; }
            }

            public string Za
            {
                get { return IsNull("Za") ? null : (string)this["Za"]; }
                set { this["Za"] = value; }
            }

            public string Via
            {
                get { return IsNull("Via") ? null : (string)this["Via"]; }
                set { this["Via"] = value; }
            }

            public string SmjerRobe
            {
                get { return IsNull("SmjerRobe") ? null : (string)this["SmjerRobe"]; }
                set { this["SmjerRobe"] = value; }
            }

            public string Usluga
            {
                get { return IsNull("Usluga") ? null : (string)this["Usluga"]; }
                set { this["Usluga"] = value; }
            }

            public string DodatnaUsluga1
            {
                get { return IsNull("DodatnaUsluga1") ? null : (string)this["DodatnaUsluga1"]; }
                set { this["DodatnaUsluga1"] = value; }
            }

            public string DodatnaUsluga2
            {
                get { return IsNull("DodatnaUsluga2") ? null : (string)this["DodatnaUsluga2"]; }
                set { this["DodatnaUsluga2"] = value; }
            }

            public string DodatnaUsluga3
            {
                get { return IsNull("DodatnaUsluga3") ? null : (string)this["DodatnaUsluga3"]; }
                set { this["DodatnaUsluga3"] = value; }
            }

            public string VeznaDispozicija1
            {
                get { return IsNull("VeznaDispozicija1") ? null : (string)this["VeznaDispozicija1"]; }
                set { this["VeznaDispozicija1"] = value; }
            }

            public string Nivo1Naziv
            {
                get { return IsNull("Nivo1Naziv") ? null : (string)this["Nivo1Naziv"]; }
                set { this["Nivo1Naziv"] = value; }
            }

            public string Nivo2Naziv
            {
                get { return IsNull("Nivo2Naziv") ? null : (string)this["Nivo2Naziv"]; }
                set { this["Nivo2Naziv"] = value; }
            }

            public string NacinPlacanja
            {
                get { return IsNull("NacinPlacanja") ? null : (string)this["NacinPlacanja"]; }
                set { this["NacinPlacanja"] = value; }
            }

            public string CarinskaPrijava
            {
                get { return IsNull("CarinskaPrijava") ? null : (string)this["CarinskaPrijava"]; }
                set { this["CarinskaPrijava"] = value; }
            }

            public string MRN
            {
                get { return IsNull("MRN") ? null : (string)this["MRN"]; }
                set { this["MRN"] = value; }
            }

            public string OznakaCarinskogPostupka
            {
                get { return IsNull("OznakaCarinskogPostupka") ? null : (string)this["OznakaCarinskogPostupka"]; }
                set { this["OznakaCarinskogPostupka"] = value; }
            }

            public string OznakaPrethodnogCarinskogPostupka
            {
                get { return IsNull("OznakaPrethodnogCarinskogPostupka") ? null : (string)this["OznakaPrethodnogCarinskogPostupka"]; }
                set { this["OznakaPrethodnogCarinskogPostupka"] = value; }
            }

            public string PozicijskaMapa
            {
                get { return IsNull("PozicijskaMapa") ? null : (string)this["PozicijskaMapa"]; }
                set { this["PozicijskaMapa"] = value; }
            }

            public string Kontrolnik
            {
                get { return IsNull("Kontrolnik") ? null : (string)this["Kontrolnik"]; }
                set { this["Kontrolnik"] = value; }
            }

            /// <summary>
            /// This getter throws on DBNull. Check with IsNull("KontrolnikDatum") before reading,
            /// or use SetKontrolnikDatumNull below to return the cell to that state.
            /// </summary>
            public DateTime KontrolnikDatum
            {
                get { return IsNull("KontrolnikDatum") ? throw new StrongTypingException("The value for column 'KontrolnikDatum' in table 'vw_Dispozicija_Report' is DBNull.", null) : (DateTime)this["KontrolnikDatum"]; }
                set { this["KontrolnikDatum"] = value; }
            }

            public string KomentarLuke
            {
                get { return IsNull("KomentarLuke") ? null : (string)this["KomentarLuke"]; }
                set { this["KomentarLuke"] = value; }
            }

            public string KomentarNarucitelja
            {
                get { return IsNull("KomentarNarucitelja") ? null : (string)this["KomentarNarucitelja"]; }
                set { this["KomentarNarucitelja"] = value; }
            }

            public string PoslovniSubjekt
            {
                get { return IsNull("PoslovniSubjekt") ? null : (string)this["PoslovniSubjekt"]; }
                set { this["PoslovniSubjekt"] = value; }
            }

            public string BrojIspostave
            {
                get { return IsNull("BrojIspostave") ? null : (string)this["BrojIspostave"]; }
                set { this["BrojIspostave"] = value; }
            }

            /// <summary>
            /// The bool getters throw on DBNull instead of treating it as false. For example, a row
            /// added with only DispozicijaId set makes Zatvorena, Objekt, Prilog and ImaPrehodnih
            /// throw when read.
            /// </summary>
            public bool Zatvorena
            {
                get { return IsNull("Zatvorena") ? throw new StrongTypingException("The value for column 'Zatvorena' in table 'vw_Dispozicija_Report' is DBNull.", null) : (bool)this["Zatvorena"]; }
                set { this["Zatvorena"] = value; }
            }

            public bool Objekt
            {
                get { return IsNull("Objekt") ? throw new StrongTypingException("The value for column 'Objekt' in table 'vw_Dispozicija_Report' is DBNull.", null) : (bool)this["Objekt"]; }
                set { this["Objekt"] = value; }
            }

            public bool Prilog
            {
                get { return IsNull("Prilog") ? throw new StrongTypingException("The value for column 'Prilog' in table 'vw_Dispozicija_Report' is DBNull.", null) : (bool)this["Prilog"]; }
                set { this["Prilog"] = value; }
            }

            public bool ImaPrehodnih
            {
                get { return IsNull("ImaPrehodnih") ? throw new StrongTypingException("The value for column 'ImaPrehodnih' in table 'vw_Dispozicija_Report' is DBNull.", null) : (bool)this["ImaPrehodnih"]; }
                set { this["ImaPrehodnih"] = value; }
            }

            /// <summary>
            /// Writes DBNull.Value, because the KontrolnikDatum setter takes a DateTime and cannot
            /// express an empty date. After this call the getter throws until a new date is
            /// assigned.
            /// </summary>
            public void SetKontrolnikDatumNull()
            {
                this["KontrolnikDatum"] = DBNull.Value;
            }

        }

        public partial class vw_DispozicijaRobaDataTable : TypedTableBase<vw_DispozicijaRobaRow>
        {
            /// <summary>
            /// Defines nineteen columns in ItemArray order, from RobaId at index 0 to
            /// PrijevoznoSredstvo at index 18. The name must match the string in the DataSet1
            /// vw_DispozicijaRoba accessor, or that accessor returns null.
            /// </summary>
            public vw_DispozicijaRobaDataTable()
            {
                TableName = "vw_DispozicijaRoba";
                Columns.Add("RobaId", typeof(int));
                // DispozicijaId is an int column here and in vw_Dispozicija_Report,
                // vw_DispozicijaKNT and vw_DispozicijaPrilog. The DataSet1 constructor defines no
                // DataRelation or key between these tables, so nothing in the set checks that the
                // values match.
                Columns.Add("DispozicijaId", typeof(int));
                // RedniBroj is an int in this table but a string in vw_DispozicijaKNT, vw_Print
                // and vw_Print01. RedniBroj01 next to it is a separate string column with its own
                // DBNull handling.
                Columns.Add("RedniBroj", typeof(int));
                Columns.Add("RedniBroj01", typeof(string));
                Columns.Add("StatusRobeId", typeof(int));
                Columns.Add("StatusRobe", typeof(string));
                Columns.Add("Naziv", typeof(string));
                Columns.Add("TrgovackiNaziv", typeof(string));
                Columns.Add("VlasnikRobe", typeof(string));
                Columns.Add("Markacija", typeof(string));
                // Pakiranje is an int, while Pakiranje01 and PakiranjeJmj are strings. Only
                // Pakiranje has a typed null-setter on the row, and only its getter throws on
                // DBNull.
                Columns.Add("Pakiranje", typeof(int));
                Columns.Add("Pakiranje01", typeof(string));
                Columns.Add("PakiranjeJmj", typeof(string));
                // The five quantity columns from here to Volumen are decimal. Their getters unbox
                // to decimal, and each has a SetXNull method on the row for leaving the value
                // empty.
                Columns.Add("BrojKomadaUPakiranju", typeof(decimal));
                Columns.Add("BrojKomada", typeof(decimal));
                Columns.Add("Tezina", typeof(decimal));
                Columns.Add("Brutto", typeof(decimal));
                Columns.Add("Volumen", typeof(decimal));
                Columns.Add("PrijevoznoSredstvo", typeof(string));
            }

            /// <summary>
            /// This count includes rows marked Deleted and not yet accepted, and it does not
            /// include a row made by Newvw_DispozicijaRobaRow that has not been added.
            /// </summary>
            public int Count { get { return Rows.Count; } }

            /// <summary>
            /// The cast holds because NewRowFromBuilder below returns vw_DispozicijaRobaRow. The
            /// row stays Detached until Addvw_DispozicijaRobaRow puts it into Rows.
            /// </summary>
            public vw_DispozicijaRobaRow Newvw_DispozicijaRobaRow()
            {
                return (vw_DispozicijaRobaRow)NewRow();
            }

            /// <summary>
            /// Adding the same row twice, or a row that already belongs to another table, makes
            /// Rows.Add throw ArgumentException.
            /// </summary>
            public void Addvw_DispozicijaRobaRow(vw_DispozicijaRobaRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Clone and Copy use this method, so a copied goods table is still a
            /// vw_DispozicijaRobaDataTable with the same nineteen columns from the constructor.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new vw_DispozicijaRobaDataTable();
            }

            /// <summary>
            /// Must name the same class that NewRowFromBuilder creates, because DataTable builds
            /// typed row arrays from this type.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(vw_DispozicijaRobaRow);
            }

            /// <summary>
            /// The single point where goods rows are constructed. Removing it would break the cast
            /// in Newvw_DispozicijaRobaRow and the typed enumeration inherited from TypedTableBase.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_DispozicijaRobaRow(builder);
            }
        }

        public partial class vw_DispozicijaRobaRow : DataRow
        {
            /// <summary>
            /// Internal, so code outside the assembly obtains goods rows only through the table's
            /// NewRow.
            /// </summary>
            internal vw_DispozicijaRobaRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// RobaId follows the int pattern: StrongTypingException on DBNull, and an unboxed int
            /// otherwise.
            /// </summary>
            public int RobaId
            {
                get { return IsNull("RobaId") ? throw new StrongTypingException("The value for column 'RobaId' in table 'vw_DispozicijaRoba' is DBNull.", null) : (int)this["RobaId"]; }
                set { this["RobaId"] = value; }
            }

            public int DispozicijaId
            {
                get { return IsNull("DispozicijaId") ? throw new StrongTypingException("The value for column 'DispozicijaId' in table 'vw_DispozicijaRoba' is DBNull.", null) : (int)this["DispozicijaId"]; }
                set { this["DispozicijaId"] = value; }
            }

            public int RedniBroj
            {
                get { return IsNull("RedniBroj") ? throw new StrongTypingException("The value for column 'RedniBroj' in table 'vw_DispozicijaRoba' is DBNull.", null) : (int)this["RedniBroj"]; }
                set { this["RedniBroj"] = value; }
            }

            public string RedniBroj01
            {
                get { return IsNull("RedniBroj01") ? null : (string)this["RedniBroj01"]; }
                set { this["RedniBroj01"] = value; }
            }

            public int StatusRobeId
            {
                get { return IsNull("StatusRobeId") ? throw new StrongTypingException("The value for column 'StatusRobeId' in table 'vw_DispozicijaRoba' is DBNull.", null) : (int)this["StatusRobeId"]; }
                set { this["StatusRobeId"] = value; }
            }

            public string StatusRobe
            {
                get { return IsNull("StatusRobe") ? null : (string)this["StatusRobe"]; }
                set { this["StatusRobe"] = value; }
            }

            public string Naziv
            {
                get { return IsNull("Naziv") ? null : (string)this["Naziv"]; }
                set { this["Naziv"] = value; }
            }

            public string TrgovackiNaziv
            {
                get { return IsNull("TrgovackiNaziv") ? null : (string)this["TrgovackiNaziv"]; }
                set { this["TrgovackiNaziv"] = value; }
            }

            public string VlasnikRobe
            {
                get { return IsNull("VlasnikRobe") ? null : (string)this["VlasnikRobe"]; }
                set { this["VlasnikRobe"] = value; }
            }

            public string Markacija
            {
                get { return IsNull("Markacija") ? null : (string)this["Markacija"]; }
                set { this["Markacija"] = value; }
            }

            /// <summary>
            /// The Pakiranje getter throws on DBNull. When a report may have no packaging count,
            /// check IsNull("Pakiranje") before reading, or leave the cell empty with
            /// SetPakiranjeNull.
            /// </summary>
            public int Pakiranje
            {
                get { return IsNull("Pakiranje") ? throw new StrongTypingException("The value for column 'Pakiranje' in table 'vw_DispozicijaRoba' is DBNull.", null) : (int)this["Pakiranje"]; }
                set { this["Pakiranje"] = value; }
            }

            public string Pakiranje01
            {
                get { return IsNull("Pakiranje01") ? null : (string)this["Pakiranje01"]; }
                set { this["Pakiranje01"] = value; }
            }

            public string PakiranjeJmj
            {
                get { return IsNull("PakiranjeJmj") ? null : (string)this["PakiranjeJmj"]; }
                set { this["PakiranjeJmj"] = value; }
            }

            /// <summary>
            /// Decimal quantities throw on DBNull rather than reading as zero. For example, a row
            /// where only Tezina is set returns it, while reading Brutto on the same row throws
            /// until Brutto is assigned.
            /// </summary>
            public decimal BrojKomadaUPakiranju
            {
                get { return IsNull("BrojKomadaUPakiranju") ? throw new StrongTypingException("The value for column 'BrojKomadaUPakiranju' in table 'vw_DispozicijaRoba' is DBNull.", null) : (decimal)this["BrojKomadaUPakiranju"]; }
                set { this["BrojKomadaUPakiranju"] = value; }
            }

            public decimal BrojKomada
            {
                get { return IsNull("BrojKomada") ? throw new StrongTypingException("The value for column 'BrojKomada' in table 'vw_DispozicijaRoba' is DBNull.", null) : (decimal)this["BrojKomada"]; }
                set { this["BrojKomada"] = value; }
            }

            public decimal Tezina
            {
                get { return IsNull("Tezina") ? throw new StrongTypingException("The value for column 'Tezina' in table 'vw_DispozicijaRoba' is DBNull.", null) : (decimal)this["Tezina"]; }
                set { this["Tezina"] = value; }
            }

            public decimal Brutto
            {
                get { return IsNull("Brutto") ? throw new StrongTypingException("The value for column 'Brutto' in table 'vw_DispozicijaRoba' is DBNull.", null) : (decimal)this["Brutto"]; }
                set { this["Brutto"] = value; }
            }

            public decimal Volumen
            {
                get { return IsNull("Volumen") ? throw new StrongTypingException("The value for column 'Volumen' in table 'vw_DispozicijaRoba' is DBNull.", null) : (decimal)this["Volumen"]; }
                set { this["Volumen"] = value; }
            }

            public string PrijevoznoSredstvo
            {
                get { return IsNull("PrijevoznoSredstvo") ? null : (string)this["PrijevoznoSredstvo"]; }
                set { this["PrijevoznoSredstvo"] = value; }
            }

            /// <summary>
            /// These SetXNull methods exist for the nullable value columns Pakiranje,
            /// BrojKomadaUPakiranju, BrojKomada, Tezina, Brutto and Volumen. Each one writes
            /// DBNull.Value because the typed setters accept only int or decimal.
            /// </summary>
            public void SetPakiranjeNull()
            {
                this["Pakiranje"] = DBNull.Value;
            }

            public void SetBrojKomadaUPakiranjuNull()
            {
                this["BrojKomadaUPakiranju"] = DBNull.Value;
            }

            public void SetBrojKomadaNull()
            {
                this["BrojKomada"] = DBNull.Value;
            }

            public void SetTezinaNull()
            {
                this["Tezina"] = DBNull.Value;
            }

            public void SetBruttoNull()
            {
                this["Brutto"] = DBNull.Value;
            }

            /// <summary>
            /// After SetVolumenNull the Volumen getter throws again, so code that sums volumes over
            /// rows must skip cells where IsNull("Volumen") is true.
            /// </summary>
            public void SetVolumenNull()
            {
                this["Volumen"] = DBNull.Value;
            }

        }

        public partial class vw_DispozicijaKNTDataTable : TypedTableBase<vw_DispozicijaKNTRow>
        {
            /// <summary>
            /// Defines twenty-one columns in ItemArray order, from KNT_Id at index 0 to Predmet at
            /// index 20. Tara, Brutto, Netto and Volumen are decimal and Datum is a DateTime.
            /// </summary>
            public vw_DispozicijaKNTDataTable()
            {
                TableName = "vw_DispozicijaKNT";
                Columns.Add("KNT_Id", typeof(int));
                Columns.Add("DispozicijaId", typeof(int));
                // RedniBroj and Broj are strings in this table, unlike the int RedniBroj of
                // vw_DispozicijaRoba and the int Broj of vw_Dispozicija_Report.
                Columns.Add("RedniBroj", typeof(string));
                Columns.Add("Broj", typeof(string));
                Columns.Add("Tip", typeof(string));
                Columns.Add("Stanje", typeof(string));
                Columns.Add("Plomba", typeof(string));
                Columns.Add("Pakiranje", typeof(int));
                Columns.Add("VrstaPakiranjaNaziv", typeof(string));
                Columns.Add("PakiranjeJmj", typeof(string));
                // Each weight column stores its own value: the table has no Expression column, so
                // Netto is not computed from Brutto and Tara. Whoever fills the rows supplies all
                // three.
                Columns.Add("Tara", typeof(decimal));
                Columns.Add("Brutto", typeof(decimal));
                Columns.Add("Netto", typeof(decimal));
                Columns.Add("Volumen", typeof(decimal));
                Columns.Add("Temperatura", typeof(string));
                Columns.Add("PrijevoznoSredstvo", typeof(string));
                Columns.Add("MRN", typeof(string));
                Columns.Add("TrgovackiNazivRobe", typeof(string));
                Columns.Add("Dokument", typeof(string));
                Columns.Add("Datum", typeof(DateTime));
                Columns.Add("Predmet", typeof(string));
            }

            /// <summary>
            /// Counts all entries in Rows, including rows marked Deleted before AcceptChanges.
            /// </summary>
            public int Count { get { return Rows.Count; } }

            /// <summary>
            /// The row comes back Detached, with every column DBNull. Set the value columns before
            /// a report reads them, because their getters throw on DBNull.
            /// </summary>
            public vw_DispozicijaKNTRow Newvw_DispozicijaKNTRow()
            {
                return (vw_DispozicijaKNTRow)NewRow();
            }

            /// <summary>
            /// A row can be added to this table once. Adding it again, or adding a row created by
            /// another table, makes Rows.Add throw.
            /// </summary>
            public void Addvw_DispozicijaKNTRow(vw_DispozicijaKNTRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Keeps Clone and Copy typed, so code that casts the copy to
            /// vw_DispozicijaKNTDataTable keeps working.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new vw_DispozicijaKNTDataTable();
            }

            /// <summary>
            /// Returns the row class that NewRowFromBuilder constructs. The two must stay in step.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(vw_DispozicijaKNTRow);
            }

            /// <summary>
            /// The only place a vw_DispozicijaKNTRow is made. Every NewRow and every data load goes
            /// through it.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_DispozicijaKNTRow(builder);
            }
        }

        public partial class vw_DispozicijaKNTRow : DataRow
        {
            /// <summary>
            /// Internal, so rows come only from the vw_DispozicijaKNT table's NewRow when used
            /// outside the assembly.
            /// </summary>
            internal vw_DispozicijaKNTRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// KNT_Id and DispozicijaId throw StrongTypingException when read while DBNull, and
            /// return the unboxed int otherwise.
            /// </summary>
            public int KNT_Id
            {
                get { return IsNull("KNT_Id") ? throw new StrongTypingException("The value for column 'KNT_Id' in table 'vw_DispozicijaKNT' is DBNull.", null) : (int)this["KNT_Id"]; }
                set { this["KNT_Id"] = value; }
            }

            public int DispozicijaId
            {
                get { return IsNull("DispozicijaId") ? throw new StrongTypingException("The value for column 'DispozicijaId' in table 'vw_DispozicijaKNT' is DBNull.", null) : (int)this["DispozicijaId"]; }
                set { this["DispozicijaId"] = value; }
            }

            /// <summary>
            /// Returns null on DBNull. Because RedniBroj is a string in this table, it can hold
            /// values such as "1a" that the int RedniBroj of vw_DispozicijaRoba cannot.
            /// </summary>
            public string RedniBroj
            {
                get { return IsNull("RedniBroj") ? null : (string)this["RedniBroj"]; }
                set { this["RedniBroj"] = value; }
            }

            public string Broj
            {
                get { return IsNull("Broj") ? null : (string)this["Broj"]; }
                set { this["Broj"] = value; }
            }

            public string Tip
            {
                get { return IsNull("Tip") ? null : (string)this["Tip"]; }
                set { this["Tip"] = value; }
            }

            public string Stanje
            {
                get { return IsNull("Stanje") ? null : (string)this["Stanje"]; }
                set { this["Stanje"] = value; }
            }

            public string Plomba
            {
                get { return IsNull("Plomba") ? null : (string)this["Plomba"]; }
                set { this["Plomba"] = value; }
            }

            /// <summary>
            /// Pakiranje is an int column with a matching SetPakiranjeNull. VrstaPakiranjaNaziv and
            /// PakiranjeJmj beside it are strings that read as null when empty.
            /// </summary>
            public int Pakiranje
            {
                get { return IsNull("Pakiranje") ? throw new StrongTypingException("The value for column 'Pakiranje' in table 'vw_DispozicijaKNT' is DBNull.", null) : (int)this["Pakiranje"]; }
                set { this["Pakiranje"] = value; }
            }

            public string VrstaPakiranjaNaziv
            {
                get { return IsNull("VrstaPakiranjaNaziv") ? null : (string)this["VrstaPakiranjaNaziv"]; }
                set { this["VrstaPakiranjaNaziv"] = value; }
            }

            public string PakiranjeJmj
            {
                get { return IsNull("PakiranjeJmj") ? null : (string)this["PakiranjeJmj"]; }
                set { this["PakiranjeJmj"] = value; }
            }

            /// <summary>
            /// Tara, Brutto, Netto and Volumen each throw on DBNull. A container row filled with
            /// Brutto only therefore throws on reading Tara or Netto.
            /// </summary>
            public decimal Tara
            {
                get { return IsNull("Tara") ? throw new StrongTypingException("The value for column 'Tara' in table 'vw_DispozicijaKNT' is DBNull.", null) : (decimal)this["Tara"]; }
                set { this["Tara"] = value; }
            }

            public decimal Brutto
            {
                get { return IsNull("Brutto") ? throw new StrongTypingException("The value for column 'Brutto' in table 'vw_DispozicijaKNT' is DBNull.", null) : (decimal)this["Brutto"]; }
                set { this["Brutto"] = value; }
            }

            public decimal Netto
            {
                get { return IsNull("Netto") ? throw new StrongTypingException("The value for column 'Netto' in table 'vw_DispozicijaKNT' is DBNull.", null) : (decimal)this["Netto"]; }
                set { this["Netto"] = value; }
            }

            public decimal Volumen
            {
                get { return IsNull("Volumen") ? throw new StrongTypingException("The value for column 'Volumen' in table 'vw_DispozicijaKNT' is DBNull.", null) : (decimal)this["Volumen"]; }
                set { this["Volumen"] = value; }
            }

            public string Temperatura
            {
                get { return IsNull("Temperatura") ? null : (string)this["Temperatura"]; }
                set { this["Temperatura"] = value; }
            }

            public string PrijevoznoSredstvo
            {
                get { return IsNull("PrijevoznoSredstvo") ? null : (string)this["PrijevoznoSredstvo"]; }
                set { this["PrijevoznoSredstvo"] = value; }
            }

            public string MRN
            {
                get { return IsNull("MRN") ? null : (string)this["MRN"]; }
                set { this["MRN"] = value; }
            }

            public string TrgovackiNazivRobe
            {
                get { return IsNull("TrgovackiNazivRobe") ? null : (string)this["TrgovackiNazivRobe"]; }
                set { this["TrgovackiNazivRobe"] = value; }
            }

            public string Dokument
            {
                get { return IsNull("Dokument") ? null : (string)this["Dokument"]; }
                set { this["Dokument"] = value; }
            }

            /// <summary>
            /// Datum is the only DateTime column of this table. It has no typed null-setter, so to
            /// clear it, assign DBNull.Value through the indexer.
            /// </summary>
            public DateTime Datum
            {
                get { return IsNull("Datum") ? throw new StrongTypingException("The value for column 'Datum' in table 'vw_DispozicijaKNT' is DBNull.", null) : (DateTime)this["Datum"]; }
                set { this["Datum"] = value; }
            }

            public string Predmet
            {
                get { return IsNull("Predmet") ? null : (string)this["Predmet"]; }
                set { this["Predmet"] = value; }
            }

            /// <summary>
            /// Writes DBNull.Value into Pakiranje, because the int setter cannot represent an empty
            /// count. The getter throws afterwards until a value is set.
            /// </summary>
            public void SetPakiranjeNull()
            {
                this["Pakiranje"] = DBNull.Value;
            }

            public void SetTaraNull()
            {
                this["Tara"] = DBNull.Value;
            }

            public void SetBruttoNull()
            {
                this["Brutto"] = DBNull.Value;
            }

            /// <summary>
            /// Clears Netto without touching Brutto or Tara, because the three cells are
            /// independent.
            /// </summary>
            public void SetNettoNull()
            {
                this["Netto"] = DBNull.Value;
            }

            public void SetVolumenNull()
            {
                this["Volumen"] = DBNull.Value;
            }

        }

        public partial class vw_DispozicijaPrilogDataTable : TypedTableBase<vw_DispozicijaPrilogRow>
        {
            /// <summary>
            /// Defines nine columns in ItemArray order, from DispozicijaPrilogId at index 0 to
            /// Valuta at index 8. Iznos is decimal and Valuta a separate string, so the two must be
            /// filled together by the code that loads this table.
            /// </summary>
            public vw_DispozicijaPrilogDataTable()
            {
                TableName = "vw_DispozicijaPrilog";
                Columns.Add("DispozicijaPrilogId", typeof(int));
                Columns.Add("DispozicijaId", typeof(int));
                Columns.Add("PrilogId", typeof(int));
                Columns.Add("Oznaka", typeof(string));
                Columns.Add("Naziv", typeof(string));
                Columns.Add("Opis", typeof(string));
                Columns.Add("Datum", typeof(DateTime));
                Columns.Add("Iznos", typeof(decimal));
                Columns.Add("Valuta", typeof(string));
            }

            /// <summary>
            /// Includes rows marked Deleted until AcceptChanges, and leaves out Detached rows that
            /// were never added.
            /// </summary>
            public int Count { get { return Rows.Count; } }

            /// <summary>
            /// Returns a Detached vw_DispozicijaPrilogRow with every cell DBNull. The cast relies
            /// on NewRowFromBuilder below.
            /// </summary>
            public vw_DispozicijaPrilogRow Newvw_DispozicijaPrilogRow()
            {
                return (vw_DispozicijaPrilogRow)NewRow();
            }

            /// <summary>
            /// Rows.Add throws when the row is already in a table, so each row is added once.
            /// </summary>
            public void Addvw_DispozicijaPrilogRow(vw_DispozicijaPrilogRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Clone and Copy build their new table through this method, so copies remain
            /// vw_DispozicijaPrilogDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new vw_DispozicijaPrilogDataTable();
            }

            /// <summary>
            /// Has to agree with NewRowFromBuilder, because DataTable creates typed row arrays from
            /// this type.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(vw_DispozicijaPrilogRow);
            }

            /// <summary>
            /// Builds every row of this table. This is what makes the NewRow cast and typed
            /// enumeration work.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_DispozicijaPrilogRow(builder);
            }
        }

        public partial class vw_DispozicijaPrilogRow : DataRow
        {
            /// <summary>
            /// Internal, so outside the assembly these rows come only from the table.
            /// </summary>
            internal vw_DispozicijaPrilogRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// The three id columns throw StrongTypingException on DBNull and otherwise return the
            /// unboxed int.
            /// </summary>
            public int DispozicijaPrilogId
            {
                get { return IsNull("DispozicijaPrilogId") ? throw new StrongTypingException("The value for column 'DispozicijaPrilogId' in table 'vw_DispozicijaPrilog' is DBNull.", null) : (int)this["DispozicijaPrilogId"]; }
                set { this["DispozicijaPrilogId"] = value; }
            }

            public int DispozicijaId
            {
                get { return IsNull("DispozicijaId") ? throw new StrongTypingException("The value for column 'DispozicijaId' in table 'vw_DispozicijaPrilog' is DBNull.", null) : (int)this["DispozicijaId"]; }
                set { this["DispozicijaId"] = value; }
            }

            public int PrilogId
            {
                get { return IsNull("PrilogId") ? throw new StrongTypingException("The value for column 'PrilogId' in table 'vw_DispozicijaPrilog' is DBNull.", null) : (int)this["PrilogId"]; }
                set { this["PrilogId"] = value; }
            }

            public string Oznaka
            {
                get { return IsNull("Oznaka") ? null : (string)this["Oznaka"]; }
                set { this["Oznaka"] = value; }
            }

            public string Naziv
            {
                get { return IsNull("Naziv") ? null : (string)this["Naziv"]; }
                set { this["Naziv"] = value; }
            }

            public string Opis
            {
                get { return IsNull("Opis") ? null : (string)this["Opis"]; }
                set { this["Opis"] = value; }
            }

            /// <summary>
            /// Datum throws when empty and has no typed null-setter here, so use IsNull("Datum") to
            /// test it before reading.
            /// </summary>
            public DateTime Datum
            {
                get { return IsNull("Datum") ? throw new StrongTypingException("The value for column 'Datum' in table 'vw_DispozicijaPrilog' is DBNull.", null) : (DateTime)this["Datum"]; }
                set { this["Datum"] = value; }
            }

            /// <summary>
            /// Iznos throws on DBNull instead of reading as zero. A row for an amountless item
            /// needs SetIznosNull, and readers must check IsNull("Iznos") first.
            /// </summary>
            public decimal Iznos
            {
                get { return IsNull("Iznos") ? throw new StrongTypingException("The value for column 'Iznos' in table 'vw_DispozicijaPrilog' is DBNull.", null) : (decimal)this["Iznos"]; }
                set { this["Iznos"] = value; }
            }

            public string Valuta
            {
                get { return IsNull("Valuta") ? null : (string)this["Valuta"]; }
                set { this["Valuta"] = value; }
            }

            /// <summary>
            /// Puts DBNull.Value into Iznos, which the decimal setter cannot express. Valuta is
            /// left as it was.
            /// </summary>
            public void SetIznosNull()
            {
                this["Iznos"] = DBNull.Value;
            }

        }

        public partial class DispozicijaPrethodniCarinskiDataTable : TypedTableBase<DispozicijaPrethodniCarinskiRow>
        {
            public DispozicijaPrethodniCarinskiDataTable()
            {
                TableName = "DispozicijaPrethodniCarinski";
            }

            public int Count { get { return Rows.Count; } }

            public DispozicijaPrethodniCarinskiRow NewDispozicijaPrethodniCarinskiRow()
            {
                return (DispozicijaPrethodniCarinskiRow)NewRow();
            }

            public void AddDispozicijaPrethodniCarinskiRow(DispozicijaPrethodniCarinskiRow row)
            {
                Rows.Add(row);
            }

            protected override DataTable CreateInstance()
            {
                return new DispozicijaPrethodniCarinskiDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(DispozicijaPrethodniCarinskiRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DispozicijaPrethodniCarinskiRow(builder);
            }
        }

        public partial class DispozicijaPrethodniCarinskiRow : DataRow
        {
            internal DispozicijaPrethodniCarinskiRow(DataRowBuilder builder) : base(builder)
            {
            }

        }

        public partial class PredmetDataTable : TypedTableBase<PredmetRow>
        {
            /// <summary>
            /// Defines two columns: the string Predmet at ItemArray index 0 and the DateTime Datum
            /// at index 1. The table's name is also Predmet, and the DataSet1 Predmet accessor
            /// looks it up by that string.
            /// </summary>
            public PredmetDataTable()
            {
                TableName = "Predmet";
                Columns.Add("Predmet", typeof(string));
                Columns.Add("Datum", typeof(DateTime));
            }

            /// <summary>
            /// Counts every entry in Rows, including rows marked Deleted until AcceptChanges.
            /// </summary>
            public int Count { get { return Rows.Count; } }

            /// <summary>
            /// The row is Detached with both cells DBNull. Reading Datum on it throws until it is
            /// set, while Predmet reads null.
            /// </summary>
            public PredmetRow NewPredmetRow()
            {
                return (PredmetRow)NewRow();
            }

            /// <summary>
            /// Adds a row made by NewPredmetRow. Adding it a second time makes Rows.Add throw
            /// ArgumentException.
            /// </summary>
            public void AddPredmetRow(PredmetRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Keeps copies made by Clone and Copy typed as PredmetDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new PredmetDataTable();
            }

            /// <summary>
            /// Matches the class built in NewRowFromBuilder, which DataTable relies on when it
            /// creates typed row arrays.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(PredmetRow);
            }

            /// <summary>
            /// Every PredmetRow comes from here, which is why the cast in NewPredmetRow is valid.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PredmetRow(builder);
            }
        }

        public partial class PredmetRow : DataRow
        {
            /// <summary>
            /// Internal, so outside the assembly Predmet rows are created only through the table.
            /// </summary>
            internal PredmetRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Returns null when the cell is DBNull. This is the column named Predmet, not the
            /// DataSet1 accessor of the same name.
            /// </summary>
            public string Predmet
            {
                get { return IsNull("Predmet") ? null : (string)this["Predmet"]; }
                set { this["Predmet"] = value; }
            }

            /// <summary>
            /// Throws StrongTypingException when Datum is DBNull, so a row added with only Predmet
            /// set cannot have its date read.
            /// </summary>
            public DateTime Datum
            {
                get { return IsNull("Datum") ? throw new StrongTypingException("The value for column 'Datum' in table 'Predmet' is DBNull.", null) : (DateTime)this["Datum"]; }
                set { this["Datum"] = value; }
            }

        }

    }

    public partial class DataSet01 : DataSet
    {
        /// <summary>
        /// Builds the second set's six typed tables, each with its columns already defined by its
        /// own constructor. Tables.Add throws DuplicateNameException if two tables share a name,
        /// and each accessor below depends on the exact names given in those constructors.
        /// </summary>
        public DataSet01()
        {
            // DataSetName is the root element name that WriteXml and GetXml use, so changing it
            // changes any XML written from this set.
            DataSetName = "DataSet01";
            // Tables are indexed in the order they are added: PrintSum is Tables[0] and
            // vw_PrintUkupno01 is Tables[5]. Code that reaches tables by position depends on this
            // order.
            Tables.Add(new PrintSumDataTable());
            Tables.Add(new vw_PrintDataTable());
            Tables.Add(new vw_Print01DataTable());
            Tables.Add(new vw_PrintUkupnoDataTable());
            Tables.Add(new vw_PrintUkupnoJmjDataTable());
            Tables.Add(new vw_PrintUkupno01DataTable());
        }

        /// <summary>
        /// Looks up the table by name on every call. If the name no longer matches the table's
        /// TableName, the lookup returns null, the cast of null succeeds, and the caller receives
        /// null instead of an exception.
        /// </summary>
        public PrintSumDataTable PrintSum { get { return (PrintSumDataTable)Tables["PrintSum"]; } }

        public vw_PrintDataTable vw_Print { get { return (vw_PrintDataTable)Tables["vw_Print"]; } }

        public vw_Print01DataTable vw_Print01 { get { return (vw_Print01DataTable)Tables["vw_Print01"]; } }

        public vw_PrintUkupnoDataTable vw_PrintUkupno { get { return (vw_PrintUkupnoDataTable)Tables["vw_PrintUkupno"]; } }

        public vw_PrintUkupnoJmjDataTable vw_PrintUkupnoJmj { get { return (vw_PrintUkupnoJmjDataTable)Tables["vw_PrintUkupnoJmj"]; } }

        public vw_PrintUkupno01DataTable vw_PrintUkupno01 { get { return (vw_PrintUkupno01DataTable)Tables["vw_PrintUkupno01"]; } }

        public partial class PrintSumDataTable : TypedTableBase<PrintSumRow>
        {
            /// <summary>
            /// Defines two bool columns in ItemArray order: PrintSum at index 0 and PrintIzlazSum
            /// at index 1. The positional AddPrintSumRow overload below depends on that order.
            /// </summary>
            public PrintSumDataTable()
            {
                TableName = "PrintSum";
                Columns.Add("PrintSum", typeof(bool));
                Columns.Add("PrintIzlazSum", typeof(bool));
            }

            /// <summary>
            /// Returns Rows.Count, including rows marked Deleted until AcceptChanges.
            /// </summary>
            public int Count { get { return Rows.Count; } }

            /// <summary>
            /// The cast succeeds because NewRowFromBuilder returns PrintSumRow. The row stays
            /// Detached until it is added.
            /// </summary>
            public PrintSumRow NewPrintSumRow()
            {
                return (PrintSumRow)NewRow();
            }

            /// <summary>
            /// Adds an existing PrintSumRow. A row already in a table makes Rows.Add throw
            /// ArgumentException.
            /// </summary>
            public void AddPrintSumRow(PrintSumRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Creates, fills and adds a row in one call, then returns the row so the caller can
            /// keep using it. For example, AddPrintSumRow(true, false) yields a row whose PrintSum
            /// is true and PrintIzlazSum is false, already in the Added state.
            /// </summary>
            public PrintSumRow AddPrintSumRow(bool printSum, bool printIzlazSum)
            {
                PrintSumRow row = NewPrintSumRow();
                // ItemArray assigns values by column position, not by name. Inserting a column
                // before PrintSum in the constructor would shift both flags into the wrong cells,
                // and an array longer than the column count makes this assignment throw
                // ArgumentException.
                row.ItemArray = new object[] { printSum, printIzlazSum };
                // The row is added only after its values are set, so the table never holds a
                // PrintSum row with DBNull flags that would make the getters throw.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Clone and Copy build their copy through this method, so copies keep the
            /// PrintSumDataTable class.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new PrintSumDataTable();
            }

            /// <summary>
            /// Must name the same class that NewRowFromBuilder returns, because DataTable creates
            /// typed row arrays from this type.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(PrintSumRow);
            }

            /// <summary>
            /// Every PrintSumRow comes from here, including the row made inside
            /// AddPrintSumRow(bool, bool).
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PrintSumRow(builder);
            }
        }

        public partial class PrintSumRow : DataRow
        {
            /// <summary>
            /// Internal, so outside the assembly rows come only from the table's NewPrintSumRow or
            /// AddPrintSumRow.
            /// </summary>
            internal PrintSumRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Throws StrongTypingException when the flag is DBNull rather than treating it as
            /// false. Rows created through the two-argument AddPrintSumRow always have both flags
            /// set.
            /// </summary>
            public bool PrintSum
            {
                get { return IsNull("PrintSum") ? throw new StrongTypingException("The value for column 'PrintSum' in table 'PrintSum' is DBNull.", null) : (bool)this["PrintSum"]; }
                set { this["PrintSum"] = value; }
            }

            public bool PrintIzlazSum
            {
                get { return IsNull("PrintIzlazSum") ? throw new StrongTypingException("The value for column 'PrintIzlazSum' in table 'PrintSum' is DBNull.", null) : (bool)this["PrintIzlazSum"]; }
                set { this["PrintIzlazSum"] = value; }
            }

        }

        public partial class vw_PrintDataTable : TypedTableBase<vw_PrintRow>
        {
            /// <summary>
            /// Defines twenty-six columns in ItemArray order, from PredmetId at index 0 to Sum02 at
            /// index 25. The names, types and order are the same as in vw_Print01, so a row's
            /// ItemArray can be copied between the two tables without conversion.
            /// </summary>
            public vw_PrintDataTable()
            {
                TableName = "vw_Print";
                // PredmetId is the only int id column of this table, and its getter throws on
                // DBNull. RedniBroj, unlike its int counterpart in vw_DispozicijaRoba, is a string
                // here.
                Columns.Add("PredmetId", typeof(int));
                Columns.Add("RedniBroj", typeof(string));
                Columns.Add("VrstaDokumenta", typeof(string));
                Columns.Add("Datum", typeof(DateTime));
                Columns.Add("Dispozicija", typeof(string));
                Columns.Add("CarinskaPrijava", typeof(string));
                Columns.Add("TrgovackiNaziv", typeof(string));
                Columns.Add("VrstaPakiranjaNaziv", typeof(string));
                Columns.Add("Markacija", typeof(string));
                Columns.Add("Pakiranje", typeof(int));
                Columns.Add("BrojKomada", typeof(decimal));
                Columns.Add("Brutto", typeof(decimal));
                Columns.Add("Volumen", typeof(decimal));
                Columns.Add("Tezina", typeof(decimal));
                Columns.Add("OznakaCarinskogPostupka", typeof(string));
                Columns.Add("OznakaPrethodnogCarinskogPostupka", typeof(string));
                Columns.Add("Kontrolnik", typeof(string));
                Columns.Add("KontrolnikDatum", typeof(DateTime));
                Columns.Add("Prijevoz", typeof(string));
                Columns.Add("Teretnica", typeof(string));
                Columns.Add("UobicajeniObliciRukovanja", typeof(string));
                Columns.Add("PodaciPoClanu", typeof(string));
                Columns.Add("Nivo", typeof(string));
                Columns.Add("StatusRobe", typeof(string));
                // Sum01 and Sum02 are bools whose getters throw on DBNull. Every row read through
                // these properties needs both flags set.
                Columns.Add("Sum01", typeof(bool));
                Columns.Add("Sum02", typeof(bool));
            }

            /// <summary>
            /// Counts all entries of Rows, including rows marked Deleted before AcceptChanges.
            /// </summary>
            public int Count { get { return Rows.Count; } }

            /// <summary>
            /// Returns a Detached row with all twenty-six cells DBNull. The cast relies on
            /// NewRowFromBuilder below.
            /// </summary>
            public vw_PrintRow Newvw_PrintRow()
            {
                return (vw_PrintRow)NewRow();
            }

            /// <summary>
            /// Each row can be added once. A row already in this or another table makes Rows.Add
            /// throw.
            /// </summary>
            public void Addvw_PrintRow(vw_PrintRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Keeps Clone and Copy of this table typed as vw_PrintDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new vw_PrintDataTable();
            }

            /// <summary>
            /// Must stay in step with NewRowFromBuilder, because typed row arrays are created from
            /// this type.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(vw_PrintRow);
            }

            /// <summary>
            /// Constructs every vw_PrintRow, whether it comes from NewRow or from loading data, so
            /// the typed casts and enumeration hold.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_PrintRow(builder);
            }
        }

        public partial class vw_PrintRow : DataRow
        {
            /// <summary>
            /// Internal, so outside the assembly vw_Print rows are created only through the table.
            /// </summary>
            internal vw_PrintRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int PredmetId
            {
                get { return IsNull("PredmetId") ? throw new StrongTypingException("The value for column 'PredmetId' in table 'vw_Print' is DBNull.", null) : (int)this["PredmetId"]; }
                set { this["PredmetId"] = value; }
            }

            /// <summary>
            /// Returns null when the cell is DBNull, which the string columns of this row share,
            /// while the int, decimal, DateTime and bool properties throw instead.
            /// </summary>
            public string RedniBroj
            {
                get { return IsNull("RedniBroj") ? null : (string)this["RedniBroj"]; }
                set { this["RedniBroj"] = value; }
            }

            public string VrstaDokumenta
            {
                get { return IsNull("VrstaDokumenta") ? null : (string)this["VrstaDokumenta"]; }
                set { this["VrstaDokumenta"] = value; }
            }

            /// <summary>
            /// Datum throws when empty, and the row has no typed setter for clearing it. Test with
            /// IsNull("Datum") where the date may be missing.
            /// </summary>
            public DateTime Datum
            {
                get { return IsNull("Datum") ? throw new StrongTypingException("The value for column 'Datum' in table 'vw_Print' is DBNull.", null) : (DateTime)this["Datum"]; }
                set { this["Datum"] = value; }
            }

            public string Dispozicija
            {
                get { return IsNull("Dispozicija") ? null : (string)this["Dispozicija"]; }
                set { this["Dispozicija"] = value; }
            }

            public string CarinskaPrijava
            {
                get { return IsNull("CarinskaPrijava") ? null : (string)this["CarinskaPrijava"]; }
                set { this["CarinskaPrijava"] = value; }
            }

            public string TrgovackiNaziv
            {
                get { return IsNull("TrgovackiNaziv") ? null : (string)this["TrgovackiNaziv"]; }
                set { this["TrgovackiNaziv"] = value; }
            }

            public string VrstaPakiranjaNaziv
            {
                get { return IsNull("VrstaPakiranjaNaziv") ? null : (string)this["VrstaPakiranjaNaziv"]; }
                set { this["VrstaPakiranjaNaziv"] = value; }
            }

            public string Markacija
            {
                get { return IsNull("Markacija") ? null : (string)this["Markacija"]; }
                set { this["Markacija"] = value; }
            }

            /// <summary>
            /// Pakiranje, BrojKomada, Brutto, Volumen and Tezina each throw on DBNull, and each has
            /// a SetXNull method below. Code that totals them across rows has to skip cells where
            /// IsNull is true.
            /// </summary>
            public int Pakiranje
            {
                get { return IsNull("Pakiranje") ? throw new StrongTypingException("The value for column 'Pakiranje' in table 'vw_Print' is DBNull.", null) : (int)this["Pakiranje"]; }
                set { this["Pakiranje"] = value; }
            }

            public decimal BrojKomada
            {
                get { return IsNull("BrojKomada") ? throw new StrongTypingException("The value for column 'BrojKomada' in table 'vw_Print' is DBNull.", null) : (decimal)this["BrojKomada"]; }
                set { this["BrojKomada"] = value; }
            }

            public decimal Brutto
            {
                get { return IsNull("Brutto") ? throw new StrongTypingException("The value for column 'Brutto' in table 'vw_Print' is DBNull.", null) : (decimal)this["Brutto"]; }
                set { this["Brutto"] = value; }
            }

            public decimal Volumen
            {
                get { return IsNull("Volumen") ? throw new StrongTypingException("The value for column 'Volumen' in table 'vw_Print' is DBNull.", null) : (decimal)this["Volumen"]; }
                set { this["Volumen"] = value; }
            }

            public decimal Tezina
            {
                get { return IsNull("Tezina") ? throw new StrongTypingException("The value for column 'Tezina' in table 'vw_Print' is DBNull.", null) : (decimal)this["Tezina"]; }
                set { this["Tezina"] = value; }
            }

            public string OznakaCarinskogPostupka
            {
                get { return IsNull("OznakaCarinskogPostupka") ? null : (string)this["OznakaCarinskogPostupka"]; }
                set { this["OznakaCarinskogPostupka"] = value; }
            }

            public string OznakaPrethodnogCarinskogPostupka
            {
                get { return IsNull("OznakaPrethodnogCarinskogPostupka") ? null : (string)this["OznakaPrethodnogCarinskogPostupka"]; }
                set { this["OznakaPrethodnogCarinskogPostupka"] = value; }
            }

            public string Kontrolnik
            {
                get { return IsNull("Kontrolnik") ? null : (string)this["Kontrolnik"]; }
                set { this["Kontrolnik"] = value; }
            }

            /// <summary>
            /// KontrolnikDatum throws when DBNull. SetKontrolnikDatumNull below is the typed way to
            /// empty it.
            /// </summary>
            public DateTime KontrolnikDatum
            {
                get { return IsNull("KontrolnikDatum") ? throw new StrongTypingException("The value for column 'KontrolnikDatum' in table 'vw_Print' is DBNull.", null) : (DateTime)this["KontrolnikDatum"]; }
                set { this["KontrolnikDatum"] = value; }
            }

            public string Prijevoz
            {
                get { return IsNull("Prijevoz") ? null : (string)this["Prijevoz"]; }
                set { this["Prijevoz"] = value; }
            }

            public string Teretnica
            {
                get { return IsNull("Teretnica") ? null : (string)this["Teretnica"]; }
                set { this["Teretnica"] = value; }
            }

            public string UobicajeniObliciRukovanja
            {
                get { return IsNull("UobicajeniObliciRukovanja") ? null : (string)this["UobicajeniObliciRukovanja"]; }
                set { this["UobicajeniObliciRukovanja"] = value; }
            }

            public string PodaciPoClanu
            {
                get { return IsNull("PodaciPoClanu") ? null : (string)this["PodaciPoClanu"]; }
                set { this["PodaciPoClanu"] = value; }
            }

            public string Nivo
            {
                get { return IsNull("Nivo") ? null : (string)this["Nivo"]; }
                set { this["Nivo"] = value; }
            }

            public string StatusRobe
            {
                get { return IsNull("StatusRobe") ? null : (string)this["StatusRobe"]; }
                set { this["StatusRobe"] = value; }
            }

            public bool Sum01
            {
                get { return IsNull("Sum01") ? throw new StrongTypingException("The value for column 'Sum01' in table 'vw_Print' is DBNull.", null) : (bool)this["Sum01"]; }
                set { this["Sum01"] = value; }
            }

            public bool Sum02
            {
                get { return IsNull("Sum02") ? throw new StrongTypingException("The value for column 'Sum02' in table 'vw_Print' is DBNull.", null) : (bool)this["Sum02"]; }
                set { this["Sum02"] = value; }
            }

            /// <summary>
            /// The SetXNull methods write DBNull.Value, because the typed setters accept only int,
            /// decimal or DateTime. After one of them runs, the matching getter throws until a
            /// value is stored again.
            /// </summary>
            public void SetPakiranjeNull()
            {
                this["Pakiranje"] = DBNull.Value;
            }

            public void SetBrojKomadaNull()
            {
                this["BrojKomada"] = DBNull.Value;
            }

            public void SetBruttoNull()
            {
                this["Brutto"] = DBNull.Value;
            }

            public void SetVolumenNull()
            {
                this["Volumen"] = DBNull.Value;
            }

            public void SetTezinaNull()
            {
                this["Tezina"] = DBNull.Value;
            }

            /// <summary>
            /// Empties KontrolnikDatum while leaving the Kontrolnik string as it is. Each cell is
            /// cleared independently.
            /// </summary>
            public void SetKontrolnikDatumNull()
            {
                this["KontrolnikDatum"] = DBNull.Value;
            }

        }

        public partial class vw_Print01DataTable : TypedTableBase<vw_Print01Row>
        {
            /// <summary>
            /// The columns are listed in the same order and with the same types as in
            /// vw_PrintDataTable, so a vw_Print01 row lines up cell for cell with a vw_Print row.
            /// The table name must still match the DataSet01 vw_Print01 accessor.
            /// </summary>
            public vw_Print01DataTable()
            {
                TableName = "vw_Print01";
                Columns.Add("PredmetId", typeof(int));
                Columns.Add("RedniBroj", typeof(string));
                Columns.Add("VrstaDokumenta", typeof(string));
                Columns.Add("Datum", typeof(DateTime));
                Columns.Add("Dispozicija", typeof(string));
                Columns.Add("CarinskaPrijava", typeof(string));
                Columns.Add("TrgovackiNaziv", typeof(string));
                Columns.Add("VrstaPakiranjaNaziv", typeof(string));
                Columns.Add("Markacija", typeof(string));
                Columns.Add("Pakiranje", typeof(int));
                Columns.Add("BrojKomada", typeof(decimal));
                Columns.Add("Brutto", typeof(decimal));
                Columns.Add("Volumen", typeof(decimal));
                Columns.Add("Tezina", typeof(decimal));
                Columns.Add("OznakaCarinskogPostupka", typeof(string));
                Columns.Add("OznakaPrethodnogCarinskogPostupka", typeof(string));
                Columns.Add("Kontrolnik", typeof(string));
                Columns.Add("KontrolnikDatum", typeof(DateTime));
                Columns.Add("Prijevoz", typeof(string));
                Columns.Add("Teretnica", typeof(string));
                Columns.Add("UobicajeniObliciRukovanja", typeof(string));
                Columns.Add("PodaciPoClanu", typeof(string));
                Columns.Add("Nivo", typeof(string));
                Columns.Add("StatusRobe", typeof(string));
                Columns.Add("Sum01", typeof(bool));
                Columns.Add("Sum02", typeof(bool));
            }

            /// <summary>
            /// Rows.Count includes rows marked Deleted until AcceptChanges.
            /// </summary>
            public int Count { get { return Rows.Count; } }

            /// <summary>
            /// Returns a Detached row with every cell DBNull. The cast depends on NewRowFromBuilder
            /// returning vw_Print01Row.
            /// </summary>
            public vw_Print01Row Newvw_Print01Row()
            {
                return (vw_Print01Row)NewRow();
            }

            /// <summary>
            /// Rows.Add throws when the row already belongs to a table, so each row is added once.
            /// </summary>
            public void Addvw_Print01Row(vw_Print01Row row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Clone and Copy create their new table here and keep the vw_Print01DataTable class.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new vw_Print01DataTable();
            }

            /// <summary>
            /// Names the class that NewRowFromBuilder builds. DataTable relies on the two matching
            /// when it creates row arrays.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(vw_Print01Row);
            }

            /// <summary>
            /// Every vw_Print01Row is created here, which keeps Newvw_Print01Row's cast and the
            /// typed enumeration valid.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_Print01Row(builder);
            }
        }

        public partial class vw_Print01Row : DataRow
        {
            /// <summary>
            /// Internal, so outside the assembly these rows come only from the table.
            /// </summary>
            internal vw_Print01Row(DataRowBuilder builder) : base(builder)
            {
            }

            public int PredmetId
            {
                get { return IsNull("PredmetId") ? throw new StrongTypingException("The value for column 'PredmetId' in table 'vw_Print01' is DBNull.", null) : (int)this["PredmetId"]; }
                set { this["PredmetId"] = value; }
            }

            public string RedniBroj
            {
                get { return IsNull("RedniBroj") ? null : (string)this["RedniBroj"]; }
                set { this["RedniBroj"] = value; }
            }

            public string VrstaDokumenta
            {
                get { return IsNull("VrstaDokumenta") ? null : (string)this["VrstaDokumenta"]; }
                set { this["VrstaDokumenta"] = value; }
            }

            public DateTime Datum
            {
                get { return IsNull("Datum") ? throw new StrongTypingException("The value for column 'Datum' in table 'vw_Print01' is DBNull.", null) : (DateTime)this["Datum"]; }
                set { this["Datum"] = value; }
            }

            public string Dispozicija
            {
                get { return IsNull("Dispozicija") ? null : (string)this["Dispozicija"]; }
                set { this["Dispozicija"] = value; }
            }

            /// <summary>
            /// On DBNull this getter returns null, so a null result cannot be told apart from an
            /// empty cell. IsCarinskaPrijavaNull below gives the same answer directly from the
            /// cell.
            /// </summary>
            public string CarinskaPrijava
            {
                get { return IsNull("CarinskaPrijava") ? null : (string)this["CarinskaPrijava"]; }
                set { this["CarinskaPrijava"] = value; }
            }

            public string TrgovackiNaziv
            {
                get { return IsNull("TrgovackiNaziv") ? null : (string)this["TrgovackiNaziv"]; }
                set { this["TrgovackiNaziv"] = value; }
            }

            public string VrstaPakiranjaNaziv
            {
                get { return IsNull("VrstaPakiranjaNaziv") ? null : (string)this["VrstaPakiranjaNaziv"]; }
                set { this["VrstaPakiranjaNaziv"] = value; }
            }

            public string Markacija
            {
                get { return IsNull("Markacija") ? null : (string)this["Markacija"]; }
                set { this["Markacija"] = value; }
            }

            /// <summary>
            /// The quantity columns throw on DBNull, just as in vw_PrintRow. Each has a SetXNull
            /// method further down.
            /// </summary>
            public int Pakiranje
            {
                get { return IsNull("Pakiranje") ? throw new StrongTypingException("The value for column 'Pakiranje' in table 'vw_Print01' is DBNull.", null) : (int)this["Pakiranje"]; }
                set { this["Pakiranje"] = value; }
            }

            public decimal BrojKomada
            {
                get { return IsNull("BrojKomada") ? throw new StrongTypingException("The value for column 'BrojKomada' in table 'vw_Print01' is DBNull.", null) : (decimal)this["BrojKomada"]; }
                set { this["BrojKomada"] = value; }
            }

            public decimal Brutto
            {
                get { return IsNull("Brutto") ? throw new StrongTypingException("The value for column 'Brutto' in table 'vw_Print01' is DBNull.", null) : (decimal)this["Brutto"]; }
                set { this["Brutto"] = value; }
            }

            public decimal Volumen
            {
                get { return IsNull("Volumen") ? throw new StrongTypingException("The value for column 'Volumen' in table 'vw_Print01' is DBNull.", null) : (decimal)this["Volumen"]; }
                set { this["Volumen"] = value; }
            }

            public decimal Tezina
            {
                get { return IsNull("Tezina") ? throw new StrongTypingException("The value for column 'Tezina' in table 'vw_Print01' is DBNull.", null) : (decimal)this["Tezina"]; }
                set { this["Tezina"] = value; }
            }

            public string OznakaCarinskogPostupka
            {
                get { return IsNull("OznakaCarinskogPostupka") ? null : (string)this["OznakaCarinskogPostupka"]; }
                set { this["OznakaCarinskogPostupka"] = value; }
            }

            public string OznakaPrethodnogCarinskogPostupka
            {
                get { return IsNull("OznakaPrethodnogCarinskogPostupka") ? null : (string)this["OznakaPrethodnogCarinskogPostupka"]; }
                set { this["OznakaPrethodnogCarinskogPostupka"] = value; }
            }

            public string Kontrolnik
            {
                get { return IsNull("Kontrolnik") ? null : (string)this["Kontrolnik"]; }
                set { this["Kontrolnik"] = value; }
            }

            public DateTime KontrolnikDatum
            {
                get { return IsNull("KontrolnikDatum") ? throw new StrongTypingException("The value for column 'KontrolnikDatum' in table 'vw_Print01' is DBNull.", null) : (DateTime)this["KontrolnikDatum"]; }
                set { this["KontrolnikDatum"] = value; }
            }

            public string Prijevoz
            {
                get { return IsNull("Prijevoz") ? null : (string)this["Prijevoz"]; }
                set { this["Prijevoz"] = value; }
            }

            public string Teretnica
            {
                get { return IsNull("Teretnica") ? null : (string)this["Teretnica"]; }
                set { this["Teretnica"] = value; }
            }

            public string UobicajeniObliciRukovanja
            {
                get { return IsNull("UobicajeniObliciRukovanja") ? null : (string)this["UobicajeniObliciRukovanja"]; }
                set { this["UobicajeniObliciRukovanja"] = value; }
            }

            public string PodaciPoClanu
            {
                get { return IsNull("PodaciPoClanu") ? null : (string)this["PodaciPoClanu"]; }
                set { this["PodaciPoClanu"] = value; }
            }

            public string Nivo
            {
                get { return IsNull("Nivo") ? null : (string)this["Nivo"]; }
                set { this["Nivo"] = value; }
            }

            public string StatusRobe
            {
                get { return IsNull("StatusRobe") ? null : (string)this["StatusRobe"]; }
                set { this["StatusRobe"] = value; }
            }

            /// <summary>
            /// Sum01 and Sum02 are flags that throw on DBNull rather than reading as false.
            /// </summary>
            public bool Sum01
            {
                get { return IsNull("Sum01") ? throw new StrongTypingException("The value for column 'Sum01' in table 'vw_Print01' is DBNull.", null) : (bool)this["Sum01"]; }
                set { this["Sum01"] = value; }
            }

            public bool Sum02
            {
                get { return IsNull("Sum02") ? throw new StrongTypingException("The value for column 'Sum02' in table 'vw_Print01' is DBNull.", null) : (bool)this["Sum02"]; }
                set { this["Sum02"] = value; }
            }

            /// <summary>
            /// Returns true when the CarinskaPrijava cell holds DBNull. This is the state
            /// SetCarinskaPrijavaNull below produces, and it matches the case where the property
            /// getter returns null.
            /// </summary>
            public bool IsCarinskaPrijavaNull()
            {
                return IsNull("CarinskaPrijava");
            }

            /// <summary>
            /// Puts DBNull.Value into CarinskaPrijava. After that, IsCarinskaPrijavaNull returns
            /// true and the string getter returns null.
            /// </summary>
            public void SetCarinskaPrijavaNull()
            {
                this["CarinskaPrijava"] = DBNull.Value;
            }

            /// <summary>
            /// Writes DBNull.Value into Pakiranje. The int getter then throws until a new count is
            /// set.
            /// </summary>
            public void SetPakiranjeNull()
            {
                this["Pakiranje"] = DBNull.Value;
            }

            public void SetBrojKomadaNull()
            {
                this["BrojKomada"] = DBNull.Value;
            }

            public void SetBruttoNull()
            {
                this["Brutto"] = DBNull.Value;
            }

            public void SetVolumenNull()
            {
                this["Volumen"] = DBNull.Value;
            }

            public void SetTezinaNull()
            {
                this["Tezina"] = DBNull.Value;
            }

            /// <summary>
            /// Clears KontrolnikDatum independently of the Kontrolnik string. The DateTime getter
            /// throws afterwards.
            /// </summary>
            public void SetKontrolnikDatumNull()
            {
                this["KontrolnikDatum"] = DBNull.Value;
            }

        }

        public partial class vw_PrintUkupnoDataTable : TypedTableBase<vw_PrintUkupnoRow>
        {
            /// <summary>
            /// Defines seven columns in ItemArray order, from PredmetId at index 0 to Volumen at
            /// index 6. The packaging name column here is VrstaPakiranja, while vw_Print and
            /// vw_Print01 call theirs VrstaPakiranjaNaziv, so code that moves values between them
            /// must map the names.
            /// </summary>
            public vw_PrintUkupnoDataTable()
            {
                TableName = "vw_PrintUkupno";
                Columns.Add("PredmetId", typeof(int));
                Columns.Add("VrstaDokumenta", typeof(string));
                Columns.Add("VrstaPakiranja", typeof(string));
                Columns.Add("Pakiranje", typeof(int));
                Columns.Add("Brutto", typeof(decimal));
                Columns.Add("Tezina", typeof(decimal));
                Columns.Add("Volumen", typeof(decimal));
            }

            /// <summary>
            /// Counts all entries in Rows, including rows marked Deleted until AcceptChanges.
            /// </summary>
            public int Count { get { return Rows.Count; } }

            /// <summary>
            /// The row starts Detached with every cell DBNull. The cast depends on
            /// NewRowFromBuilder.
            /// </summary>
            public vw_PrintUkupnoRow Newvw_PrintUkupnoRow()
            {
                return (vw_PrintUkupnoRow)NewRow();
            }

            /// <summary>
            /// Adding a row that is already in a table makes Rows.Add throw ArgumentException.
            /// </summary>
            public void Addvw_PrintUkupnoRow(vw_PrintUkupnoRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Keeps copies of this table typed as vw_PrintUkupnoDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new vw_PrintUkupnoDataTable();
            }

            /// <summary>
            /// Must match the class that NewRowFromBuilder creates, because DataTable builds typed
            /// row arrays from it.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(vw_PrintUkupnoRow);
            }

            /// <summary>
            /// The only construction point for vw_PrintUkupnoRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_PrintUkupnoRow(builder);
            }
        }

        public partial class vw_PrintUkupnoRow : DataRow
        {
            /// <summary>
            /// Internal, so rows come from the table when used outside the assembly.
            /// </summary>
            internal vw_PrintUkupnoRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int PredmetId
            {
                get { return IsNull("PredmetId") ? throw new StrongTypingException("The value for column 'PredmetId' in table 'vw_PrintUkupno' is DBNull.", null) : (int)this["PredmetId"]; }
                set { this["PredmetId"] = value; }
            }

            public string VrstaDokumenta
            {
                get { return IsNull("VrstaDokumenta") ? null : (string)this["VrstaDokumenta"]; }
                set { this["VrstaDokumenta"] = value; }
            }

            public string VrstaPakiranja
            {
                get { return IsNull("VrstaPakiranja") ? null : (string)this["VrstaPakiranja"]; }
                set { this["VrstaPakiranja"] = value; }
            }

            /// <summary>
            /// Pakiranje, Brutto, Tezina and Volumen throw StrongTypingException on DBNull, and
            /// this row offers no SetXNull helpers for them. An empty total must be written as
            /// DBNull.Value through the indexer and then tested with IsNull.
            /// </summary>
            public int Pakiranje
            {
                get { return IsNull("Pakiranje") ? throw new StrongTypingException("The value for column 'Pakiranje' in table 'vw_PrintUkupno' is DBNull.", null) : (int)this["Pakiranje"]; }
                set { this["Pakiranje"] = value; }
            }

            public decimal Brutto
            {
                get { return IsNull("Brutto") ? throw new StrongTypingException("The value for column 'Brutto' in table 'vw_PrintUkupno' is DBNull.", null) : (decimal)this["Brutto"]; }
                set { this["Brutto"] = value; }
            }

            public decimal Tezina
            {
                get { return IsNull("Tezina") ? throw new StrongTypingException("The value for column 'Tezina' in table 'vw_PrintUkupno' is DBNull.", null) : (decimal)this["Tezina"]; }
                set { this["Tezina"] = value; }
            }

            public decimal Volumen
            {
                get { return IsNull("Volumen") ? throw new StrongTypingException("The value for column 'Volumen' in table 'vw_PrintUkupno' is DBNull.", null) : (decimal)this["Volumen"]; }
                set { this["Volumen"] = value; }
            }

        }

        public partial class vw_PrintUkupnoJmjDataTable : TypedTableBase<vw_PrintUkupnoJmjRow>
        {
            /// <summary>
            /// Defines four columns in ItemArray order: PredmetId, VrstaDokumenta, PakiranjeJmj and
            /// BrojKomada. The BrojKomada values are kept per PakiranjeJmj string, so rows with
            /// different PakiranjeJmj values sit side by side in this table.
            /// </summary>
            public vw_PrintUkupnoJmjDataTable()
            {
                TableName = "vw_PrintUkupnoJmj";
                Columns.Add("PredmetId", typeof(int));
                Columns.Add("VrstaDokumenta", typeof(string));
                Columns.Add("PakiranjeJmj", typeof(string));
                Columns.Add("BrojKomada", typeof(decimal));
            }

            /// <summary>
            /// Returns Rows.Count, including rows marked Deleted before AcceptChanges.
            /// </summary>
            public int Count { get { return Rows.Count; } }

            /// <summary>
            /// Returns a Detached row with all four cells DBNull.
            /// </summary>
            public vw_PrintUkupnoJmjRow Newvw_PrintUkupnoJmjRow()
            {
                return (vw_PrintUkupnoJmjRow)NewRow();
            }

            /// <summary>
            /// Rows.Add throws when the row is already in a table.
            /// </summary>
            public void Addvw_PrintUkupnoJmjRow(vw_PrintUkupnoJmjRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Clone and Copy rely on this method to keep the copied table typed.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new vw_PrintUkupnoJmjDataTable();
            }

            /// <summary>
            /// Names the row class that NewRowFromBuilder returns.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(vw_PrintUkupnoJmjRow);
            }

            /// <summary>
            /// Every vw_PrintUkupnoJmjRow is built here, which makes the cast in
            /// Newvw_PrintUkupnoJmjRow valid.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_PrintUkupnoJmjRow(builder);
            }
        }

        public partial class vw_PrintUkupnoJmjRow : DataRow
        {
            /// <summary>
            /// Internal, so outside the assembly these rows are created only by the table.
            /// </summary>
            internal vw_PrintUkupnoJmjRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int PredmetId
            {
                get { return IsNull("PredmetId") ? throw new StrongTypingException("The value for column 'PredmetId' in table 'vw_PrintUkupnoJmj' is DBNull.", null) : (int)this["PredmetId"]; }
                set { this["PredmetId"] = value; }
            }

            public string VrstaDokumenta
            {
                get { return IsNull("VrstaDokumenta") ? null : (string)this["VrstaDokumenta"]; }
                set { this["VrstaDokumenta"] = value; }
            }

            public string PakiranjeJmj
            {
                get { return IsNull("PakiranjeJmj") ? null : (string)this["PakiranjeJmj"]; }
                set { this["PakiranjeJmj"] = value; }
            }

            /// <summary>
            /// BrojKomada throws on DBNull rather than reading as zero, so a unit with no count
            /// must be checked with IsNull("BrojKomada") before it is read.
            /// </summary>
            public decimal BrojKomada
            {
                get { return IsNull("BrojKomada") ? throw new StrongTypingException("The value for column 'BrojKomada' in table 'vw_PrintUkupnoJmj' is DBNull.", null) : (decimal)this["BrojKomada"]; }
                set { this["BrojKomada"] = value; }
            }

        }

        public partial class vw_PrintUkupno01DataTable : TypedTableBase<vw_PrintUkupno01Row>
        {
            /// <summary>
            /// Defines eight columns in ItemArray order, from PredmetId at index 0 to Naslov at
            /// index 7. It has two DateTime columns, Datum and Datum01, each filled and read
            /// separately.
            /// </summary>
            public vw_PrintUkupno01DataTable()
            {
                TableName = "vw_PrintUkupno01";
                Columns.Add("PredmetId", typeof(int));
                Columns.Add("BrojPredmeta", typeof(string));
                Columns.Add("OpisPredmeta", typeof(string));
                Columns.Add("Datum", typeof(DateTime));
                Columns.Add("Datum01", typeof(DateTime));
                Columns.Add("Klijent", typeof(string));
                Columns.Add("BrojIspostave", typeof(string));
                Columns.Add("Naslov", typeof(string));
            }

            /// <summary>
            /// Counts every entry in Rows, including rows marked Deleted until AcceptChanges.
            /// </summary>
            public int Count { get { return Rows.Count; } }

            /// <summary>
            /// Returns a Detached row with all eight cells DBNull.
            /// </summary>
            public vw_PrintUkupno01Row Newvw_PrintUkupno01Row()
            {
                return (vw_PrintUkupno01Row)NewRow();
            }

            /// <summary>
            /// Each row can be added once. Rows.Add throws for a row already in a table.
            /// </summary>
            public void Addvw_PrintUkupno01Row(vw_PrintUkupno01Row row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Clone and Copy create their table through this method, so copies stay
            /// vw_PrintUkupno01DataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new vw_PrintUkupno01DataTable();
            }

            /// <summary>
            /// Must agree with NewRowFromBuilder, because DataTable creates typed row arrays from
            /// this type.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(vw_PrintUkupno01Row);
            }

            /// <summary>
            /// Constructs every vw_PrintUkupno01Row, so the cast in Newvw_PrintUkupno01Row and the
            /// typed enumeration hold.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new vw_PrintUkupno01Row(builder);
            }
        }

        public partial class vw_PrintUkupno01Row : DataRow
        {
            /// <summary>
            /// Internal, so outside the assembly rows come only from the table.
            /// </summary>
            internal vw_PrintUkupno01Row(DataRowBuilder builder) : base(builder)
            {
            }

            public int PredmetId
            {
                get { return IsNull("PredmetId") ? throw new StrongTypingException("The value for column 'PredmetId' in table 'vw_PrintUkupno01' is DBNull.", null) : (int)this["PredmetId"]; }
                set { this["PredmetId"] = value; }
            }

            public string BrojPredmeta
            {
                get { return IsNull("BrojPredmeta") ? null : (string)this["BrojPredmeta"]; }
                set { this["BrojPredmeta"] = value; }
            }

            public string OpisPredmeta
            {
                get { return IsNull("OpisPredmeta") ? null : (string)this["OpisPredmeta"]; }
                set { this["OpisPredmeta"] = value; }
            }

            /// <summary>
            /// Datum and Datum01 each throw StrongTypingException when DBNull. A row with Datum set
            /// but Datum01 empty reads the first and throws on the second.
            /// </summary>
            public DateTime Datum
            {
                get { return IsNull("Datum") ? throw new StrongTypingException("The value for column 'Datum' in table 'vw_PrintUkupno01' is DBNull.", null) : (DateTime)this["Datum"]; }
                set { this["Datum"] = value; }
            }

            public DateTime Datum01
            {
                get { return IsNull("Datum01") ? throw new StrongTypingException("The value for column 'Datum01' in table 'vw_PrintUkupno01' is DBNull.", null) : (DateTime)this["Datum01"]; }
                set { this["Datum01"] = value; }
            }

            public string Klijent
            {
                get { return IsNull("Klijent") ? null : (string)this["Klijent"]; }
                set { this["Klijent"] = value; }
            }

            public string BrojIspostave
            {
                get { return IsNull("BrojIspostave") ? null : (string)this["BrojIspostave"]; }
                set { this["BrojIspostave"] = value; }
            }

            /// <summary>
            /// Returns null on DBNull, like the other string columns of this row.
            /// </summary>
            public string Naslov
            {
                get { return IsNull("Naslov") ? null : (string)this["Naslov"]; }
                set { this["Naslov"] = value; }
            }

        }

    }
}
