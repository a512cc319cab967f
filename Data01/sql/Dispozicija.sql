-- Schema of the database Dispozicija (SQL Server 2008 or later): the tables, views and procedures
-- that Data01 maps. Run the ASP.NET membership tool (aspnet_regsql) on the database first: the
-- aspnet_* tables and procedures are its own, and vw_Korisnik and the roles below use them.

-- Tables ---------------------------------------------------------------------------------------

CREATE TABLE dbo.[DispozicijaRoba] (
    [RobaId] int NOT NULL IDENTITY(1,1),
    [DispozicijaId] int NOT NULL,
    [RedniBroj] int NOT NULL,
    [RedniBroj01] varchar(11) NULL,
    [Naziv] varchar(50) NOT NULL,
    [TrgovackiNaziv] varchar(100) NULL,
    [StatusRobeId] int NOT NULL,
    [Markacija] varchar(50) NULL,
    [Pakiranje] int NULL,
    [BrojKomada] decimal(15,3) NULL,
    [Tezina] decimal(15,3) NULL,
    [Volumen] decimal(15,3) NULL,
    [Brutto] decimal(15,3) NULL,
    [PrijevoznoSredstvo] varchar(50) NULL,
    [PakiranjeJmj] varchar(3) NULL,
    [VlasnikRobe] varchar(100) NULL,
    [BrojKomadaUPakiranju] decimal(15,3) NULL,
    [VrstaPakiranjaId] int NULL,
    [UobicajeniObliciRukovanja] varchar(100) NULL,
    [PodaciPoClanu] varchar(100) NULL,
    CONSTRAINT [PK_DispozicijaRoba] PRIMARY KEY ([RobaId])
);
GO

CREATE TABLE dbo.[Dokument] (
    [DokumentId] int NOT NULL IDENTITY(1,1),
    [Oznaka] varchar(7) NOT NULL,
    [VrstaDokumenta] varchar(1) NOT NULL,
    [TipDokumenta] varchar(10) NOT NULL,
    [Mjesto01] varchar(4) NULL,
    [PrintId] int NULL,
    [Opis] varchar(100) NULL,
    [Sum01] bit NOT NULL,
    CONSTRAINT [PK_Dokument] PRIMARY KEY ([DokumentId])
);
GO

CREATE TABLE dbo.[VrstaPakiranja] (
    [VrstaPakiranjaId] int NOT NULL IDENTITY(1,1),
    [Oznaka] varchar(2) NOT NULL,
    [Naziv] varchar(50) NOT NULL,
    CONSTRAINT [PK_VrstaPakiranja] PRIMARY KEY ([VrstaPakiranjaId])
);
GO

CREATE TABLE dbo.[DispozicijaPrilog] (
    [DispozicijaPrilogId] int NOT NULL IDENTITY(1,1),
    [DispozicijaId] int NOT NULL,
    [PrilogId] int NOT NULL,
    [Opis] varchar(50) NOT NULL,
    [Datum] date NOT NULL,
    [Iznos] decimal(15,3) NULL,
    [Valuta] varchar(3) NULL,
    [Isprava] bit NOT NULL,
    CONSTRAINT [PK_DispozicijaPrilog] PRIMARY KEY ([DispozicijaPrilogId])
);
GO

CREATE TABLE dbo.[DispozicijaCarinskiPostupak] (
    [CarinskiPostupakId] int NOT NULL IDENTITY(1,1),
    [CarinskaPrijava] varchar(50) NULL,
    [MRN] varchar(50) NULL,
    [OznakaCarinskogPostupka] varchar(50) NULL,
    [OznakaPrethodnogCarinskogPostupka] varchar(50) NULL,
    [Kontrolnik] varchar(15) NULL,
    [KontrolnikDatum] date NULL,
    [DispozicijaId] int NOT NULL,
    [DispozicijaRobaID] int NULL,
    [Tezina] varchar(50) NULL,
    [Volumen] varchar(50) NULL,
    CONSTRAINT [PK_DispozicijaCarinskiPostupak] PRIMARY KEY ([CarinskiPostupakId])
);
GO

CREATE TABLE dbo.[Mjesto] (
    [MjestoId] int NOT NULL IDENTITY(1,1),
    [Oznaka] varchar(10) NOT NULL,
    [Naziv] varchar(100) NOT NULL,
    [DrzavaId] int NOT NULL,
    CONSTRAINT [PK_Mjesto] PRIMARY KEY ([MjestoId])
);
GO

CREATE TABLE dbo.[Partner] (
    [PartnerId] int NOT NULL IDENTITY(1,1),
    [Oznaka] varchar(11) NOT NULL,
    [Naziv] varchar(100) NOT NULL,
    [VrstaPartnera] char(2) NOT NULL,
    [OIB] decimal(11,0) NULL,
    [GrupaPartneraId] int NULL,
    [MjestoId] int NULL,
    [Adresa] varchar(50) NULL,
    [EORI] varchar(15) NULL,
    [IBAN] varchar(21) NULL,
    [SWIFT] varchar(21) NULL,
    [KontaktOsoba] varchar(50) NULL,
    [Phone] varchar(50) NULL,
    [MaticniBroj] varchar(7) NULL,
    CONSTRAINT [PK_Partner] PRIMARY KEY ([PartnerId])
);
GO

CREATE TABLE dbo.[PoslovniSubjekt] (
    [PoslovniSubjektId] int NOT NULL IDENTITY(1,1),
    [Oznaka] varchar(11) NOT NULL,
    [Naziv] varchar(100) NOT NULL,
    [VrstaPartnera] char(2) NOT NULL,
    [OIB] decimal(11,0) NULL,
    [MjestoId] int NULL,
    [Adresa] varchar(50) NULL,
    [EORI] varchar(15) NULL,
    [IBAN] varchar(21) NULL,
    [SWIFT] varchar(21) NULL,
    [KontaktOsoba] varchar(50) NULL,
    [Phone] varchar(50) NULL,
    [BrojIspostave] varchar(10) NULL,
    CONSTRAINT [PK_PoslovniSubjekt] PRIMARY KEY ([PoslovniSubjektId])
);
GO

CREATE TABLE dbo.[Predmet] (
    [PredmetId] int NOT NULL IDENTITY(1,1),
    [Broj] varchar(7) NOT NULL,
    [Opis] varchar(100) NOT NULL,
    [Status] int NOT NULL,
    [PartnerId] int NULL,
    CONSTRAINT [PK_Predmet] PRIMARY KEY ([PredmetId])
);
GO

CREATE TABLE dbo.[SmjerRobe] (
    [SmjerRobeId] int NOT NULL IDENTITY(1,1),
    [Oznaka] varchar(10) NOT NULL,
    [Naziv] varchar(50) NOT NULL,
    CONSTRAINT [PK_SmjerRobe] PRIMARY KEY ([SmjerRobeId])
);
GO

CREATE TABLE dbo.[StatusDokumenta] (
    [StatusDokumentaId] int NOT NULL IDENTITY(1,1),
    [Oznaka] varchar(10) NOT NULL,
    [Opis] varchar(100) NOT NULL,
    [Otvorena] bit NOT NULL,
    [Zatvorena] bit NOT NULL,
    CONSTRAINT [PK_StatusDokumenta] PRIMARY KEY ([StatusDokumentaId])
);
GO

CREATE TABLE dbo.[Ticanje] (
    [TicanjeId] int NOT NULL IDENTITY(1,1),
    [Broj] varchar(20) NOT NULL,
    [BrodarId] int NULL,
    [Brod] varchar(50) NULL,
    [DatumDolaska] date NULL,
    [VrijemeDolaska] time NULL,
    [DatumOdlaska] date NULL,
    [VrijemeOdlaska] time NULL,
    CONSTRAINT [PK_Ticanje] PRIMARY KEY ([TicanjeId])
);
GO

CREATE TABLE dbo.[Ugovor] (
    [UgovorId] int NOT NULL IDENTITY(1,1),
    [PartnerId] int NOT NULL,
    [Broj] varchar(50) NOT NULL,
    [Opis] varchar(100) NULL,
    [DatumPocetni] date NOT NULL,
    [DatumZavrsni] date NULL,
    CONSTRAINT [PK_Ugovor] PRIMARY KEY ([UgovorId])
);
GO

CREATE TABLE dbo.[VrstaPartnera] (
    [Naziv] char(2) NOT NULL,
    CONSTRAINT [PK_VrstaPartnera] PRIMARY KEY ([Naziv])
);
GO

CREATE TABLE dbo.[Dispozicija] (
    [DispozicijaId] int NOT NULL IDENTITY(1,1),
    [DokumentId] int NOT NULL,
    [Broj] int NOT NULL,
    [StatusDokumentaId] int NOT NULL,
    [Mjesto01] varchar(4) NOT NULL,
    [PredmetId] int NOT NULL,
    [VrstaPrometa] char(1) NOT NULL,
    [Datum] date NOT NULL,
    [Vrijeme] time NOT NULL,
    [Nivo1Id] int NULL,
    [Nivo2Id] int NULL,
    [KorisnikId] int NULL,
    [NaruciteljId] int NOT NULL,
    [PlatiteljId] int NOT NULL,
    [UgovorId] int NULL,
    [Ponuda] varchar(100) NULL,
    [PozicijskaMapa] varchar(50) NULL,
    [AgentId] int NULL,
    [Teretnica] varchar(50) NULL,
    [Booking] varchar(50) NULL,
    [IMO_Klasa] varchar(4) NULL,
    [Temperatura] varchar(10) NULL,
    [BrodarId] int NULL,
    [Brod] varchar(50) NULL,
    [ExBrod] varchar(50) NULL,
    [IzMjestoId] int NOT NULL,
    [ZaMjestoId] int NOT NULL,
    [ViaMjestoId] int NULL,
    [SmjerRobeId] int NULL,
    [OsnovnaUslugaId] int NOT NULL,
    [DodatnaUsluga1Id] int NULL,
    [DodatnaUsluga2Id] int NULL,
    [DodatnaUsluga3Id] int NULL,
    [VeznaDispozicija1Id] int NULL,
    [VeznaDispozicija2Id] int NULL,
    [VeznaDispozicija3Id] int NULL,
    [VeznaDispozicija4Id] int NULL,
    [KomentarNarucitelja] varchar(max) NULL,
    [KomentarLuke] varchar(max) NULL,
    [CarinskaPrijava] varchar(50) NULL,
    [MRN] varchar(50) NULL,
    [OznakaCarinskogPostupka] varchar(50) NULL,
    [OznakaPrethodnogCarinskogPostupka] varchar(50) NULL,
    [PotvrdaCarine] varchar(50) NULL,
    [TicanjeId] int NULL,
    [RegOznaka_CIM] varchar(50) NULL,
    [Phone] varchar(50) NULL,
    [Korisnik01] varchar(50) NULL,
    [Phone01] varchar(50) NULL,
    [Kontrolnik] varchar(15) NULL,
    [KontrolnikDatum] date NULL,
    [URadu] bit NOT NULL,
    [ZadnjiKorisnikId] int NULL,
    [godina] int NOT NULL,
    [ZadnjiKorisnik01] int NULL,
    [Datum01] datetime NULL,
    [VeznaDispozicija1DokumentOznaka] varchar(50) NULL,
    [VeznaDispozicija1DokumentBroj] int NULL,
    CONSTRAINT [PK_Dispozicija] PRIMARY KEY ([DispozicijaId])
);
GO

CREATE TABLE dbo.[DispozicijaKNT] (
    [KNT_Id] int NOT NULL IDENTITY(1,1),
    [DispozicijaId] int NOT NULL,
    [Stanje] varchar(3) NOT NULL,
    [Tip] varchar(3) NOT NULL,
    [Broj] varchar(50) NOT NULL,
    [Plomba] varchar(50) NULL,
    [Tara] decimal(15,3) NULL,
    [Brutto] decimal(15,3) NULL,
    [Volumen] decimal(15,3) NULL,
    [Pakiranje] int NULL,
    [PakiranjeJmj] varchar(3) NULL,
    [Temperatura] varchar(10) NULL,
    [PrijevoznoSredstvo] varchar(50) NULL,
    [Zbroj] varchar(50) NULL,
    [BrojKomada] decimal(15,3) NULL,
    [BrojKomadaUPakiranju] decimal(15,3) NULL,
    [VrstaPakiranjaId] int NULL,
    [MRN] varchar(50) NULL,
    [TrgovackiNazivRobe] varchar(100) NULL,
    [Netto] decimal(15,3) NULL,
    CONSTRAINT [PK_DispozicijaKNT] PRIMARY KEY ([KNT_Id])
);
GO

CREATE TABLE dbo.[DokumentBroj] (
    [DokumentId] int NOT NULL,
    [Broj] int NOT NULL,
    [godina] int NOT NULL,
    CONSTRAINT [PK_DokumentBroj] PRIMARY KEY ([DokumentId], [Broj], [godina])
);
GO

CREATE TABLE dbo.[KorisnikPrint] (
    [KorisnikId] int NOT NULL,
    [PrintId] int NOT NULL,
    CONSTRAINT [PK_KorisnikPrint] PRIMARY KEY ([KorisnikId], [PrintId])
);
GO

CREATE TABLE dbo.[Nivo1] (
    [Nivo1Id] int NOT NULL IDENTITY(1,1),
    [Oznaka] varchar(5) NOT NULL,
    [Naziv] varchar(50) NOT NULL,
    [Opis] varchar(100) NULL,
    CONSTRAINT [PK_Nivo1] PRIMARY KEY ([Nivo1Id])
);
GO

CREATE TABLE dbo.[Nivo2] (
    [Nivo2Id] int NOT NULL IDENTITY(1,1),
    [Nivo1Id] int NOT NULL,
    [Oznaka] varchar(5) NOT NULL,
    [Naziv] varchar(50) NOT NULL,
    [Opis] varchar(100) NULL,
    CONSTRAINT [PK_Nivo2] PRIMARY KEY ([Nivo2Id])
);
GO

CREATE TABLE dbo.[Prilog] (
    [PrilogId] int NOT NULL IDENTITY(1,1),
    [Oznaka] varchar(3) NOT NULL,
    [Naziv] varchar(100) NOT NULL,
    CONSTRAINT [PK_Prilog] PRIMARY KEY ([PrilogId])
);
GO

CREATE TABLE dbo.[GrupaPartnera] (
    [GrupaPartneraId] int NOT NULL IDENTITY(1,1),
    [Oznaka] varchar(4) NOT NULL,
    [Naziv] varchar(50) NOT NULL,
    CONSTRAINT [PK_GrupaPartnera] PRIMARY KEY ([GrupaPartneraId])
);
GO

CREATE TABLE dbo.[KNT_Stanje] (
    [Oznaka] varchar(3) NOT NULL,
    [Opis] varchar(50) NULL,
    CONSTRAINT [PK_KNT_Stanje] PRIMARY KEY ([Oznaka])
);
GO

CREATE TABLE dbo.[KNT_Tip] (
    [Oznaka] varchar(3) NOT NULL,
    [Naziv] varchar(3) NOT NULL,
    CONSTRAINT [PK_KNT_Tip] PRIMARY KEY ([Oznaka])
);
GO

CREATE TABLE dbo.[PakiranjeJmj] (
    [Oznaka] varchar(3) NOT NULL,
    CONSTRAINT [PK_PakiranjeJmj] PRIMARY KEY ([Oznaka])
);
GO

CREATE TABLE dbo.[StatusRobe] (
    [StatusRobeId] int NOT NULL IDENTITY(1,1),
    [Oznaka] varchar(5) NOT NULL,
    [Naziv] varchar(50) NOT NULL,
    CONSTRAINT [PK_StatusRobe] PRIMARY KEY ([StatusRobeId])
);
GO

CREATE TABLE dbo.[VrstaDokumenta] (
    [Oznaka] varchar(1) NOT NULL,
    [Opis] varchar(50) NULL,
    CONSTRAINT [PK_VrstaDokumenta] PRIMARY KEY ([Oznaka])
);
GO

CREATE TABLE dbo.[TipDokumenta] (
    [Oznaka] varchar(10) NOT NULL,
    [Opis] varchar(50) NULL,
    CONSTRAINT [PK_TipDokumenta] PRIMARY KEY ([Oznaka])
);
GO

CREATE TABLE dbo.[MyPrint] (
    [PrintId] int NOT NULL IDENTITY(1,1),
    [Broj] int NOT NULL,
    [Naziv] varchar(50) NOT NULL,
    [Opis] varchar(100) NULL,
    CONSTRAINT [PK_MyPrint] PRIMARY KEY ([PrintId])
);
GO

CREATE TABLE dbo.[StatusPredmeta] (
    [Oznaka] int NOT NULL,
    [Opis] varchar(50) NOT NULL,
    CONSTRAINT [PK_StatusPredmeta] PRIMARY KEY ([Oznaka])
);
GO

CREATE TABLE dbo.[Drzava] (
    [DrzavaId] int NOT NULL IDENTITY(1,1),
    [Oznaka] varchar(4) NOT NULL,
    [Naziv] varchar(100) NOT NULL,
    CONSTRAINT [PK_Drzava] PRIMARY KEY ([DrzavaId])
);
GO

CREATE TABLE dbo.[Print] (
    [PrintId] int NOT NULL IDENTITY(1,1),
    [Naziv] varchar(100) NOT NULL,
    CONSTRAINT [PK_Print] PRIMARY KEY ([PrintId])
);
GO

CREATE TABLE dbo.[DispozicijaRobaKNT] (
    [RobaId] int NOT NULL,
    [KNT_Id] int NOT NULL,
    [Pakiranje] int NULL,
    [Netto] decimal(15,3) NULL,
    [BrojKomada] decimal(15,3) NULL,
    [Volumen] decimal(15,3) NULL,
    CONSTRAINT [PK_DispozicijaRobaKNT] PRIMARY KEY ([RobaId], [KNT_Id])
);
GO

CREATE TABLE dbo.[Korisnik] (
    [KorisnikId] int NOT NULL IDENTITY(1,1),
    [Oznaka] varchar(50) NOT NULL,
    [Ime] varchar(50) NOT NULL,
    [Prezime] varchar(50) NOT NULL,
    [OIB] char(11) NOT NULL,
    [OpisFunkcije] varchar(100) NULL,
    [Phone] varchar(50) NULL,
    [UserId] uniqueidentifier NULL,
    [PartnerId] int NULL,
    [ReferentPoslovnogSubjekta] bit NOT NULL,
    [GrupaPlatiteljaId] int NULL,
    CONSTRAINT [PK_Korisnik] PRIMARY KEY ([KorisnikId])
);
GO

CREATE TABLE dbo.[Usluga] (
    [UslugaId] int NOT NULL IDENTITY(1,1),
    [Oznaka] varchar(4) NOT NULL,
    [Opis] varchar(100) NOT NULL,
    CONSTRAINT [PK_Usluga] PRIMARY KEY ([UslugaId])
);
GO

CREATE TABLE dbo.[Mjesto01] (
    [Oznaka] varchar(4) NOT NULL,
    [Opis] varchar(50) NULL,
    CONSTRAINT [PK_Mjesto01] PRIMARY KEY ([Oznaka])
);
GO

-- Unique indexes whose names the error messages look for (Pomocna.Error, MyMembership.KorisnikError).
CREATE UNIQUE INDEX IX_Korisnik_Oznaka ON dbo.Korisnik (Oznaka);
CREATE UNIQUE INDEX IX_Drzava_Naziv ON dbo.Drzava (Naziv);
CREATE UNIQUE INDEX IX_Mjesto_Oznaka ON dbo.Mjesto (Oznaka, DrzavaId);
CREATE UNIQUE INDEX IX_GrupaPartnera_Oznaka ON dbo.GrupaPartnera (Oznaka);
CREATE UNIQUE INDEX IX_Partner_Oznaka ON dbo.Partner (Oznaka);
CREATE UNIQUE INDEX IX_Predmet_Broj ON dbo.Predmet (Broj);
CREATE UNIQUE INDEX IX_Dokument_Oznaka ON dbo.Dokument (Oznaka);
CREATE UNIQUE INDEX IX_StatusDokumenta_Oznaka ON dbo.StatusDokumenta (Oznaka);
CREATE UNIQUE INDEX IX_Prilog_Oznaka ON dbo.Prilog (Oznaka);
CREATE UNIQUE INDEX IX_Usluga_Oznaka ON dbo.Usluga (Oznaka);
CREATE UNIQUE INDEX IX_SmjerRobe_Oznaka ON dbo.SmjerRobe (Oznaka);
CREATE UNIQUE INDEX IX_StatusRobe_Oznaka ON dbo.StatusRobe (Oznaka);
CREATE UNIQUE INDEX IX_VrstaPakiranja_Oznaka ON dbo.VrstaPakiranja (Oznaka);
CREATE UNIQUE INDEX IX_Nivo1_Oznaka ON dbo.Nivo1 (Oznaka);
CREATE UNIQUE INDEX IX_Nivo2_Oznaka ON dbo.Nivo2 (Nivo1Id, Oznaka);
CREATE UNIQUE INDEX IX_Ticanje_Broj ON dbo.Ticanje (Broj);
GO

-- A document or case that dispositions use can't be deleted (Pomocna.Error reads FK_).
ALTER TABLE dbo.Dispozicija ADD CONSTRAINT FK_Dispozicija_Dokument FOREIGN KEY (DokumentId) REFERENCES dbo.Dokument (DokumentId);
ALTER TABLE dbo.Dispozicija ADD CONSTRAINT FK_Dispozicija_Predmet FOREIGN KEY (PredmetId) REFERENCES dbo.Predmet (PredmetId);
GO

-- The values that the code names: case status 1 open and 2 closed, the document kinds U, I and O
-- (incoming, outgoing, other), and the document type RB (goods without containers).
INSERT INTO dbo.StatusPredmeta (Oznaka, Opis) VALUES (1, 'Otvoren'), (2, 'Zatvoren');
INSERT INTO dbo.VrstaDokumenta (Oznaka, Opis) VALUES ('U', 'Ulazne'), ('I', 'Izlazne'), ('O', 'Ostale');
INSERT INTO dbo.TipDokumenta (Oznaka, Opis) VALUES ('RB', 'Roba');
GO

-- Views ----------------------------------------------------------------------------------------

CREATE VIEW dbo.vw_Mjesto AS
SELECT m.MjestoId, m.Oznaka, m.Naziv, m.DrzavaId, ISNULL(d.Naziv, '') AS Naziv01
FROM dbo.Mjesto m
LEFT JOIN dbo.Drzava d ON d.DrzavaId = m.DrzavaId;
GO

CREATE VIEW dbo.vw_Partner AS
SELECT p.PartnerId, p.Oznaka, p.Naziv, p.VrstaPartnera, p.OIB, p.GrupaPartneraId, p.MjestoId, p.Adresa, p.EORI,
    p.IBAN, p.SWIFT, p.KontaktOsoba, p.Phone, ISNULL(g.Naziv, '') AS Grupa, d.Naziv AS Country, m.Naziv AS Mjesto,
    p.MaticniBroj
FROM dbo.Partner p
LEFT JOIN dbo.GrupaPartnera g ON g.GrupaPartneraId = p.GrupaPartneraId
LEFT JOIN dbo.Mjesto m ON m.MjestoId = p.MjestoId
LEFT JOIN dbo.Drzava d ON d.DrzavaId = m.DrzavaId;
GO

CREATE VIEW dbo.vw_Predmet AS
SELECT p.PredmetId, p.Broj, p.Opis, p.Status, ISNULL(s.Opis, '') AS Status01, p.PartnerId, pa.Naziv AS PartnerNaziv
FROM dbo.Predmet p
LEFT JOIN dbo.StatusPredmeta s ON s.Oznaka = p.Status
LEFT JOIN dbo.Partner pa ON pa.PartnerId = p.PartnerId;
GO

CREATE VIEW dbo.vw_Ticanje AS
SELECT t.TicanjeId, t.Broj, t.BrodarId, t.Brod, t.DatumDolaska, t.VrijemeDolaska, t.DatumOdlaska, t.VrijemeOdlaska,
    p.Naziv
FROM dbo.Ticanje t
LEFT JOIN dbo.Partner p ON p.PartnerId = t.BrodarId;
GO

CREATE VIEW dbo.vw_Dokument AS
SELECT d.DokumentId, d.Oznaka, d.VrstaDokumenta, d.TipDokumenta, d.Mjesto01, d.PrintId, d.Opis,
    v.Opis AS VrstaDokumenta01, t.Opis AS TipDokumenta01, p.Naziv AS PrintNaziv, d.Sum01
FROM dbo.Dokument d
LEFT JOIN dbo.VrstaDokumenta v ON v.Oznaka = d.VrstaDokumenta
LEFT JOIN dbo.TipDokumenta t ON t.Oznaka = d.TipDokumenta
LEFT JOIN dbo.MyPrint p ON p.PrintId = d.PrintId;
GO

-- A user with the membership user's name and role (the aspnet_* tables of the membership tool).
CREATE VIEW dbo.vw_Korisnik AS
SELECT k.KorisnikId, k.Oznaka, k.Ime, k.Prezime, k.OIB, k.OpisFunkcije, k.Phone, k.UserId,
    (SELECT TOP 1 r.RoleName FROM dbo.aspnet_UsersInRoles ur JOIN dbo.aspnet_Roles r ON r.RoleId = ur.RoleId
     WHERE ur.UserId = k.UserId) AS RoleName,
    ISNULL(u.UserName, N'') AS UserName, CAST('' AS varchar(1)) AS Password, k.PartnerId, p.Naziv AS PartnerNaziv,
    k.ReferentPoslovnogSubjekta, CAST(k.Prezime + ' ' + k.Ime AS varchar(101)) AS prezime_ime, k.GrupaPlatiteljaId,
    g.Naziv AS GrupaPlatiteljaNaziv
FROM dbo.Korisnik k
LEFT JOIN dbo.aspnet_Users u ON u.UserId = k.UserId
LEFT JOIN dbo.Partner p ON p.PartnerId = k.PartnerId
LEFT JOIN dbo.GrupaPartnera g ON g.GrupaPartneraId = k.GrupaPlatiteljaId;
GO

CREATE VIEW dbo.vw_DispozicijaRoba AS
SELECT r.RobaId, r.DispozicijaId, r.RedniBroj, r.RedniBroj01, r.Naziv, r.TrgovackiNaziv, r.StatusRobeId, r.Markacija,
    r.Pakiranje, r.BrojKomada, r.Tezina, r.Volumen, r.Brutto, r.PrijevoznoSredstvo, r.PakiranjeJmj,
    ISNULL(s.Naziv, '') AS StatusRobe, CAST('' AS varchar(1)) AS Pakiranje01, r.VlasnikRobe, r.BrojKomadaUPakiranju,
    r.VrstaPakiranjaId, v.Naziv AS VrstaPakiranjaNaziv, r.UobicajeniObliciRukovanja, r.PodaciPoClanu
FROM dbo.DispozicijaRoba r
LEFT JOIN dbo.StatusRobe s ON s.StatusRobeId = r.StatusRobeId
LEFT JOIN dbo.VrstaPakiranja v ON v.VrstaPakiranjaId = r.VrstaPakiranjaId;
GO

CREATE VIEW dbo.vw_DispozicijaKNT AS
SELECT k.KNT_Id, k.DispozicijaId, k.Stanje, k.Tip, k.Broj, k.Plomba, k.Tara, k.Brutto, k.Netto, k.Volumen, k.Pakiranje,
    k.PakiranjeJmj, k.Temperatura, k.PrijevoznoSredstvo, k.Zbroj, k.BrojKomada, k.BrojKomadaUPakiranju,
    k.VrstaPakiranjaId, k.MRN, k.TrgovackiNazivRobe, v.Naziv AS VrstaPakiranjaNaziv
FROM dbo.DispozicijaKNT k
LEFT JOIN dbo.VrstaPakiranja v ON v.VrstaPakiranjaId = k.VrstaPakiranjaId;
GO

-- Every goods line of a disposition with its share in a container (KNT_Id null: in none yet).
CREATE VIEW dbo.vw_DispozicijaRobaKNT AS
SELECT r.RobaId, r.DispozicijaId, r.Naziv, r.TrgovackiNaziv, rk.KNT_Id, rk.Pakiranje, rk.Netto,
    ISNULL(v.Naziv, '') AS VrstaPakiranjaNaziv, CAST(CASE WHEN rk.KNT_Id IS NULL THEN 0 ELSE 1 END AS bit) AS IsChecked,
    r.PakiranjeJmj, r.BrojKomadaUPakiranju, rk.BrojKomada, rk.Volumen
FROM dbo.DispozicijaRoba r
LEFT JOIN dbo.DispozicijaRobaKNT rk ON rk.RobaId = r.RobaId
LEFT JOIN dbo.VrstaPakiranja v ON v.VrstaPakiranjaId = r.VrstaPakiranjaId;
GO

CREATE VIEW dbo.vw_DispozicijaPrilog AS
SELECT dp.DispozicijaPrilogId, dp.DispozicijaId, dp.PrilogId, dp.Opis, dp.Datum, dp.Iznos, dp.Valuta, dp.Isprava,
    p.Oznaka, p.Naziv
FROM dbo.DispozicijaPrilog dp
JOIN dbo.Prilog p ON p.PrilogId = dp.PrilogId;
GO

-- Single-table views of Dispozicija that the services update.
CREATE VIEW dbo.vw_Carina AS
SELECT DispozicijaId, CarinskaPrijava, MRN, OznakaCarinskogPostupka, OznakaPrethodnogCarinskogPostupka, PotvrdaCarine,
    Kontrolnik, KontrolnikDatum
FROM dbo.Dispozicija;
GO

CREATE VIEW dbo.vw_Dispozicija01 AS
SELECT DispozicijaId, VeznaDispozicija1Id, VeznaDispozicija1DokumentOznaka, VeznaDispozicija1DokumentBroj
FROM dbo.Dispozicija;
GO

CREATE VIEW dbo.vw_DodatnaUsluga AS
SELECT DispozicijaId, DodatnaUsluga1Id, DodatnaUsluga2Id, DodatnaUsluga3Id
FROM dbo.Dispozicija;
GO

CREATE VIEW dbo.vw_Komentar AS
SELECT DispozicijaId, KomentarNarucitelja AS Komentar1, KomentarLuke AS Komentar2
FROM dbo.Dispozicija;
GO

CREATE VIEW dbo.vw_DispozicijaChecksum AS
SELECT DispozicijaId, BINARY_CHECKSUM(*) AS Checksum
FROM dbo.Dispozicija;
GO

CREATE VIEW dbo.vw_Dispozicija AS
SELECT d.DispozicijaId, d.VrstaPrometa, d.DokumentId, d.Broj, d.StatusDokumentaId, d.Mjesto01, d.PredmetId, d.Datum,
    d.Vrijeme, d.Nivo1Id, d.Nivo2Id, d.KorisnikId, d.NaruciteljId, d.PlatiteljId, d.AgentId, d.Teretnica, d.Booking,
    d.IMO_Klasa, d.Temperatura, d.BrodarId, d.Brod, d.RegOznaka_CIM, d.ExBrod, d.IzMjestoId, d.ZaMjestoId, d.ViaMjestoId,
    d.SmjerRobeId, d.OsnovnaUslugaId, d.DodatnaUsluga1Id, d.DodatnaUsluga2Id, d.DodatnaUsluga3Id, d.VeznaDispozicija1Id,
    d.VeznaDispozicija2Id, d.VeznaDispozicija3Id, d.VeznaDispozicija4Id, d.KomentarNarucitelja, d.KomentarLuke,
    d.CarinskaPrijava, d.MRN, d.OznakaCarinskogPostupka, d.OznakaPrethodnogCarinskogPostupka, d.PotvrdaCarine,
    d.PozicijskaMapa, ISNULL(s.Opis, '') AS StatusDokumenta, dok.VrstaDokumenta, ISNULL(n.Naziv, '') AS Narucitelj,
    d.UgovorId, d.Ponuda, ISNULL(s.Zatvorena, 0) AS Zatvorena, k.Ime, k.Prezime, dok.Oznaka AS DokumentOznaka,
    dok.Opis AS DokumentOpis, d.TicanjeId, d.Phone, d.Korisnik01, d.Phone01, pr.Broj AS PredmetBroj,
    pr.Opis AS PredmetOpis, m.Opis AS Mjesto01Opis, d.Kontrolnik, d.KontrolnikDatum, pl.OIB AS PlatiteljOIB,
    pl.MaticniBroj AS PlatiteljMB, pr.PartnerId AS PredmetPartnerId, d.VeznaDispozicija1DokumentOznaka,
    d.VeznaDispozicija1DokumentBroj
FROM dbo.Dispozicija d
JOIN dbo.Dokument dok ON dok.DokumentId = d.DokumentId
JOIN dbo.Predmet pr ON pr.PredmetId = d.PredmetId
LEFT JOIN dbo.StatusDokumenta s ON s.StatusDokumentaId = d.StatusDokumentaId
LEFT JOIN dbo.Partner n ON n.PartnerId = d.NaruciteljId
LEFT JOIN dbo.Partner pl ON pl.PartnerId = d.PlatiteljId
LEFT JOIN dbo.Korisnik k ON k.KorisnikId = d.KorisnikId
LEFT JOIN dbo.Mjesto01 m ON m.Oznaka = d.Mjesto01;
GO

-- The disposition list: GrupaPlatiteljaId is the payer's partner group.
CREATE VIEW dbo.vw_MainDispozicija AS
SELECT d.DispozicijaId, CAST('' AS varchar(1)) AS RedniBroj, d.StatusDokumentaId, d.Datum, d.Vrijeme,
    dok.VrstaDokumenta, dok.Oznaka AS DokumentOznaka, d.Broj, d.PredmetId, pr.Broj AS PredmetBroj,
    pr.Opis AS PredmetOpis, d.Mjesto01, d.MRN, sr.Naziv AS SmjerRobe, d.NaruciteljId, n.Naziv AS Narucioc,
    d.PlatiteljId, pl.Naziv AS Platitelj, ag.Naziv AS Agent, d.IMO_Klasa, d.OznakaCarinskogPostupka,
    d.OznakaPrethodnogCarinskogPostupka, dok.TipDokumenta AS TipDokumentaOznaka, ISNULL(s.Zatvorena, 0) AS Zatvorena,
    ISNULL(s.Otvorena, 0) AS Otvorena, pl.GrupaPartneraId AS GrupaPlatiteljaId, d.URadu, d.ZadnjiKorisnikId,
    CAST(0 AS bit) AS Otkljucaj, ISNULL(s.Opis, '') AS StatusDokumentaOpis, d.Datum01, d.ZadnjiKorisnik01,
    CAST(zk.Ime + ' ' + zk.Prezime AS varchar(101)) AS ZadnjiKorisnikImePrezime, d.KomentarLuke,
    d.KomentarNarucitelja, CAST(0 AS bit) AS Oznacen
FROM dbo.Dispozicija d
JOIN dbo.Dokument dok ON dok.DokumentId = d.DokumentId
JOIN dbo.Predmet pr ON pr.PredmetId = d.PredmetId
LEFT JOIN dbo.StatusDokumenta s ON s.StatusDokumentaId = d.StatusDokumentaId
LEFT JOIN dbo.SmjerRobe sr ON sr.SmjerRobeId = d.SmjerRobeId
LEFT JOIN dbo.Partner n ON n.PartnerId = d.NaruciteljId
LEFT JOIN dbo.Partner pl ON pl.PartnerId = d.PlatiteljId
LEFT JOIN dbo.Partner ag ON ag.PartnerId = d.AgentId
LEFT JOIN dbo.Korisnik zk ON zk.KorisnikId = d.ZadnjiKorisnikId;
GO

CREATE VIEW dbo.vw_MainDispozicija01 AS
SELECT DispozicijaId, CAST(RedniBroj AS varchar(10)) AS RedniBroj, StatusDokumentaId, Datum,
    CAST(CONVERT(varchar(10), Datum, 104) + '.' AS varchar(11)) AS Datum01, VrstaDokumenta, DokumentOznaka, Broj,
    CAST(Broj AS varchar(11)) AS Broj01, PredmetId, PredmetBroj, PredmetOpis, Mjesto01, MRN, SmjerRobe, NaruciteljId,
    Narucioc, Platitelj, Agent, IMO_Klasa, OznakaCarinskogPostupka, OznakaPrethodnogCarinskogPostupka,
    TipDokumentaOznaka
FROM dbo.vw_MainDispozicija;
GO

CREATE VIEW dbo.vw_MainDispozicijaKNT AS
SELECT d.Datum, d.DispozicijaId, d.Mjesto01, dok.VrstaDokumenta, d.NaruciteljId AS KlijentId, k.Broj,
    pl.GrupaPartneraId AS GrupaPlatiteljaId
FROM dbo.DispozicijaKNT k
JOIN dbo.Dispozicija d ON d.DispozicijaId = k.DispozicijaId
JOIN dbo.Dokument dok ON dok.DokumentId = d.DokumentId
LEFT JOIN dbo.Partner pl ON pl.PartnerId = d.PlatiteljId;
GO

CREATE VIEW dbo.vw_PredmetDispozicijaKNTBroj AS
SELECT k.Broj, k.KNT_Id AS Knt_Id, d.PredmetId
FROM dbo.DispozicijaKNT k
JOIN dbo.Dispozicija d ON d.DispozicijaId = k.DispozicijaId;
GO

CREATE VIEW dbo.vw_PredmetDispozicijaKNT AS
SELECT k.KNT_Id AS Knt_Id, k.DispozicijaId, k.Stanje, k.Tip, k.Broj, k.Plomba, k.Tara, k.Brutto, k.Netto, k.Volumen,
    k.Pakiranje, k.PakiranjeJmj, k.Temperatura, k.PrijevoznoSredstvo, k.Zbroj, k.BrojKomada, k.BrojKomadaUPakiranju,
    k.VrstaPakiranjaId, k.MRN, k.TrgovackiNazivRobe, v.Naziv AS VrstaPakiranjaNaziv,
    CAST(dok.Oznaka + '-' + CAST(d.Broj AS varchar(11)) AS varchar(35)) AS Dokument, d.Datum,
    CAST(pr.Broj + ' - ' + pr.Opis AS varchar(201)) AS Predmet
FROM dbo.DispozicijaKNT k
JOIN dbo.Dispozicija d ON d.DispozicijaId = k.DispozicijaId
JOIN dbo.Dokument dok ON dok.DokumentId = d.DokumentId
JOIN dbo.Predmet pr ON pr.PredmetId = d.PredmetId
LEFT JOIN dbo.VrstaPakiranja v ON v.VrstaPakiranjaId = k.VrstaPakiranjaId;
GO

-- One row a goods line of a disposition, for the goods register (procedure Print01).
CREATE VIEW dbo.vw_Print AS
SELECT d.Mjesto01, d.PredmetId, dok.VrstaDokumenta, CAST('' AS varchar(1)) AS RedniBroj, d.Datum,
    CAST(dok.Oznaka + '-' + CAST(d.Broj AS varchar(11)) AS varchar(35)) AS Dispozicija,
    (SELECT TOP 1 dp.Opis FROM dbo.DispozicijaPrilog dp WHERE dp.DispozicijaId = d.DispozicijaId AND dp.Isprava = 1) AS IspravaOpis,
    r.TrgovackiNaziv, v.Naziv AS VrstaPakiranjaNaziv, r.Markacija, r.Pakiranje, r.BrojKomada, r.Brutto, r.Volumen,
    r.Tezina, d.OznakaCarinskogPostupka, d.OznakaPrethodnogCarinskogPostupka, d.Kontrolnik, d.KontrolnikDatum,
    d.NaruciteljId AS KlijentId, r.PrijevoznoSredstvo AS Prijevoz, d.Teretnica, r.UobicajeniObliciRukovanja,
    r.PodaciPoClanu, n1.Naziv AS Nivo, sr.Naziv AS StatusRobe, dok.Sum01, d.DispozicijaId, r.RobaId
FROM dbo.Dispozicija d
JOIN dbo.Dokument dok ON dok.DokumentId = d.DokumentId
LEFT JOIN dbo.DispozicijaRoba r ON r.DispozicijaId = d.DispozicijaId
LEFT JOIN dbo.VrstaPakiranja v ON v.VrstaPakiranjaId = r.VrstaPakiranjaId
LEFT JOIN dbo.StatusRobe sr ON sr.StatusRobeId = r.StatusRobeId
LEFT JOIN dbo.Nivo1 n1 ON n1.Nivo1Id = d.Nivo1Id;
GO

CREATE VIEW dbo.vw_PrintUkupno AS
SELECT r.VrstaPakiranjaId, v.Naziv AS VrstaPakiranja, dok.VrstaDokumenta, SUM(r.Pakiranje) AS Pakiranje,
    SUM(r.Brutto) AS Brutto, SUM(r.Tezina) AS Tezina, SUM(r.Volumen) AS Volumen
FROM dbo.DispozicijaRoba r
JOIN dbo.Dispozicija d ON d.DispozicijaId = r.DispozicijaId
JOIN dbo.Dokument dok ON dok.DokumentId = d.DokumentId
LEFT JOIN dbo.VrstaPakiranja v ON v.VrstaPakiranjaId = r.VrstaPakiranjaId
GROUP BY r.VrstaPakiranjaId, v.Naziv, dok.VrstaDokumenta;
GO

CREATE VIEW dbo.vw_PrintUkupno01 AS
SELECT d.Mjesto01, d.PredmetId, pr.Broj AS BrojPredmeta, CAST(d.Datum AS datetime) AS Datum,
    r.PrijevoznoSredstvo, d.Brod
FROM dbo.Dispozicija d
JOIN dbo.Predmet pr ON pr.PredmetId = d.PredmetId
LEFT JOIN dbo.DispozicijaRoba r ON r.DispozicijaId = d.DispozicijaId;
GO

-- Procedures ------------------------------------------------------------------------------------

-- Clears the Isprava mark of a disposition's attachments, except the one given.
CREATE PROCEDURE dbo.EmptyIspravePriloga @dispozicijaId int, @dispozicijaPrilogId int
AS
    UPDATE dbo.DispozicijaPrilog SET Isprava = 0
    WHERE DispozicijaId = @dispozicijaId AND DispozicijaPrilogId <> @dispozicijaPrilogId AND Isprava = 1;
GO

-- The number of open dispositions of a case.
CREATE PROCEDURE dbo.GetBrojOtvorenihDispozicija @predmetId int
AS
    SELECT COUNT(*) AS Broj
    FROM dbo.Dispozicija d
    JOIN dbo.StatusDokumenta s ON s.StatusDokumentaId = d.StatusDokumentaId
    WHERE d.PredmetId = @predmetId AND s.Zatvorena = 0;
GO

-- The cases that a client's dispositions belong to (all cases without a client filter).
CREATE PROCEDURE dbo.GetPredmetiPrint @klijentId int, @grupaPlatiteljaId int
AS
    SELECT p.* FROM dbo.vw_Predmet p
    WHERE (@klijentId IS NULL AND @grupaPlatiteljaId IS NULL)
       OR EXISTS (SELECT 1 FROM dbo.Dispozicija d LEFT JOIN dbo.Partner pl ON pl.PartnerId = d.PlatiteljId
                  WHERE d.PredmetId = p.PredmetId
                    AND (@klijentId IS NULL OR d.NaruciteljId = @klijentId)
                    AND (@grupaPlatiteljaId IS NULL OR pl.GrupaPartneraId = @grupaPlatiteljaId))
    ORDER BY p.Broj;
GO

-- The goods register: incoming (@ulazne = 1, kinds U and O) or outgoing (kind I) goods lines of a location,
-- filtered by case, client, payer group, dates and the marks of the (previous) customs procedure.
CREATE PROCEDURE dbo.Print01 @mjesto01 varchar(4), @predmetId int, @ulazne bit, @klijentId int, @grupaPlatiteljaId int,
    @datumOd date, @datumDo date, @oznaka varchar(50), @oznakaCarinskog varchar(50)
AS
    SELECT p.* FROM dbo.vw_Print p
    JOIN dbo.Dispozicija d ON d.DispozicijaId = p.DispozicijaId
    LEFT JOIN dbo.Partner pl ON pl.PartnerId = d.PlatiteljId
    WHERE p.Mjesto01 = @mjesto01 AND p.RobaId IS NOT NULL
      AND (p.VrstaDokumenta = CASE WHEN @ulazne = 1 THEN 'U' ELSE 'I' END OR (@ulazne = 1 AND p.VrstaDokumenta = 'O'))
      AND (@predmetId IS NULL OR p.PredmetId = @predmetId)
      AND (@klijentId IS NULL OR p.KlijentId = @klijentId)
      AND (@grupaPlatiteljaId IS NULL OR pl.GrupaPartneraId = @grupaPlatiteljaId)
      AND (@datumOd IS NULL OR p.Datum >= @datumOd)
      AND (@datumDo IS NULL OR p.Datum <= @datumDo)
      AND (@oznaka IS NULL OR p.OznakaPrethodnogCarinskogPostupka LIKE @oznaka + '%')
      AND (@oznakaCarinskog IS NULL OR p.OznakaCarinskogPostupka LIKE @oznakaCarinskog + '%')
    ORDER BY p.Datum, p.Dispozicija, p.RobaId;
GO

-- Totals by packaging type and document kind, with the filters of Print01.
CREATE PROCEDURE dbo.PrintUkupno @mjesto01 varchar(4), @predmetId int, @klijentId int, @grupaPlatiteljaId int,
    @datumOd date, @datumDo date, @oznaka varchar(50)
AS
    SELECT r.VrstaPakiranjaId, v.Naziv AS VrstaPakiranja, dok.VrstaDokumenta, SUM(r.Pakiranje) AS Pakiranje,
        SUM(r.Brutto) AS Brutto, SUM(r.Tezina) AS Tezina, SUM(r.Volumen) AS Volumen
    FROM dbo.DispozicijaRoba r
    JOIN dbo.Dispozicija d ON d.DispozicijaId = r.DispozicijaId
    JOIN dbo.Dokument dok ON dok.DokumentId = d.DokumentId
    LEFT JOIN dbo.VrstaPakiranja v ON v.VrstaPakiranjaId = r.VrstaPakiranjaId
    LEFT JOIN dbo.Partner pl ON pl.PartnerId = d.PlatiteljId
    WHERE d.Mjesto01 = @mjesto01
      AND (@predmetId IS NULL OR d.PredmetId = @predmetId)
      AND (@klijentId IS NULL OR d.NaruciteljId = @klijentId)
      AND (@grupaPlatiteljaId IS NULL OR pl.GrupaPartneraId = @grupaPlatiteljaId)
      AND (@datumOd IS NULL OR d.Datum >= @datumOd)
      AND (@datumDo IS NULL OR d.Datum <= @datumDo)
      AND (@oznaka IS NULL OR d.OznakaPrethodnogCarinskogPostupka LIKE @oznaka + '%')
    GROUP BY r.VrstaPakiranjaId, v.Naziv, dok.VrstaDokumenta;
GO

-- Pieces by unit of measure and document kind, with the filters of PrintUkupno.
CREATE PROCEDURE dbo.PrintUkupnoJmj @mjesto01 varchar(4), @predmetId int, @klijentId int, @grupaPlatiteljaId int,
    @datumOd date, @datumDo date, @oznaka varchar(50)
AS
    SELECT r.PakiranjeJmj, dok.VrstaDokumenta, SUM(r.BrojKomada) AS BrojKomada
    FROM dbo.DispozicijaRoba r
    JOIN dbo.Dispozicija d ON d.DispozicijaId = r.DispozicijaId
    JOIN dbo.Dokument dok ON dok.DokumentId = d.DokumentId
    LEFT JOIN dbo.Partner pl ON pl.PartnerId = d.PlatiteljId
    WHERE d.Mjesto01 = @mjesto01
      AND (@predmetId IS NULL OR d.PredmetId = @predmetId)
      AND (@klijentId IS NULL OR d.NaruciteljId = @klijentId)
      AND (@grupaPlatiteljaId IS NULL OR pl.GrupaPartneraId = @grupaPlatiteljaId)
      AND (@datumOd IS NULL OR d.Datum >= @datumOd)
      AND (@datumDo IS NULL OR d.Datum <= @datumDo)
      AND (@oznaka IS NULL OR d.OznakaPrethodnogCarinskogPostupka LIKE @oznaka + '%')
    GROUP BY r.PakiranjeJmj, dok.VrstaDokumenta;
GO

-- The roles of MyMembership.MyRoles (procedure of the membership tool).
EXEC dbo.aspnet_Roles_CreateRole @ApplicationName = N'Dispozicija', @RoleName = N'Administrator';
EXEC dbo.aspnet_Roles_CreateRole @ApplicationName = N'Dispozicija', @RoleName = N'Operater';
EXEC dbo.aspnet_Roles_CreateRole @ApplicationName = N'Dispozicija', @RoleName = N'Pregled';
GO
