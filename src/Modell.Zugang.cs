namespace MyRDPLink.Modell;

/// <summary>
/// Wie das eigene Gerät erreichbar ist: an einem beaufsichtigten Einmalcode, an einem festen Passwort oder
/// an beidem. Hier steht die Beschriftung und das Protokollwort.
/// </summary>
public enum Zugangsart
{
    /// <summary>Nur das feste Passwort: das Gerät ist auch ohne jemanden am Platz erreichbar.</summary>
    FestesPasswort,

    /// <summary>Nur ein begleiteter Einmalcode: für Sitzungen, bei denen jemand dabei ist.</summary>
    Einmalcode,

    /// <summary>Beides, eines schließt das andere nicht aus.</summary>
    Beides,
}

/// <summary>Der Klartext zu einer <see cref="Zugangsart"/>.</summary>
public static class ZugangsartTexte
{
    /// <summary>Die knappe Beschriftung für das Auswahlfeld.</summary>
    public static string Beschriftung(this Zugangsart z) => z switch
    {
        Zugangsart.FestesPasswort => "Festes Passwort",
        Zugangsart.Einmalcode => "Einmalcode",
        _ => "Beides",
    };

    /// <summary>Das Wort für die Einstellungsdatei.</summary>
    public static string Protokollwort(this Zugangsart z) => z switch
    {
        Zugangsart.FestesPasswort => "fest",
        Zugangsart.Einmalcode => "einmalcode",
        _ => "beides",
    };

    /// <summary>Vom Draht zurück zum Wert; alles, was keines von beiden ist, ist das feste Passwort.</summary>
    public static Zugangsart AusWort(string wort) => wort switch
    {
        "einmalcode" => Zugangsart.Einmalcode,
        "beides" => Zugangsart.Beides,
        _ => Zugangsart.FestesPasswort,
    };

    /// <summary>Das sichtbare Kernwort zum Zugang.</summary>
    public static string Kernwort(this Zugangsart z) => z switch
    {
        Zugangsart.FestesPasswort => "unbeaufsichtigt",
        Zugangsart.Einmalcode => "begleitet",
        _ => "beides",
    };

    /// <summary>Zeigt dieser Zugang dem Gerät ein Sitzungspasswort an?</summary>
    public static bool ZeigtSitzungspasswort(this Zugangsart z) =>
        z is Zugangsart.Einmalcode or Zugangsart.Beides;

    /// <summary>Hat dieser Zugang ein feststehendes, erinnerbares Passwort?</summary>
    public static bool ZeigtFestesPasswort(this Zugangsart z) =>
        z is Zugangsart.FestesPasswort or Zugangsart.Beides;

    /// <summary>
    /// Vom Kernwort beim Klingeln zurück zum Wert: „fest" ist das feste Passwort, „code" der Einmalcode.
    /// Unbekannte Wörter haben keine Deutung und ergeben <c>null</c>.
    /// </summary>
    public static Zugangsart? AusKlingelwort(string wort) => wort switch
    {
        "fest" => Zugangsart.FestesPasswort,
        "code" => Zugangsart.Einmalcode,
        _ => null,
    };
}
