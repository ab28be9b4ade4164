namespace MyRDPLink.Modell;

/// <summary>Der Zustand des Kerns einer Sitzung.</summary>
public enum Sitzungszustand
{
    /// <summary>Der Kern ist gestartet und baut die Verbindung auf.</summary>
    Verbindet,

    /// <summary>Die Verbindung steht.</summary>
    Verbunden,

    /// <summary>Der Kern ist beendet.</summary>
    Beendet,
}

/// <summary>Was der Host hergibt: die Gegenstelle sieht den Bildschirm und steuert ihn.</summary>
public enum Freigabeart
{
    /// <summary>Die Gegenstelle darf den Bildschirm sehen.</summary>
    Bildschirmaufnahme,

    /// <summary>Die Gegenstelle darf Maus und Tastatur steuern.</summary>
    Eingabesteuerung,
}

/// <summary>Ein Ereignis zu einer Datei: ihr Name.</summary>
public sealed record Dateiereignis(string Name);

/// <summary>
/// Ein an die Client-Klasse gemeldetes Kernereignis der Sitzung.
/// Die Hierarchie ist geschlossen: nur die hier verschachtelten Arten leiten ab.
/// </summary>
public abstract record Kernereignis
{
    /// <summary>
    /// The private constructor is what keeps the hierarchy closed: only records nested inside
    /// Kernereignis can call it, so no other type can derive, and a switch over the nested kinds
    /// covers every case. Removing it, or making it protected, would let outside types derive and
    /// silently break such exhaustive matches. Because the base is abstract and the constructor
    /// private, every instance is always one of the sealed nested records.
    /// </summary>
    private Kernereignis() { }

    /// <summary>Der Zustand hat gewechselt (<see cref="Sitzungszustand"/>).</summary>
    public sealed record Zustand(Sitzungszustand Wert) : Kernereignis;

    /// <summary>Das Servergerät hat einen Einmalcode angekündigt.</summary>
    public sealed record Einmalcode(string Code) : Kernereignis;

    /// <summary>Die Sicherheitsangaben haben gewechselt.</summary>
    public sealed record Sicherheit(Sicherheitsangaben Angaben) : Kernereignis;

    /// <summary>Die Bildflächengeometrie ist bekannt.</summary>
    public sealed record Geometrie(int Breite, int Hoehe) : Kernereignis;

    /// <summary>Der Transportweg ist bekanntgemacht.</summary>
    public sealed record Weg(string Typ, bool UeberRelay) : Kernereignis;

    /// <summary>Ein (neuer) Fehler wurde gemeldet.</summary>
    public sealed record Fehler(string Grund, string Text) : Kernereignis;

    /// <summary>Eine benötigte Freigabeart fehlt.</summary>
    public sealed record FreigabeFehlt(Freigabeart Art, string Hinweis) : Kernereignis;

    /// <summary>
    /// Zwischenablagevorgang ohne Freigabe. Laenge ist die Laenge des
    /// blockierten Textes.
    /// </summary>
    public sealed record Zwischenablage(
        Zwischenablagerichtung Richtung, int Laenge, string Grund) : Kernereignis;

    /// <summary>Ein Dateiereignis.</summary>
    public sealed record Datei(Dateiereignis Ereignis) : Kernereignis;

    /// <summary>
    /// Zeile der laufenden Sitzungsausgabe. Reine Anzeige, kein Steuerzustand.
    /// </summary>
    public sealed record Zeile(string Text) : Kernereignis;

    /// <summary>Eine eingehende Anfrage eines Anrufers.</summary>
    public sealed record Klingel
        (string AnruferId, Zugangsart? Angekuendigt) : Kernereignis;
}
