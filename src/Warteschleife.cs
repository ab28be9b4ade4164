namespace MyRDPLink.Modell;

/// <summary>
/// Das Bleiben in der Warteschleife als reine Entscheidung, ob, wann und wie oft der Kern sich erneut ruehrt -
/// ohne Oberflaeche, ohne Kern, damit es ohne ihn geprueft werden kann.
///
/// Man gibt mit dem Knopf vor, ob sich mit dieser Nummer verbunden werden soll. Kommt keine Verbindung zustande,
/// ruehrt der Kern sich danach von sich aus erneut, jeweils nach diesen Abstaenden in Sekunden:
/// null, eine, zwei, vier, acht, fuenfzehn, dreissig und dann jede Minute. Eine zustande gekommene Verbindung
/// setzt den Zaehler auf null, damit ein Abbruch wieder schnelle Versuche erhaelt. Beendet man die Verbindung
/// ausdruecklich, ruehrt der Kern sich nicht erneut.
/// </summary>
public sealed class Warteschleife
{
    /// <summary>
    /// Man hat mit dem Knopf vorgegeben, dass sich mit dieser Nummer (erneut) verbunden werden soll.
    /// Beendet man die Verbindung ausdruecklich, nimmt man es zurueck.
    /// </summary>
    public bool Gewollt { get; private set; }

    /// <summary>Der Kern ist im Gang - gestartet, aber nicht beendet.</summary>
    public bool KernLaeuft { get; private set; }

    /// <summary>
    /// Wie viele Versuche in Folge ohne stehende Verbindung geendet haben - bestimmt den Abstand zum naechsten.
    /// Jede zustande gekommene Verbindung setzt diese Zahl auf null.
    /// </summary>
    public int FehlschlaegeInFolge { get; private set; }

    /// <summary>Der Kern hat seit dem Start gemeldet, die Verbindung stehe.</summary>
    public bool StandVerbindung { get; private set; }

    /// <summary>Wie lang bis zum naechsten Ruehren.</summary>
    public TimeSpan NaechsterAbstand =>
        TimeSpan.FromSeconds(AbstaendeS[Math.Min(FehlschlaegeInFolge, AbstaendeS.Length - 1)]);

    /// <summary>Die Verbindung ist zum Stehen gekommen.</summary>
    public void Verbunden()
    {
        StandVerbindung = true;
    }

    /// <summary>
    /// Startet den Kern, sofern er nicht schon laeuft. Gibt true zurueck, wenn er gestartet werden soll.
    /// </summary>
    public bool Beginnen()
    {
        // A second start while the core runs is refused and changes nothing, so Gewollt and
        // StandVerbindung stay as they were.
        if (KernLaeuft)
            return false;

        Gewollt = true;
        KernLaeuft = true;
        // Cleared on every start so that Beendet only counts a connection that stood during this
        // run, not an earlier one.
        StandVerbindung = false;
        return true;
    }

    /// <summary>
    /// Der Kern ist von sich aus beendet. Stand die Verbindung, faellt der Zaehler auf null, sonst steigt er um eins.
    /// </summary>
    public void Beendet()
    {
        KernLaeuft = false;
        // One connection that stood is enough to reset the count, so the next failure waits 0 s
        // again.
        if (StandVerbindung)
            FehlschlaegeInFolge = 0;
        else
            FehlschlaegeInFolge++;
    }

    /// <summary>
    /// Ruehrt den Kern erneut an, wenn die Verbindung noch gewollt ist (siehe <see cref="Beginnen"/>).
    /// </summary>
    public bool Fortsetzen()
    {
        // Gewollt is checked first, so after VonHandBeendet or a refusing NummerBelegt no restart
        // happens and Beginnen is never called.
        return Gewollt && Beginnen();
    }

    /// <summary>Die Verbindung wurde ausdruecklich beendet - der Kern ruehrt sich nicht erneut.</summary>
    public void VonHandBeendet()
    {
        Gewollt = false;
        KernLaeuft = false;
        // The count is reset as well, so a later press of the button starts again with no wait.
        FehlschlaegeInFolge = 0;
        StandVerbindung = false;
    }

    /// <summary>
    /// Die Nummer ist belegt. Gab es schon Fehlschlaege, bleibt die Warteschleife bestehen und es wird true
    /// zurueckgegeben; sonst ist die Verbindung nicht mehr gewollt und es wird false zurueckgegeben.
    /// </summary>
    public bool NummerBelegt()
    {
        // A busy number on the very first attempt ends the wish at once; once failures exist, the
        // retry loop keeps going.
        if (FehlschlaegeInFolge > 0)
        {
            return true;
        }

        Gewollt = false;
        return false;
    }

    /// <summary>
    /// Setzt die Warteschleife vollstaendig zurueck.
    /// </summary>
    public void Zuruecksetzen()
    {
        Gewollt = false;
        KernLaeuft = false;
        FehlschlaegeInFolge = 0;
        StandVerbindung = false;
    }

    /// <summary>
    /// Index is the count of failures in a row, capped at the last entry: 0 failures gives 0 s, 3
    /// gives 4 s, 7 or more stay at 60 s.
    /// </summary>
    private static readonly int[] AbstaendeS = { 0, 1, 2, 4, 8, 15, 30, 60 };
}
