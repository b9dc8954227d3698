/*
 * Unit tests of two app helpers that run without the device: BetriebsMittel.GetBM reading a portal
 * reply, and CRBActivity.handelDateSql turning a shown date into the portal's form.
 */
using MIRETEC;
using Xunit;

public class RuleTests
{
    [Fact]
    public void GetBMTakesEachFieldOfAPortalRecord()
    {
        var bm = new BetriebsMittel();
        // The reply has the form that the portal's GetBM page writes: the record count, then '!',
        // then key:value pairs split by ';'.
        bm.GetBM("1!BM_NAME:Bohrer;BM_INHABER_GUID:owner;BM_GUID:guid;BM_NR:4711;BM_SERIENNUMMER:SN-1;BM_HER_BEZ:Bosch;"
            + "BM_DAT_NAECHSTE_PRF:3/14/2025 12:00:00 AM;BM_PRF_INTERVALL:12;LF_NAME:Würth;BM_DAT_LIEFERUNG:1/5/2024 12:00:00 AM;"
            + "BM_ORT_BEZ:Lager;BM_FREIGABE_KZ:1;BM_VERFUEGBAR_KZ:0;BM_NOTIZ:geprüft");

        Assert.Equal(
            new[] { "Bohrer", "owner", "guid", "4711", "SN-1", "Bosch", "12", "Würth", "Lager", "1", "0", "geprüft" },
            new[] { bm.BM_NAME, bm.BM_INHABER_GUID, bm.BM_GUID, bm.BM_NR, bm.BM_SERIENNUMMER, bm.BM_IDHERSTELLER, bm.BM_WART_INTERVALL,
                bm.LF_STM, bm.BM_IDEINSATZORT, bm.BM_FREIGABE_KZ, bm.BM_VERFUEGBAR_KZ, bm.BM_TXT });
        // A value ends at its first ':', so a date keeps its day and the hour: what the screens split on '/'.
        Assert.Equal("3/14/2025 12", bm.BM_WART_DATUM);
        Assert.Equal("1/5/2024 12", bm.BM_DAT_LIEFERUNG);
    }

    [Fact]
    public void HandelDateSqlTurnsAShownDateIntoThePortalsFormOrTakesToday()
    {
        // A shown date d.M.yyyy becomes yyyy-M-d, the form that the portal's InsertBMApp parses.
        Assert.Equal("2024-3-5", CRBActivity.handelDateSql("5.3.2024"));
        // Text that is not a date, such as the button's unpicked label, gives today's date.
        Assert.Equal(DateTime.Now.ToString("yyyy-M-d"), CRBActivity.handelDateSql("Wartungstermin wählen"));
    }
}
