namespace MyRDPLink.Modell;

/// <summary>Wie die Verhärtung der Zugangsdatei ausging.</summary>
public enum Haertungsergebnis
{
    /// <summary>Die Rechte wurden jetzt auf das eigene Konto beschränkt.</summary>
    Gehaertet,

    /// <summary>Die Rechte waren schon auf das eigene Konto beschränkt.</summary>
    WarSchon,

    /// <summary>Die Rechte ließen sich nicht beschränken; der Grund steht daneben.</summary>
    Fehlgeschlagen,
}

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
