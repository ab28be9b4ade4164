namespace MyRDPLink.Modell;

/// <summary>Das Ergebnis der Verhärtung der Zugangsdatei, samt Grund.</summary>
public sealed record Haertung(Haertungsergebnis Ergebnis, string Grund)
{
    /// <summary>
    /// Die Belegzeile der Zugangsdatei-Verhärtung: «APP zugangsdatei
    /// rechte=gehaertet|war-schon|fehlgeschlagen grund=…».
    /// </summary>
    public string Belegzeile()
    {
        // Only the failure case carries a reason. Success words stay fixed for searching the log.
        var wort = Ergebnis switch
        {
            Haertungsergebnis.Gehaertet => "gehaertet",
            Haertungsergebnis.WarSchon => "war-schon",
            _ => $"fehlgeschlagen grund={Grund}"
        };
        return $"APP zugangsdatei rechte={wort}";
    }
}
