namespace MyRDPLink.Modell;

/// <summary>
/// Die Arten der Einträge im Eingabespeicher, wie <see cref="Eingabezaehler"/> sie zählt.
/// 0 und jeder andere Wert ist eine Bewegung.
/// </summary>
public static class EingabespeicherKinds
{
    public const int LinksAb = 1;
    public const int LinksAuf = 2;
    public const int RechtsAb = 3;
    public const int RechtsAuf = 4;
    public const int Rad = 5;
    public const int TasteAb = 6;
    public const int TasteAuf = 7;
}

/// <summary>
/// Die Diagnosezähler der gesendeten Eingaben: je Art der Eingaben, die der Host eingespielt hat.
/// Reines Datenwerk; ablesbar machen ist nicht seine Sache.
/// </summary>
public sealed class Eingabezaehler
{
    public int Bewegung { get; private set; }
    public int LinksAb { get; private set; }
    public int LinksAuf { get; private set; }
    public int RechtsAb { get; private set; }
    public int RechtsAuf { get; private set; }
    public int Rad { get; private set; }
    public int TasteAb { get; private set; }
    public int TasteAuf { get; private set; }
    /// <summary>
    /// The sum is computed on each read and never stored, so it always matches the eight counters.
    /// Each counter is an int, so a sum past int.MaxValue wraps around unchecked.
    /// </summary>
    public int Gesamt => Bewegung + LinksAb + LinksAuf + RechtsAb + RechtsAuf + Rad + TasteAb + TasteAuf;

    /// <summary>Zählt einen Eintrag nach seiner Art; jede andere Art gilt als Bewegung.</summary>
    public void Zaehle(int kind)
    {
        // Unknown kinds fall into Bewegung, so Gesamt always equals the number of Zaehle calls.
        switch (kind)
        {
            case EingabespeicherKinds.LinksAb: LinksAb++; break;
            case EingabespeicherKinds.LinksAuf: LinksAuf++; break;
            case EingabespeicherKinds.RechtsAb: RechtsAb++; break;
            case EingabespeicherKinds.RechtsAuf: RechtsAuf++; break;
            case EingabespeicherKinds.Rad: Rad++; break;
            case EingabespeicherKinds.TasteAb: TasteAb++; break;
            case EingabespeicherKinds.TasteAuf: TasteAuf++; break;
            // Motion and any unrecognised value share this counter, so Bewegung can hold more than
            // real movements.
            default: Bewegung++; break;
        }
    }

    /// <summary>
    /// All eight counters have to be cleared here; a counter added later but missed would carry
    /// over into Gesamt.
    /// </summary>
    public void Zuruecksetzen()
    {
        Bewegung = 0;
        LinksAb = 0;
        LinksAuf = 0;
        RechtsAb = 0;
        RechtsAuf = 0;
        Rad = 0;
        TasteAb = 0;
        TasteAuf = 0;
    }

    /// <summary>
    /// Die Belegzeile der Zähler für das Protokoll: jede Art mit ihrer Zahl, zuletzt die Summe.
    /// </summary>
    public string Belegzeile => $"EINGABE zaehler bewegung={Bewegung} links_ab={LinksAb} links_auf={LinksAuf} " +
        $"rechts_ab={RechtsAb} rechts_auf={RechtsAuf} rad={Rad} " +
        $"taste_ab={TasteAb} taste_auf={TasteAuf} gesamt={Gesamt}";
}
