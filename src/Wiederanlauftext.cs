namespace MyRDPLink.Modell;

/// <summary>Der Wiederanlauf-Text in einfacher Sprache. Reiner Text, damit die Auswahl und die
/// Zeitangabe prüfbar sind — die Fenster bloß zeigen.</summary>
public static class Wiederanlauftext
{
    /// <summary>Erst ab diesem Fehlschlag meldet das Fenster sich; der erste fällt in die
    /// gewöhnliche Neuverbindung.</summary>
    public const int AbFehlschlaegen = 2;

    /// <summary>
    /// The heading stands apart from the title so the window and the status line can be checked on
    /// their own.
    /// </summary>
    public const string Ueberschrift = "Dieser Rechner ist zurzeit nicht erreichbar";
    /// <summary>
    /// The title names the link to the relay, while the heading speaks of this computer; both are
    /// fixed text without numbers.
    /// </summary>
    public const string Titel = "Verbindung zur Vermittlung unterbrochen";

    /// <summary>Zeigt das Fenster — ab dem zweiten Fehlschlag.</summary>
    public static bool Zeigen(int fehlschlaege) => fehlschlaege >= AbFehlschlaegen;

    /// <summary>Die Meldung, samt Angabe, wann der nächste Versuch ist.</summary>
    public static string Meldung(int abstandS) =>
        $"Meist ist ein Netzwechsel der Grund. Dieser Rechner meldet sich von selbst wieder an — {NaechsterVersuch(abstandS)} Du musst nichts tun; die Nummer bleibt dieselbe.";

    /// <summary>Die Zustandszeile, ohne Fachjargon.</summary>
    public static string Zustandszeile(int abstandS) =>
        $"Nicht erreichbar — {NaechsterVersuch(abstandS).TrimEnd('.')}";

    /// <summary>Wann der nächste Versuch ist — gerade jetzt, sonst nach wie vielen Sekunden.
    /// Der Abstand kann schon abgelaufen sein.</summary>
    public static string NaechsterVersuch(int abstandS) => abstandS switch
    {
        <= 0 => "der nächste Versuch läuft gerade.",
        < 60 => $"nächster Versuch in {abstandS} Sekunden.",
        _ => "nächster Versuch in einer Minute."
    };
}
