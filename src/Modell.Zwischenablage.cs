namespace MyRDPLink.Modell;

/// <summary>Wohin der gemeinsame Stand der Zwischenablage zuletzt ging.</summary>
public enum Zwischenablagerichtung
{
    /// <summary>Meine Ablage ging an die Gegenstelle.</summary>
    Gesendet,

    /// <summary>Meiner wurde mit dem der Gegenstelle ersetzt.</summary>
    Gesetzt,
}

/// <summary>Der Klartext zu einer <see cref="Zwischenablagerichtung"/> und zu einem Grund, warum gerade nicht abgeglichen wird.</summary>
public static class ZwischenablageTexte
{
    /// <summary>Das Protokollwort: „gesendet" / „gesetzt".</summary>
    public static string Protokollwort(this Zwischenablagerichtung r) =>
        r == Zwischenablagerichtung.Gesendet ? "gesendet" : "gesetzt";

    /// <summary>Der kurze Satz für den Verlauf – aus Sicht des eigenen Geräts.</summary>
    public static string Beschriftung(this Zwischenablagerichtung r) =>
        r == Zwischenablagerichtung.Gesendet ? "an die Gegenstelle geschickt" : "von der Gegenstelle übernommen";

    /// <summary>
    /// Der Satz zu einem Grund, aus dem dieses Gerät keine Zwischenablage verschickt. Unbekannte Wörter
    /// werden unverändert zurückgegeben.
    /// </summary>
    public static string GrundText(string wort) => wort switch
    {
        "flag" => "hier umgeschaltet",
        "unbeaufsichtigt" => "eigenes Gerät (festes Passwort)",
        "begleitet" => "begleitete Sitzung (Einmalcode)",
        "plattform_fehlt" => "auf diesem System nicht verfügbar",
        "mainqueue_fehlt" => "die App bedient ihre Programmschleife nicht",
        _ => wort,
    };
}
