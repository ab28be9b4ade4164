/*
 * Holds a license's data with its expiry in Unix seconds, and formats that expiry as a German long
 * date in local time.
 */
using System.Globalization;

namespace MyRDPLink.Modell;

public readonly record struct Lizenzausweis(string Code, string Email, long Ablauf, long AktiviertAm, string Server)
{
    public bool Unbefristet => Ablauf > UnbefristetAb;

    public bool AblaufBekannt => Ablauf > 0;

    public string AblaufLesbar => DatumLesbar(Ablauf);

    public const long UnbefristetAb = 32503680000L;

    public static string DatumLesbar(long unixSekunden)
    {
        // Zero, negative values and values above UnbefristetAb all give an empty string.
        if (unixSekunden <= 0 || unixSekunden > UnbefristetAb)
        {
            return "";
        }

        var zeit = DateTimeOffset.FromUnixTimeSeconds(unixSekunden).ToLocalTime();
        return zeit.ToString("d. MMMM yyyy", CultureInfo.GetCultureInfo("de-DE"));
    }
}
