namespace MyRDPLink.Modell;

/// <summary>Welche Rolle die Sitzung hat – aus der Sicht dieses Geräts.</summary>
public enum Sitzungsrolle
{
    /// <summary>Ich sehe den Bildschirm der Gegenstelle.</summary>
    Viewer,

    /// <summary>Ich gebe meinen Bildschirm her.</summary>
    Host,
}

/// <summary>Der Klartext zu einer <see cref="Sitzungsrolle"/>.</summary>
public static class SitzungsrolleTexte
{
    /// <summary>Die knappe Beschriftung.</summary>
    public static string Beschriftung(this Sitzungsrolle r) =>
        r == Sitzungsrolle.Viewer ? "Ich sehe zu" : "Ich gebe meinen Bildschirm her";

    /// <summary>Ein kurzer Satz, wie die Sitzung aus dieser Sicht aussieht.</summary>
    public static string Erklaerung(this Sitzungsrolle r) => r == Sitzungsrolle.Viewer
        ? "Der Bildschirm der Gegenstelle erscheint hier; Maus und Tastatur wirken dort."
        : "Die Gegenstelle sieht diesen Bildschirm und steuert ihn.";

    /// <summary>Das Protokollwort: „viewer" / „host".</summary>
    public static string Protokollwort(this Sitzungsrolle r) =>
        r == Sitzungsrolle.Viewer ? "viewer" : "host";

    /// <summary>Vom Draht zurück zum Wert; alles, was nicht „host" ist, bleibt Zusehen.</summary>
    public static Sitzungsrolle AusWort(string wort) =>
        wort == "host" ? Sitzungsrolle.Host : Sitzungsrolle.Viewer;
}
