/*
 * Checks the log lines built from a hardening result and a permissions finding, including which
 * fields appear only on failure and how reading accounts are counted.
 */
namespace MyRDPLink.Modell.Tests;

public class BelegzeilenTests
{
    [Fact]
    public void HaertungNenntDasErgebnisUndNurImFehlschlagDenGrund()
    {
        // The reason "x" is left out unless the result is Fehlgeschlagen.
        Assert.Equal("APP zugangsdatei rechte=gehaertet", new Haertung(Haertungsergebnis.Gehaertet, "x").Belegzeile());
        Assert.Equal("APP zugangsdatei rechte=war-schon", new Haertung(Haertungsergebnis.WarSchon, "x").Belegzeile());
        Assert.Equal("APP zugangsdatei rechte=fehlgeschlagen grund=zugriff-verweigert",
            new Haertung(Haertungsergebnis.Fehlgeschlagen, "zugriff-verweigert").Belegzeile());
    }

    [Fact]
    public void RechtebefundZaehltLesendeUndErkenntDenBesitzer()
    {
        var ich = new Zugriffseintrag("PC\\anna", "Vollzugriff", true, false, true, true);
        // The second constructor flag set to true prints vererbung=aus, and a single reading entry
        // gives nurbesitzer=ja.
        Assert.Equal("vererbung=aus eintraege=1 lesende=1 nurbesitzer=ja",
            new Rechtebefund(true, true, [ich], "").Belegzeile());

        var mehrere = new Rechtebefund(true, false, [ich, ich with { Konto = "pc\\ANNA" },
            new Zugriffseintrag("Jeder", "Lesen", false, true, true, false)], "");
        // Two spellings of the same account that differ only in case count as one reader, and the
        // first spelling is kept. The Jeder entry is not counted under its flags.
        Assert.Equal(["PC\\anna"], mehrere.Lesende);
        Assert.Equal("vererbung=an eintraege=3 lesende=1 nurbesitzer=nein", mehrere.Belegzeile());
    }

    [Fact]
    public void UnlesbareRechteNennenNurDenGrund()
    {
        // With the first flag false, the line carries only the reason, and NurBesitzer is false.
        var befund = new Rechtebefund(false, true, [], "zugriff-verweigert");
        Assert.False(befund.NurBesitzer);
        Assert.Equal("rechte=unlesbar grund=zugriff-verweigert", befund.Belegzeile());
    }
}
