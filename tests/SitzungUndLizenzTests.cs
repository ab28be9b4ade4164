/*
 * Checks the session configuration's defaults, its copies made with with-expressions, and a
 * ToString that gives only the type name. Also checks license success codes and how a license card
 * shows its expiry.
 */
namespace MyRDPLink.Modell.Tests;

public class SitzungUndLizenzTests
{
    [Fact]
    public void SitzungskonfigurationKopiertGeaendertUndVerraetKeinGeheimnis()
    {
        var grund = new Sitzungskonfiguration { EigeneId = "123456789", Geheimnis = "Ab3kx9mN" };
        // The copy changes Rolle and the TURN password but keeps EigeneId from the original.
        var kopie = grund with { Rolle = Sitzungsrolle.Host, TurnPasswort = "turn-geheim" };

        Assert.True(grund.ProtokollAn);
        Assert.False(grund.NurRelay);
        Assert.Equal("wss://signal-relay.example/ws", grund.SignalingUrl);
        Assert.Equal(Sitzungsrolle.Viewer, grund.Rolle);
        Assert.Equal(Sitzungsrolle.Host, kopie.Rolle);
        Assert.Equal("123456789", kopie.EigeneId);
        // ToString yields just the type name, without the password fields.
        Assert.Equal(nameof(Sitzungskonfiguration), kopie.ToString());
    }

    [Fact]
    public void LizenzergebnisUndAblaufDesAusweises()
    {
        // Only status 0 counts as success. Negative and positive codes both fail.
        Assert.True(new Lizenzergebnis(0, "").Geglueckt);
        Assert.False(new Lizenzergebnis(-9, "").Geglueckt);
        Assert.False(new Lizenzergebnis(1, "").Geglueckt);

        var ausweis = new Lizenzausweis("CODE", "a@b.example",
            new DateTimeOffset(2026, 3, 5, 12, 0, 0, TimeSpan.Zero).ToUnixTimeSeconds(), 0, "");
        Assert.Equal("5. März 2026", ausweis.AblaufLesbar);
        Assert.False(ausweis.Unbefristet);

        // An expiry above UnbefristetAb counts as unlimited and shows no date text.
        var unbefristet = ausweis with { Ablauf = Lizenzausweis.UnbefristetAb + 1 };
        Assert.True(unbefristet.Unbefristet);
        Assert.Equal("", unbefristet.AblaufLesbar);

        // An expiry of 0 means unknown and also gives an empty text.
        var unbekannt = ausweis with { Ablauf = 0 };
        Assert.False(unbekannt.AblaufBekannt);
        Assert.Equal("", unbekannt.AblaufLesbar);
    }
}
