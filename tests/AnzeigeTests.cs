/*
 * Checks the display helpers. Sicherheitsangaben groups the SAS code and shortens a long
 * fingerprint. The enums for recognition, session role, access type and clipboard direction map to
 * labels and protocol words, and those words must parse back to the same value.
 */
namespace MyRDPLink.Modell.Tests;

public class AnzeigeTests
{
    [Fact]
    public void SicherheitsangabenGruppierenKuerzenUndErkennenWieder()
    {
        // Builds sixteen colon-separated groups, 10 through 25. The expected short form keeps the
        // first four and the last four around an ellipsis.
        var fingerprint = string.Join(":", Enumerable.Range(10, 16));
        var angaben = new Sicherheitsangaben("042917", fingerprint, WiedererkennungTexte.Aus(true, false));

        // A six-digit code splits into two groups of three.
        Assert.Equal("042 917", angaben.SasLesbar);
        Assert.Equal("10:11:12:13 … 22:23:24:25", angaben.FingerprintKurz);
        Assert.Equal("bekannte Gegenstelle", angaben.Wiedererkennung.Beschriftung());
        // Flags (true, false) give the known counterpart, (true, true) give Geaendert and (false,
        // false) give Neu.
        Assert.Equal(Wiedererkennung.Geaendert, WiedererkennungTexte.Aus(true, true));
        Assert.Equal(Wiedererkennung.Neu, WiedererkennungTexte.Aus(false, false));
    }

    [Fact]
    public void KurzeSicherheitsangabenBleibenGanz()
    {
        // A five-digit code stays ungrouped, and an eight-group fingerprint is short enough to
        // stay whole.
        var angaben = new Sicherheitsangaben("04291", "aa:bb:cc:dd:ee:ff:00:11", Wiedererkennung.Neu);
        Assert.Equal("04291", angaben.SasLesbar);
        Assert.Equal("aa:bb:cc:dd:ee:ff:00:11", angaben.FingerprintKurz);
    }

    [Fact]
    public void SitzungsrolleHatTexteUndGehtUeberDenDrahtHinUndZurueck()
    {
        Assert.Equal("Ich gebe meinen Bildschirm her", Sitzungsrolle.Host.Beschriftung());
        Assert.Equal("Die Gegenstelle sieht diesen Bildschirm und steuert ihn.", Sitzungsrolle.Host.Erklaerung());
        Assert.Equal(Sitzungsrolle.Host, SitzungsrolleTexte.AusWort(Sitzungsrolle.Host.Protokollwort()));
        // The capitalised name "Host" parses to Viewer, so it is not the protocol word for Host.
        Assert.Equal(Sitzungsrolle.Viewer, SitzungsrolleTexte.AusWort("Host"));
    }

    [Fact]
    public void ZugangsartHatTexteWoerterUndPasswoerter()
    {
        // Each Zugangsart value must survive the trip to its protocol word and back.
        foreach (var art in Enum.GetValues<Zugangsart>())
        {
            Assert.Equal(art, ZugangsartTexte.AusWort(art.Protokollwort()));
        }
        Assert.Equal("Einmalcode", Zugangsart.Einmalcode.Beschriftung());
        Assert.Equal("unbeaufsichtigt", Zugangsart.FestesPasswort.Kernwort());
        // Beides shows both passwords, FestesPasswort hides the session password, and Einmalcode
        // hides the fixed one.
        Assert.True(Zugangsart.Beides.ZeigtSitzungspasswort() && Zugangsart.Beides.ZeigtFestesPasswort());
        Assert.False(Zugangsart.FestesPasswort.ZeigtSitzungspasswort());
        Assert.False(Zugangsart.Einmalcode.ZeigtFestesPasswort());
        Assert.Equal(Zugangsart.Einmalcode, ZugangsartTexte.AusKlingelwort("code"));
        // AusKlingelwort maps "code" to Einmalcode but returns null for "beides".
        Assert.Null(ZugangsartTexte.AusKlingelwort("beides"));
    }

    [Fact]
    public void ZwischenablageNenntRichtungUndGrund()
    {
        Assert.Equal("gesetzt", Zwischenablagerichtung.Gesetzt.Protokollwort());
        Assert.Equal("an die Gegenstelle geschickt", Zwischenablagerichtung.Gesendet.Beschriftung());
        Assert.Equal("begleitete Sitzung (Einmalcode)", ZwischenablageTexte.GrundText("begleitet"));
        // Known reason words get a readable text, and an unknown one such as "neu" passes through
        // unchanged.
        Assert.Equal("neu", ZwischenablageTexte.GrundText("neu"));
    }
}
