-- Schema of the work folder's database (KonverterDb.sdf), version 1. The program's first start
-- upgrades it to version 2 (Database.UpdateDatabaseToVersion2 creates Feltetelek).
CREATE TABLE [Verzio] ([Verzio] INT NOT NULL);
INSERT INTO [Verzio] ([Verzio]) VALUES (1);

CREATE TABLE [Beallitasok] (
    [KonyveloProgramTipusa] INT NOT NULL,
    [Meghajto] NVARCHAR(100),
    [FrissitesEllenorzes] BIT NOT NULL,
    [InternetesVevokKodja] NVARCHAR(5),
    [VevokoddalBovitettXml] BIT NOT NULL,
    [KesedelmiKamat] NUMERIC(5, 2) NOT NULL);
INSERT INTO [Beallitasok] VALUES (0, 'C:', 0, '99999', 0, 0);

CREATE TABLE [Allandok] (
    [VevoNaplo] NVARCHAR(1),
    [BelfoldiVevokFokonyviSzama] NVARCHAR(8),
    [PenztarNaplo] NVARCHAR(1),
    [PenztarFokonyviSzama] NVARCHAR(8),
    [Arbevetel_27_FokonyviSzama] NVARCHAR(8),
    [Arbevetel_18_FokonyviSzama] NVARCHAR(8),
    [Arbevetel_5_FokonyviSzama] NVARCHAR(8),
    [Arbevetel_0_FokonyviSzama] NVARCHAR(8),
    [Afa_27_FokonyviSzama] NVARCHAR(8),
    [Afa_18_FokonyviSzama] NVARCHAR(8),
    [Afa_5_FokonyviSzama] NVARCHAR(8),
    [Gyujto_27] NVARCHAR(8),
    [Gyujto_18] NVARCHAR(8),
    [Gyujto_5] NVARCHAR(8),
    [Gyujto_0] NVARCHAR(8),
    [AfaFokonyviSzama] NVARCHAR(8),
    [InkasszoArbevetelFokonyviSzama] NVARCHAR(8),
    [AtutalasArbevetelFokonyviSzama] NVARCHAR(8),
    [CsekkArbevetelFokonyviSzama] NVARCHAR(8),
    [KeszpenzArbevetelFokonyviSzama] NVARCHAR(8),
    [UtanvetArbevetelFokonyviSzama] NVARCHAR(8),
    [HitelkartyaArbevetelFokonyviSzama] NVARCHAR(8),
    [KompenzacioArbevetelFokonyviSzama] NVARCHAR(8),
    [EgyebArbevetelFokonyviSzama] NVARCHAR(8),
    [BankkartyaArbevetelFokonyviSzama] NVARCHAR(8),
    [HalasztottKpArbevetelFokonyviSzama] NVARCHAR(8),
    [PayPalArbevetelFokonyviSzama] NVARCHAR(8),
    [SzepKartyaArbevetelFokonyviSzama] NVARCHAR(8),
    [UtalvanyArbevetelFokonyviSzama] NVARCHAR(8),
    [KerekitesNyeresegFokonyviSzama] NVARCHAR(8),
    [KerekitesVesztesegFokonyviSzama] NVARCHAR(8));
INSERT INTO [Allandok] VALUES ('3', '311', '1', '381', '911', '912', '913', '914', '4671', '4672', '4673', '', '', '', '', '467',
    '911', '911', '911', '911', '911', '911', '911', '911', '911', '911', '911', '911', '911', '9891', '8891');
