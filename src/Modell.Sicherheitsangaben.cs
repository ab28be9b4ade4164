using System.Linq;

namespace MyRDPLink.Modell;

/// <summary>
/// Die Werte für die Sicherheitsanzeige zu einem Gerät: die Prüfziffer, der Schlüssel-Fingerprint und
/// was die Wiedererkennung daraus gemacht hat.
/// </summary>
public readonly record struct Sicherheitsangaben(
    string Sas,
    string Fingerprint,
    Wiedererkennung Wiedererkennung)
{
    /// <summary>Die Prüfziffer in Dreiergruppen, so wie sie vorzulesen ist; alles außer sechs Ziffern wird nicht zerlegt.</summary>
    public string SasLesbar => Sas.Length == 6 && Sas.All(char.IsAsciiDigit)
        ? Sas[..3] + " " + Sas[3..]
        : Sas;

    /// <summary>Der Schlüssel in Kurzschreibweise: die ersten und letzten vier Gruppen; bis acht Gruppen bleibt er ganz.</summary>
    public string FingerprintKurz
    {
        get
        {
            // Split on ':' always yields at least one part; an empty fingerprint gives one part
            // and is returned as is. Example: sixteen groups "aa:bb:…" shorten to the first four,
            // " … ", then the last four.
            var teile = Fingerprint.Split(':');
            // With eight groups or fewer, head and tail would overlap, so the full key stays.
            return teile.Length <= 8
                ? Fingerprint
                : $"{string.Join(":", teile.Take(4))} … {string.Join(":", teile.TakeLast(4))}";
        }
    }
}
