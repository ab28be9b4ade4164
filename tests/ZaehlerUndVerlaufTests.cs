/*
 * Checks an input counter that tallies events by kind into a log line, and a fixed-length history.
 * The history stores receiver frame rates directly, and for the host it stores differences between
 * cumulative injection counts.
 */
namespace MyRDPLink.Modell.Tests;

public class ZaehlerUndVerlaufTests
{
    [Fact]
    public void EingabenWerdenNachArtGezaehltUndZurueckgesetzt()
    {
        var zaehler = new Eingabezaehler();
        // Kinds 0 and 99 both land under bewegung, and all seven events count toward gesamt.
        foreach (var art in new[] { EingabespeicherKinds.LinksAb, EingabespeicherKinds.LinksAb,
            EingabespeicherKinds.TasteAb, EingabespeicherKinds.Rad, 0, 99, EingabespeicherKinds.RechtsAuf })
        {
            zaehler.Zaehle(art);
        }

        Assert.Equal("EINGABE zaehler bewegung=2 links_ab=2 links_auf=0 rechts_ab=0 rechts_auf=1 rad=1 " +
            "taste_ab=1 taste_auf=0 gesamt=7", zaehler.Belegzeile);
        zaehler.Zuruecksetzen();
        Assert.Equal(0, zaehler.Gesamt);
    }

    [Fact]
    public void EmpfaengerBehaeltZwoelfAblesungenSamtNichtMessbarer()
    {
        var verlauf = new Zahlenverlauf();
        // Thirteen readings go in, so the oldest (30) drops out and the unmeasurable null becomes
        // the first of twelve.
        verlauf.Aufnehmen(new EmpfaengerZwischenstand(30));
        verlauf.Aufnehmen(new EmpfaengerZwischenstand(null));
        for (var fps = 0; fps <= 10; fps++)
        {
            verlauf.Aufnehmen(new EmpfaengerZwischenstand(fps));
        }

        Assert.Equal(Zahlenverlauf.Laenge, verlauf.Werte.Count);
        Assert.Null(verlauf.Werte[0]);
        Assert.Equal(10, verlauf.Werte[^1]);
    }

    [Fact]
    public void HostZaehltDenUnterschiedUndEinRueckfallGiltNull()
    {
        var verlauf = new Zahlenverlauf();
        // Differences of 40 then 55 give 15. The drop to 3 counts as 0, and 3 then 10 give 7.
        foreach (var injizierte in new[] { 40, 55, 3, 10 })
        {
            verlauf.Aufnehmen(new HostZwischenstand(injizierte));
        }
        Assert.Equal([40, 15, 0, 7], verlauf.Werte);

        verlauf.Zuruecksetzen();
        Assert.True(verlauf.IstLeer);
        // After a reset there is no earlier count, so 10 is stored as is.
        verlauf.Aufnehmen(new HostZwischenstand(10));
        Assert.Equal([10], verlauf.Werte);
    }
}
