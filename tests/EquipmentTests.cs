/*
 * Tests the equipment screens on the device: the create form, the list with its status colours and
 * search, the details, booking out, change, comments and up navigation. Each test starts with a
 * new user, so Records, which asks the portal for the logged-in owner's equipment, holds only that
 * test's records. Assertions check both the screen text and the record string that the stub portal
 * stores.
 */
using Android.Widget;
using DeviceConsole;
using Xunit;

public class EquipmentTests
{
    /// <summary>
    /// Days relative to today in yyyy-MM-dd, the form that the "date" command and Testbed.Create
    /// take; InDays(-1) is yesterday.
    /// </summary>
    static string InDays(int days) => DateTime.Today.AddDays(days).ToString("yyyy-MM-dd");

    [Fact]
    public void CreateSavesTheFormWithItsPickedDatesAndGoesBackToTheMenu()
    {
        Testbed.NewUser();
        Testbed.Do("click button3", "type Betriebsmittelnummer 4711", "type Bezeichnung Bohrmaschine", "type Seriennummer SN-1", "type Hersteller Bosch",
            "type txtWartIntervall 12", "type IDLieferant Würth", "type IDEinsatzort Lager", "check cbFreigabe", "check cbVerfuegbarkeit");

        // The picker hands over Android's zero-based month; the form shows the month picked.
        Assert.Contains("Button WartungsDatum \"14.3.2027\"", Testbed.Do("click WartungsDatum", "date 2027-03-14"));
        // Day and month are shown without leading zeros, so 2026-01-05 shows as 5.1.2026.
        Assert.Contains("Button DatLieferung \"5.1.2026\"", Testbed.Do("click DatLieferung", "date 2026-01-05"));
        Assert.StartsWith("== MenuActivity", Testbed.Do("click button2"));

        // Owner and GUID differ in every run, so only the start and end are checked. The portal
        // parses yyyy-M-d and stores M/d/yyyy hh:mm:ss tt, so 2027-03-14 comes back as 3/14/2027
        // 12:00:00 AM. The supplier and manufacturer are stored under LF_NAME and BM_HER_BEZ.
        // BM_NOTIZ is empty because no record with that GUID existed before.
        string records = Testbed.Records();
        Assert.StartsWith("1!BM_NAME:Bohrmaschine;", records);
        Assert.EndsWith(";BM_NR:4711;BM_SERIENNUMMER:SN-1;BM_HER_BEZ:Bosch;BM_DAT_NAECHSTE_PRF:3/14/2027 12:00:00 AM;BM_PRF_INTERVALL:12;"
            + "LF_NAME:Würth;BM_DAT_LIEFERUNG:1/5/2026 12:00:00 AM;BM_ORT_BEZ:Lager;BM_FREIGABE_KZ:1;BM_VERFUEGBAR_KZ:1;BM_NOTIZ:", records);
    }

    [Fact]
    public void DiscardGivesABlankFormThatSavesAsOtherEquipment()
    {
        Testbed.NewUser();

        // Back from the menu returns to the form that was just saved, and button9 discards it.
        string screen = Testbed.Do("click button3", "type Bezeichnung Erste", "click button2", "back", "click button9");

        Assert.Contains("EditText Bezeichnung \"\"", screen);
        Testbed.Do("type Bezeichnung Zweite", "click button2");
        // The portal replaces only a record with the same BM_GUID, so the second save giving two
        // records shows that the blank form has a new GUID.
        Assert.StartsWith("2!", Testbed.Records());
    }

    [Fact]
    public void TheListShowsEachStatusColourAndTheSearchKeepsMatchesInAnyCase()
    {
        Testbed.NewUser();
        // Sixty days ahead, a week ahead and yesterday give the three colours asserted below.
        Testbed.Create("Bohrmaschine", InDays(60));
        Testbed.Create("Leiter", InDays(7));
        Testbed.Create("Flex", InDays(-1));

        Testbed.Do("click button5");
        Assert.Equal(new Dictionary<string, string> { ["Bohrmaschine"] = "#00FF00", ["Leiter"] = "#FFFF00", ["Flex"] = "#FF0000" }, Rows());
        // "bOHR" keeps Bohrmaschine, so the search ignores case.
        Testbed.Do("type Suchfeld bOHR", "click Suchbtn");
        Assert.Equal(new[] { "Bohrmaschine" }, Rows().Keys);
    }

    /// <summary>The list's rows: each name with its status colour.</summary>
    static Dictionary<string, string> Rows() =>
        ((TableLayout)Shell.Find("TableLayout1")).Children.Cast<TableRow>()
            .ToDictionary(row => ((Button)row.Children[1]).Text, row => row.Children[2].BackgroundColor.ToString());

    [Fact]
    public void TheDetailsShowTheFieldsTheInspectionColourAndTheLocation()
    {
        Testbed.NewUser();
        // cbFreigabe is ticked and cbVerfuegbarkeit is not, so the details show Freigegeben ja and
        // Einsetzbar nein.
        Testbed.Do("click button3", "type Betriebsmittelnummer 4711", "type Bezeichnung Bohrmaschine", "type Seriennummer SN-1", "type Hersteller Bosch",
            "type txtWartIntervall 12", "type IDLieferant Würth", "type IDEinsatzort Lager", "check cbFreigabe",
            "click WartungsDatum", "date 2025-03-01", "click DatLieferung", "date 2024-01-05", "click button2");

        string screen = Testbed.Do("click button5", "click Bohrmaschine");

        Assert.StartsWith("== CQActivity", screen);
        // The page lists label and value pairs split by " | "; the inspection date carries its
        // colour in front.
        Assert.Contains("page: | Betriebsmittelnummer : | 4711 | Bezeichnung : | Bohrmaschine | Seriennummer : | SN-1 | Wartungstermin : | (#ff0000) 1.3.2025 | "
            + "Wartungsinterval(Monate) : | 12 | Lieferant : | Würth | Lieferdatum: | 5.1.2024 | Hersteller: | Bosch | Einsetzbar: | nein | Freigegeben: | ja\n", screen);
        Assert.Contains("TextView textort \"Lager\"", screen);
    }

    [Fact]
    public void BookingOutStoresTheNewLocationAndReopensTheDetails()
    {
        Testbed.NewUser();
        Testbed.Create("Bohrmaschine", InDays(60));

        // Booking out sends the typed location, and the portal stores it as BM_ORT_BEZ; the test
        // then checks the screen and that stored value.
        string screen = Testbed.Do("click button5", "click Bohrmaschine", "type autotextort Baustelle 7", "click buttherausgeben");

        Assert.StartsWith("== CQActivity", screen);
        Assert.Contains("TextView textort \"Baustelle 7\"", screen);
        Assert.Contains(";BM_ORT_BEZ:Baustelle 7;", Testbed.Records());
    }

    [Fact]
    public void ChangeFillsTheFormFromThePortalAndSavesOverTheSameRecord()
    {
        Testbed.NewUser();
        Testbed.Create("Bohrmaschine", "2027-03-14");

        string screen = Testbed.Do("click button5", "click Bohrmaschine", "click buttbmändern");

        Assert.Contains("EditText Bezeichnung \"Bohrmaschine\"", screen);
        Assert.Contains("Button WartungsDatum \"14.3.2027\"", screen);
        Assert.Contains("Button DatLieferung \"5.1.2026\"", screen);
        // The save keeps the record's GUID, so the portal removes the stored record and adds the
        // new one; there is still one record, and it keeps the date that was loaded into the form.
        Assert.StartsWith("== MenuActivity", Testbed.Do("type Bezeichnung Akkubohrer", "click button2"));
        string records = Testbed.Records();
        Assert.StartsWith("1!BM_NAME:Akkubohrer;", records);
        Assert.Contains(";BM_DAT_NAECHSTE_PRF:3/14/2027 12:00:00 AM;", records);
    }

    [Fact]
    public void ACommentIsStoredAndShownAgainWhileResetStoresNothing()
    {
        Testbed.NewUser();
        Testbed.Create("Bohrmaschine", InDays(60));

        // The comment contains ':' and ';', the separators of the portal's record text.
        Testbed.Do("click button5", "click Bohrmaschine", "click buttkommentar", "type BMTXT Akku: defekt; tauschen");
        Assert.StartsWith("== CQActivity", Testbed.Do("click buttonsave"));
        Assert.Contains("EditText BMTXT \"Akku: defekt; tauschen\"", Testbed.Do("click buttkommentar"));

        Assert.StartsWith("== CQActivity", Testbed.Do("type BMTXT verworfen", "click buttonreset"));
        // BM_NOTIZ is the last key, so EndsWith checks the comment; the reset stored nothing over
        // it.
        Assert.EndsWith(";BM_NOTIZ:Akku: defekt; tauschen", Testbed.Records());
    }

    [Fact]
    public void UpFromTheDetailsGoesToAMenuThatStillListsTheOwnersEquipment()
    {
        Testbed.NewUser();
        Testbed.Create("Bohrmaschine", InDays(60));

        // "up" from the details leads to the menu, and the list there still shows the owner's
        // equipment.
        Assert.StartsWith("== MenuActivity", Testbed.Do("click button5", "click Bohrmaschine", "up"));
        Assert.Contains("Button \"Bohrmaschine\"", Testbed.Do("click button5"));
    }
}
