/*
 * Checks the creation, validation and formatting of nine-digit device numbers and session
 * passwords. Display forms group finished values, typing forms group partial input, and spaces and
 * invisible characters are removed before any check.
 */
namespace MyRDPLink.Modell.Tests;

public class KennungenTests
{
    [Fact]
    public void NeueKennungenTaugenUndAbgelegteNummerWirdGeprueft()
    {
        var id = Kennungen.NeueGeraeteId();
        var passwort = Kennungen.NeuesSitzungspasswort();

        Assert.Matches("^[0-9]{9}$", id);
        Assert.True(Kennungen.IdTaugt(id));
        Assert.Equal(Kennungen.PasswortLaenge, passwort.Length);
        Assert.Null(Kennungen.FremdesZeichen(passwort));
        // Spaces are ignored. Letters and a tenth digit make the number invalid.
        Assert.True(Kennungen.IdTaugt("123 456 789"));
        Assert.False(Kennungen.IdTaugt("12ab"));
        Assert.False(Kennungen.IdTaugt("1234567890"));
    }

    [Fact]
    public void NummerWirdGezeigtGetipptUndVorgelesen()
    {
        Assert.Equal("987 654 321", Kennungen.IdLesbar("987654321"));
        // Separators are dropped and the digits are cut to nine: 9876543210 becomes 987654321,
        // then grouped in threes.
        Assert.Equal("987 654 321", Kennungen.IdTippen("98-76 5432 10"));
        Assert.Equal("9 8 7 6 5 4 3 2 1", Kennungen.IdVorgelesen("987 654 321"));
    }

    [Fact]
    public void PasswortWirdGezeigtGetipptUndGeprueft()
    {
        // The leading space and zero-width space go, and the eight characters are grouped four
        // plus four.
        Assert.Equal("Ab3k x9mN", Kennungen.PasswortLesbar(" Ab3k\u200Bx9mN"));
        // Typed input is cut to PasswortLaenge, so the trailing "pq" is lost.
        Assert.Equal("Ab3k x9mN", Kennungen.PasswortTippen("Ab3k x9mNpq"));
        Assert.Equal("Ab3kO9mN", Kennungen.OhneLeerzeichen("Ab3k\tO9\uFEFFmN"));
        // FestesZeichen returns the first character outside the password alphabet, here O.
        Assert.Equal('O', Kennungen.FremdesZeichen("Ab3k O9mN"));
        // A lowercase l gets a suggestion of L, while O gets only the plain message.
        Assert.Equal("„l“ kommt im Sitzungspasswort nicht vor — gemeint ist L?",
            Kennungen.Verwechslungshinweis("Ab3kl9mN"));
        Assert.Equal("„O“ kommt im Sitzungspasswort nicht vor.", Kennungen.Verwechslungshinweis("Ab3kO9mN"));
    }

    [Fact]
    public void FestesPasswortVerliertNurDenLeerraumAnDenEnden()
    {
        // Zero-width, non-breaking and line-break characters go only at the ends. The double space
        // inside is kept.
        Assert.Equal("mein  Rechner", Kennungen.FestesPasswortNormiert("\u200B mein  Rechner\u00A0\n"));
        Assert.Equal("", Kennungen.FestesPasswortNormiert(" \u200D\t"));
    }

    [Fact]
    public void UngueltigesBleibtUngruppiert()
    {
        Assert.Equal("12345678", Kennungen.IdLesbar("12345678"));
        // Eight digits, or a digit outside ASCII, leave the number unchanged and ungrouped.
        Assert.Equal("12345678\u0669", Kennungen.IdLesbar("12345678\u0669"));
        Assert.Equal("Ab3kO9mN", Kennungen.PasswortLesbar("Ab3kO9mN"));
        // A foreign character or a seven-character password leaves the text ungrouped.
        Assert.Equal("Ab3kx9m", Kennungen.PasswortLesbar("Ab3kx9m"));
    }

    [Fact]
    public void TeileingabenWerdenGruppiertWieGetippt()
    {
        // Partial input is grouped as far as it goes, and input without digits gives an empty
        // string.
        Assert.Equal("123 4", Kennungen.IdTippen("1234"));
        Assert.Equal("", Kennungen.IdTippen("abc"));
        Assert.Equal("Ab3k x", Kennungen.PasswortTippen("Ab3kx"));
    }

    [Fact]
    public void HinweisOhneBekannteVerwechslungUndOhneFremdesZeichen()
    {
        Assert.Equal("„!“ kommt im Sitzungspasswort nicht vor.", Kennungen.Verwechslungshinweis("Ab3k!9mN"));
        Assert.Null(Kennungen.Verwechslungshinweis("Ab3k x9mN"));
    }
}
