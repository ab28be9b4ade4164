namespace MyRDPLink.Modell;

/// <summary>Ein Zwischenstand des Empfängers: seine Bilder je Sekunde, <c>null</c>, wenn nicht
/// messbar.</summary>
public readonly record struct EmpfaengerZwischenstand(double? Fps);

/// <summary>Ein Zwischenstand des Hosts: der fortlaufende Zähler seiner eingespielten
/// Eingaben.</summary>
public readonly record struct HostZwischenstand(int Injizierte);

/// <summary>Der Zahlenverlauf einer Leiste: die letzten zwölf Ablesungen. Der Empfänger liefert
/// Bilder je Sekunde, der Host die Zahl seiner Eingaben seit der letzten Ablesung. Reines
/// Datenwerk; was er besagt, liest die Darstellung.</summary>
public sealed class Zahlenverlauf
{
    public const int Laenge = 12;
    /// <summary>
    /// Null entries stay in the list as unmeasurable readings, so gaps keep their place in time.
    /// </summary>
    private readonly List<double?> _werte = [];
    private int _letzteInjizierte;

    /// <summary>Die Ablesungen, die ältesten zuerst; nicht messbar war sie bei null.</summary>
    public IReadOnlyList<double?> Werte => _werte;

    /// <summary>Ob es noch keine Ablesung gibt.</summary>
    public bool IstLeer => _werte.Count == 0;

    /// <summary>Der Empfänger mit seinen Bildern je Sekunde.</summary>
    public void Aufnehmen(EmpfaengerZwischenstand stand) => Anhaengen(stand.Fps);

    /// <summary>Der Host: die Zahl der Eingaben seit der letzten Ablesung — der Zähler läuft
    /// fort, also zählt der Unterschied; fällt er zurück, gilt null Eingaben.</summary>
    public void Aufnehmen(HostZwischenstand stand)
    {
        // Because the host counter keeps running, only the difference counts. For example, 40 then
        // 55 gives 15. If it drops from 55 to 3, the result is 0 rather than -52.
        var delta = Math.Max(stand.Injizierte - _letzteInjizierte, 0);
        // The raw counter is stored even after a drop, so the next difference is measured from the
        // new, lower value.
        _letzteInjizierte = stand.Injizierte;
        Anhaengen(delta);
    }

    public void Zuruecksetzen()
    {
        _werte.Clear();
        // This resets the host baseline as well; otherwise the first reading after a reset would
        // be measured from the old counter.
        _letzteInjizierte = 0;
    }

    private void Anhaengen(double? wert)
    {
        _werte.Add(wert);
        // The oldest entries are trimmed after each add, so there are never more than Laenge
        // readings. For example, the 13th reading pushes out the first.
        if (_werte.Count > Laenge) _werte.RemoveRange(0, _werte.Count - Laenge);
    }
}
