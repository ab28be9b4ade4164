/*
 * Checks the core's restart loop. Beginnen admits one attempt at a time and Beendet counts a
 * failure and sets the next delay. Verbunden clears the count, and stopping by hand or a taken
 * number on the first attempt ends the retries. Wiederanlauftext turns the counts and delays into
 * user messages.
 */
namespace MyRDPLink.Modell.Tests;

public class WiederanlaufTests
{
    [Fact]
    public void KernWirdNachFehlschlagErneutGestartetAberNichtNachDemBeenden()
    {
        var schleife = new Warteschleife();
        Assert.True(schleife.Beginnen());
        // A second Beginnen while an attempt is running is refused.
        Assert.False(schleife.Beginnen());

        schleife.Beendet();
        Assert.Equal(1, schleife.FehlschlaegeInFolge);
        Assert.True(schleife.Fortsetzen());
        // A connection before the end clears the failure count, so the next delay is zero.
        schleife.Verbunden();
        schleife.Beendet();
        Assert.Equal(TimeSpan.Zero, schleife.NaechsterAbstand);

        schleife.VonHandBeendet();
        Assert.False(schleife.Fortsetzen());
    }

    [Fact]
    public void AbstaendeWachsenBisZurMinute()
    {
        var schleife = new Warteschleife();
        var abstaende = new List<double>();
        // Nine failures in a row give delays that double from 1 to 8 seconds, then go 15, 30 and
        // 60, and stay capped at 60.
        for (var i = 0; i < 9; i++)
        {
            schleife.Beginnen();
            schleife.Beendet();
            abstaende.Add(schleife.NaechsterAbstand.TotalSeconds);
        }

        Assert.Equal([1, 2, 4, 8, 15, 30, 60, 60, 60], abstaende);
    }

    [Fact]
    public void BelegteNummerBeendetNurDenErstenVersuch()
    {
        var erste = new Warteschleife();
        erste.Beginnen();
        // A taken number on the very first attempt stops the retries. After an earlier failure, it
        // lets them continue.
        Assert.False(erste.NummerBelegt());
        erste.Beendet();
        Assert.False(erste.Fortsetzen());

        var spaetere = new Warteschleife();
        spaetere.Beginnen();
        spaetere.Beendet();
        Assert.True(spaetere.NummerBelegt());
        Assert.True(spaetere.Fortsetzen());
    }

    [Fact]
    public void FensterZeigtSichAbDemZweitenFehlschlagMitDemNaechstenVersuch()
    {
        // The window appears only from the second failure on.
        Assert.False(Wiederanlauftext.Zeigen(1));
        Assert.True(Wiederanlauftext.Zeigen(2));
        Assert.Contains("wieder an — nächster Versuch in 4 Sekunden. Du musst nichts tun",
            Wiederanlauftext.Meldung(4));
        // A delay of 0 reads as an attempt running now, and 60 reads as one minute.
        Assert.Equal("Nicht erreichbar — der nächste Versuch läuft gerade", Wiederanlauftext.Zustandszeile(0));
        Assert.Equal("Nicht erreichbar — nächster Versuch in einer Minute", Wiederanlauftext.Zustandszeile(60));
    }
}
