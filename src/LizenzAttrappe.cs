/*
 * Stands in for an ILizenzanbindung with scripted answers. Antworten queues results, and
 * Aktivieren and Auffrischen each take the next one in order while counting calls and keeping
 * their latest arguments. A successful result changes later reads: Status then returns 0 and
 * AusweisRoh returns AusweisInhalt.
 */
namespace MyRDPLink.Modell;

public sealed class LizenzAttrappe : ILizenzanbindung
{
    private readonly Queue<Lizenzergebnis> _antworten = new();

    /// <summary>
    /// Status returns this for any device string, and a successful answer sets it to 0.
    /// </summary>
    public int Statuswert { get; set; } = -4;

    public string LetzterCode { get; private set; } = "";

    public string LetzteEmail { get; private set; } = "";

    public string LetztesGeraet { get; private set; } = "";

    public bool DateiDa { get; set; }

    public string AusweisInhalt { get; set; } = "";

    public int Aktivierungen { get; private set; }

    public int Auffrischungen { get; private set; }

    public void Antworten(int rueckgabe, string puffertext = "") => _antworten.Enqueue(new Lizenzergebnis(rueckgabe, puffertext));

    public int Status(string geraetRoh) => Statuswert;

    public string AusweisRoh() => DateiDa ? AusweisInhalt : "";

    public Lizenzergebnis Aktivieren(string code, string email, string geraetRoh)
    {
        Aktivierungen++;
        LetzterCode = code;
        LetzteEmail = email;
        LetztesGeraet = geraetRoh;
        return Naechste();
    }

    public Lizenzergebnis Auffrischen(string geraetRoh)
    {
        Auffrischungen++;
        LetztesGeraet = geraetRoh;
        return Naechste();
    }

    private Lizenzergebnis Naechste()
    {
        // An empty queue yields Rueckgabe -9, which does not count as success.
        var ergebnis = _antworten.Count > 0 ? _antworten.Dequeue() : new Lizenzergebnis(-9, "");
        if (ergebnis.Geglueckt)
        {
            DateiDa = true;
            Statuswert = 0;
        }
        return ergebnis;
    }
}
