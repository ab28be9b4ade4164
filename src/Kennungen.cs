using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace MyRDPLink.Modell;

/// <summary>
/// Die eigene Welt der Zeichen, die die Menschen am Telefon vorlesen (§ 12).
///
/// Das Sitzungspasswort und der Fernzugriff-Schlüssel werden auf acht Zeichen aus einem
/// festgelegten Vorrat erzeugt. Der Vorrat meidet die Zeichen, die man in der ersten Hast
/// nicht unterscheiden kann: das O, das o und die Null, das I, das l und die Eins. Die acht
/// Zeichen teilt die Oberfläche in zwei Vierergruppen.
///
/// Die Privatnummer der Anlage (§ 6) ist Datenanzeige, keines dieser Worte, sondern
/// genau neun Ziffern von 0 bis 9 — niemals O, l oder I —, in dreier Gruppen geteilt.
///
/// Erzeugt werden alle diese Zeichen mit einem kryptographischen Zufallsgeber
/// (<c>RandomNumberGenerator</c>), nie mit einem gewöhnlichen Pseudozufall.
/// </summary>
public static class Kennungen
{
    /// <summary>Der eigene Vorrat: alphabetisch, ohne die verwechslungsgefährdeten Zeichen.</summary>
    public const string Vorrat = "ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnpqrstuvwxyz23456789";

    /// <summary>Länge des Sitzungspassworts und des Fernzugriff-Schlüssels (§ 12).</summary>
    public const int PasswortLaenge = 8;

    /// <summary>Länge der Privatnummer der Anlage, in Ziffern (§ 6).</summary>
    public const int IdLaenge = 9;

    /// <summary>Ob das Zeichen im eigenen Vorrat vorkommt.</summary>
    public static bool ZeichenImVorrat(char zeichen) => Vorrat.Contains(zeichen, StringComparison.Ordinal);

    /// <summary>Ob das Zeichen eine Ziffer ist — eines der zehn Zeichen 0 bis 9 (§ 6).</summary>
    public static bool IstZiffer(char zeichen) => (uint)(zeichen - '0') <= 9;

    /// <summary>
    /// Ob das Zeichen in der Anzeige der Kennungen nie ein eigenes Zeichen ist: ein
    /// Leerraum im Sinne von <see cref="Rune.IsWhiteSpace"/>, dazu das Leerzeichen
    /// ohne Breite. So trennt eine Gruppe der Anzeige keine Kennung (§ 6, § 12).
    /// </summary>
    public static bool IstLeerraum(Rune zeichen) =>
        Rune.IsWhiteSpace(zeichen) || Array.IndexOf(Unsichtbar, zeichen.Value) >= 0;

    /// <summary>
    /// Das erste Zeichen, das nicht im Vorrat steht — oder <c>null</c>, wenn jedes
    /// Zeichen der Eingabe im eigenen Vorrat steht. Leerraum und die unsichtbaren
    /// Zeichen ohne Breite gelten nicht als Zeichen (§ 12 Abs. 2).
    /// </summary>
    public static char? FremdesZeichen(string eingabe)
    {
        // Whitespace and zero-width characters are removed first, so a pasted "Ab3k 9mNp" or an
        // invisible U+200B is never reported as a foreign character.
        var text = OhneLeerzeichen(eingabe);
        for (var i = 0; i < text.Length; i++)
        {
            var zeichen = text[i];
            if (!ZeichenImVorrat(zeichen))
            {
                // Only the first offending character is returned, so the hint always names one
                // character, even when several are wrong.
                return zeichen;
            }
        }
        return null;
    }

    /// <summary>
    /// Der Hinweis auf ein fremdes Zeichen, so wie die Oberfläche ihn beim Eingeben
    /// des Sitzungspassworts anzeigt (§ 12 Abs. 2) — mit dem vermutlich gemeinten
    /// Zeichen, wenn eine Verwechslung bekannt ist — oder <c>null</c>, wenn jedes
    /// Zeichen im Vorrat steht.
    /// </summary>
    public static string? Verwechslungshinweis(string eingabe)
    {
        if (FremdesZeichen(eingabe) is not char zeichen)
        {
            return null;
        }
        // Characters without an entry in Verwechslung still get a hint, just without a suggested
        // replacement.
        return Verwechslung.TryGetValue(zeichen, out var gemeint)
            ? $"„{zeichen}“ kommt im Sitzungspasswort nicht vor — gemeint ist {gemeint}?"
            : $"„{zeichen}“ kommt im Sitzungspasswort nicht vor.";
    }

    /// <summary>Die Eingabe ohne Leerzeichen und ohne die unsichtbaren Zeichen, die Leerräume streuen.</summary>
    public static string OhneLeerzeichen(string roh)
    {
        var anzeige = new StringBuilder(roh.Length);
        // The input is walked by Rune, not by char, so a surrogate pair is tested and kept as one
        // character. Ill-formed UTF-16 comes out as U+FFFD.
        foreach (var zeichen in roh.EnumerateRunes())
        {
            if (!IstLeerraum(zeichen))
            {
                anzeige.Append(zeichen.ToString());
            }
        }
        return anzeige.ToString();
    }

    /// <summary>
    /// Das feste Passwort eines Rechners in normierter Schreibweise (§ 24 Abs. 2):
    /// vorn und hinten ab, was Leerraum ist, auch die unsichtbaren Zeichen ohne
    /// Breite; das in der Mitte bleibt unberührt.
    /// </summary>
    public static string FestesPasswortNormiert(string roh)
    {
        // The runes are collected into an array so both ends can be trimmed by index. Trimming by
        // char could split a surrogate pair.
        var zeichen = roh.EnumerateRunes().ToArray();
        var anfang = 0;
        var ende = zeichen.Length;

        while (anfang < ende && IstLeerraum(zeichen[anfang]))
        {
            anfang++;
        }
        // The condition ende > anfang stops the loops from crossing. Input made only of whitespace
        // gives anfang == ende and an empty result.
        while (ende > anfang && IstLeerraum(zeichen[ende - 1]))
        {
            ende--;
        }

        var geblieben = new StringBuilder();
        for (var i = anfang; i < ende; i++)
        {
            geblieben.Append(zeichen[i].ToString());
        }
        return geblieben.ToString();
    }

    /// <summary>
    /// Die Privatnummer in Gruppen zu drei Ziffern, wie die Oberfläche sie zeigt (§ 6).
    /// Ist die Eingabe ohne Leerraum keine Folge von genau neun Ziffern, bleibt sie
    /// ungruppiert.
    /// </summary>
    public static string IdLesbar(string roh)
    {
        var text = OhneLeerzeichen(roh);
        // IstZiffer accepts only ASCII 0 to 9. Other Unicode digits make the number count as
        // invalid, and it is returned ungrouped.
        if (text.Length != IdLaenge || text.Any(z => !IstZiffer(z)))
        {
            return text;
        }
        // Nine digits give three groups: "123456789" becomes "123 456 789".
        return Gruppiert(text, 3);
    }

    /// <summary>
    /// Das Sitzungspasswort in zwei Gruppen zu vier Zeichen. Fehlt eines der Zeichen
    /// im Vorrat, bleibt die Anzeige, wie sie ist (und gehört die Eingabe ins
    /// Verwechslungsfeld).
    /// </summary>
    public static string PasswortLesbar(string roh)
    {
        var text = OhneLeerzeichen(roh);
        // Both the length and the character set must match before grouping. Otherwise the raw text
        // is shown, so a wrong password is not dressed up as a valid one.
        if (text.Length != PasswortLaenge || text.Any(z => !ZeichenImVorrat(z)))
        {
            return text;
        }
        return Gruppiert(text, 4);
    }

    /// <summary>
    /// Die Privatnummer, wie die Schnellhilfe-Maske sie ins Feld trägt, während der
    /// Mensch sie tippt: nur die Ziffern fortlaufend gezählt, höchstens neun, in
    /// dreier Gruppen geteilt. Andere Zeichen und Ziffern über die neunte hinaus
    /// fallen weg.
    /// </summary>
    public static string IdTippen(string roh)
    {
        var ziffern = new StringBuilder(IdLaenge);
        // Spaces the mask inserted earlier are removed again here, so reformatting on every
        // keystroke cannot add up spaces.
        foreach (var zeichen in OhneLeerzeichen(roh))
        {
            // Digits past the ninth are dropped, not wrapped. With "1234567890" the last 0 is
            // lost: "123 456 789".
            if (IstZiffer(zeichen) && ziffern.Length < IdLaenge)
            {
                ziffern.Append(zeichen);
            }
        }
        // A partial number is grouped as typed: "1234" becomes "123 4". Empty input gives an empty
        // string.
        return Gruppiert(ziffern.ToString(), 3);
    }

    /// <summary>
    /// Das Sitzungspasswort, wie die Schnellhilfe-Maske es während des Tippens ins Feld
    /// trägt: ohne Leerraum, höchstens acht Zeichen, in Gruppen zu vier Zeichen geteilt.
    /// Zeichen außerhalb des Vorrats bleiben stehen; sie meldet erst
    /// <see cref="Verwechslungshinweis"/> (§ 12 Abs. 2).
    /// </summary>
    public static string PasswortTippen(string roh)
    {
        var text = OhneLeerzeichen(roh);
        // The length is capped only after whitespace is removed, so the group spaces never count
        // toward the eight characters.
        if (text.Length > PasswortLaenge)
        {
            text = text[..PasswortLaenge];
        }
        return Gruppiert(text, 4);
    }

    /// <summary>Den Text in Gruppen zu je <paramref name="je"/> Zeichen teilen, vom Anfang an gezählt.</summary>
    private static string Gruppiert(string text, int je)
    {
        // The capacity holds the text plus at most one space per group. For 9 characters and je =
        // 3 it reserves 12 and 11 are used.
        var gruppiert = new StringBuilder(text.Length + text.Length / je);
        for (var i = 0; i < text.Length; i++)
        {
            // A space goes before each group except the first, so the result never starts or ends
            // with a space.
            if (i > 0 && i % je == 0)
            {
                gruppiert.Append(' ');
            }
            gruppiert.Append(text[i]);
        }
        return gruppiert.ToString();
    }

    /// <summary>
    /// Ein neues Sitzungspasswort aus dem eigenen Vorrat, mit einem kryptographischen
    /// Zufallsgeber (§ 12 Abs. 1).
    /// </summary>
    public static string NeuesSitzungspasswort()
    {
        var passwort = new StringBuilder(PasswortLaenge);
        for (var i = 0; i < PasswortLaenge; i++)
        {
            // GetInt32 excludes its upper bound and spreads its results evenly, so each of the 56
            // characters in Vorrat is equally likely. That gives 56^8 possible passwords.
            passwort.Append(Vorrat[RandomNumberGenerator.GetInt32(0, Vorrat.Length)]);
        }
        return passwort.ToString();
    }

    /// <summary>
    /// Eine neue Privatnummer des Geräts: neun zufällige Ziffern von 0 bis 9 aus einem
    /// kryptographischen Zufallsgeber (§ 6).
    /// </summary>
    public static string NeueGeraeteId()
    {
        var geraeteId = new StringBuilder(IdLaenge);
        for (var i = 0; i < IdLaenge; i++)
        {
            // The result stays a string, so leading zeros such as "004512983" are kept. Turning it
            // into a number would lose them and break the nine-digit rule.
            geraeteId.Append((char)('0' + RandomNumberGenerator.GetInt32(0, 10)));
        }
        return geraeteId.ToString();
    }

    /// <summary>
    /// Ob eine abgelegte Privatnummer taugt: ohne Leerraum genau neun Ziffern (§ 6).
    /// Taugt sie nicht, ist eine neue zu erzeugen.
    /// </summary>
    public static bool IdTaugt(string abgelegt)
    {
        var text = OhneLeerzeichen(abgelegt);
        // Whitespace is ignored here, so a number stored in grouped form, "123 456 789", still
        // counts as valid.
        return text.Length is IdLaenge && text.All(IstZiffer);
    }

    /// <summary>
    /// Die Zeichen der Privatnummer zum Vorlesen: ohne Leerraum, jedes Zeichen für sich,
    /// durch ein Leerzeichen vom nächsten getrennt (§ 6).
    /// </summary>
    public static string IdVorgelesen(string roh) =>
        string.Join(' ', OhneLeerzeichen(roh).Select(z => z.ToString(CultureInfo.InvariantCulture)));

    /// <summary>
    /// Die unsichtbaren Leerzeichen ohne Breite, die Leerraum streuen können (§ 12):
    /// das Nullbreiten-Leerzeichen, den nicht verbindenden und den verbindenden
    /// Nullbreiten-Zwischenraum sowie das BOM ZERO WIDTH NO-BREAK SPACE.
    /// </summary>
    private static readonly int[] Unsichtbar = [0x200B, 0x200C, 0x200D, 0xFEFF];

    /// <summary>
    /// Zeichen, die nicht im Sitzungspasswort vorkommen, samt dem Zeichen des Vorrats, das
    /// vermutlich gemeint ist (§ 12 Abs. 2). Für O und o steht keines im Vorrat.
    /// </summary>
    private static readonly Dictionary<char, char> Verwechslung = new()
    {
        ['I'] = 'i',
        ['l'] = 'L',
    };
}
