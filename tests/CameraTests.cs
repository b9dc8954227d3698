/*
 * Tests photos and QR scanning by putting pictures in front of the device's lens with the "lens"
 * command, which takes a file path. Photo and Label write temporary JPEGs, a plain colour or a 400
 * x 400 QR code. The scanner decodes whatever is on the lens, so a test chooses what a scan finds
 * through these pictures.
 */
using System.Runtime.InteropServices;
using MIRETEC;
using SkiaSharp;
using Xunit;
using ZXing;
using ZXing.Common;

public class CameraTests
{
    /// <summary>A JPEG of a plain picture of that size.</summary>
    static string Photo(int width, int height)
    {
        using var picture = new SKBitmap(width, height);
        picture.Erase(SKColors.SteelBlue);
        return Jpeg(picture);
    }

    /// <summary>A JPEG of a QR label that holds text.</summary>
    static string Label(string text)
    {
        var code = new BarcodeWriterPixelData { Format = BarcodeFormat.QR_CODE, Options = new EncodingOptions { Width = 400, Height = 400 } }.Write(text);
        using var picture = new SKBitmap(new SKImageInfo(code.Width, code.Height, SKColorType.Bgra8888));
        // The writer gives BGRA bytes and the bitmap is Bgra8888 of the same size, so a
        // byte-for-byte copy lays out the same pixels.
        Marshal.Copy(code.Pixels, 0, picture.GetPixels(), code.Pixels.Length);
        return Jpeg(picture);
    }

    static string Jpeg(SKBitmap picture)
    {
        // A new Guid gives every picture its own file, so pictures made by different tests never
        // overwrite each other.
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".jpg");
        using (var stream = File.Create(file)) picture.Encode(stream, SKEncodedImageFormat.Jpeg, 90);
        return file;
    }

    [Fact]
    public void APhotoIsSavedWithTheEquipmentAndShownInItsDetailsAndOnChange()
    {
        Testbed.NewUser();
        // With nothing in front of the lens the camera is cancelled, and there is no picture.
        Assert.Contains("ImageView MyImageView (no image)", Testbed.Do("click button3", "type Bezeichnung Bohrmaschine", "click button8", "click MyButton"));

        // A photo larger than the 1080 x 1920 screen is loaded at half its size, and saved turned a quarter.
        Assert.Contains("ImageView MyImageView image 1200x1600", Testbed.Do("lens " + Photo(2400, 3200), "click MyButton"));
        // After the camera, back returns to the form, and button2 saves it and returns to the
        // menu.
        Assert.StartsWith("== MenuActivity", Testbed.Do("back", "click button2"));

        // The new user has exactly one record, so GetBM on Records gives the GUID that the photo
        // was saved under on the device.
        var saved = new BetriebsMittel();
        saved.GetBM(Testbed.Records());
        string local = "/storage/emulated/0/Pictures/CameraAppDemo/" + saved.BM_GUID + ".jpg";
        File.Delete(local);
        // "lens" with no path empties the lens. With the local copy deleted, the details cannot
        // take the picture from that file; 1600x1200 is the 1200x1600 photo turned a quarter.
        Assert.Contains("ImageView imageView1 image 1600x1200", Testbed.Do("lens", "click button5", "click Bohrmaschine"));
        File.Delete(local);
        // Deleted again, so the change form cannot take the picture from that file either.
        Assert.Contains("ImageView MyImageView image 1600x1200", Testbed.Do("click buttbmändern", "click button8"));
    }

    [Fact]
    public void ScanningAQRLabelOpensItsEquipmentsDetails()
    {
        Testbed.NewUser();
        Testbed.Create("Bohrmaschine", "2027-03-14");
        var saved = new BetriebsMittel();
        saved.GetBM(Testbed.Records());

        // A label holds the owner GUID and the equipment GUID joined by '|'.
        string screen = Testbed.Do("lens " + Label(saved.BM_INHABER_GUID + "|" + saved.BM_GUID), "click button4");

        Assert.StartsWith("== CQActivity", screen);
        Assert.Contains("| Bezeichnung : | Bohrmaschine |", screen);
    }

    [Fact]
    public void ScanningWithoutALabelOfKnownEquipmentKeepsTheMenu()
    {
        Testbed.NewUser();

        // A photo without any code leaves the menu showing.
        Assert.StartsWith("== MenuActivity", Testbed.Do("lens " + Photo(600, 800), "click button4"));
        string screen = Testbed.Do("lens " + Label("https://example.org/"), "click button4");
        Assert.StartsWith("== MenuActivity", screen);
        Assert.Contains("toast: Kein Betriebsmittel-Etikett", screen);
        // This label has the right form, owner and '|' and GUID, but no record has that GUID.
        screen = Testbed.Do("lens " + Label(WELNODOR_BMM_SESSION.currentMAGUID + "|" + Guid.NewGuid()), "click button4");
        Assert.StartsWith("== MenuActivity", screen);
        Assert.Contains("toast: Betriebsmittel nicht gefunden", screen);
    }
}
