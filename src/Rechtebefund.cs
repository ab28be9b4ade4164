namespace MyRDPLink.Modell;

/// <summary>
/// Ein Eintrag der Zugriffsliste der Zugangsdatei: wer (Konto), welche Rechte, ob erlaubt, ob
/// geerbt, ob er Lesen umfasst und ob es das eigene Konto ist.
/// </summary>
public sealed record Zugriffseintrag(
    string Konto,
    string Rechte,
    bool Erlaubt,
    bool Geerbt,
    bool DarfLesen,
    bool IstDerBenutzer);

/// <summary>
/// Das Ergebnis einer Rechteprüfung — reiner Text zum Anzeigen, die Rechte selbst verwaltet es
/// nicht.
/// </summary>
public sealed record Rechtebefund(
    bool Gelesen,
    bool VererbungAus,
    IReadOnlyList<Zugriffseintrag> Eintraege,
    string Grund)
{
    /// <summary>Die Konten mit erlaubtem Lesezugriff, jedes nur einmal.</summary>
    public IReadOnlyList<string> Lesende => [.. Eintraege
        .Where(e => e.Erlaubt && e.DarfLesen)
        .Select(e => e.Konto)
        .Distinct(StringComparer.OrdinalIgnoreCase)];

    /// <summary>Ob nur das eigene Konto eingetragen ist, mit erlaubtem Zugriff und ohne
    /// Vererbung.</summary>
    public bool NurBesitzer => Gelesen && VererbungAus && Eintraege.Count == 1
        && Eintraege[0].Erlaubt && Eintraege[0].IstDerBenutzer;

    /// <summary>
    /// Die Belegzeile der Rechteprüfung: die Vererbung, die Eintragsanzahl, die Zahl der lesenden
    /// Konten und ob nur der Besitzer eingetragen ist; war nichts lesbar, der Grund.
    /// </summary>
    public string Belegzeile()
    {
        // Without a readable list, only the reason is logged. Counts over an empty or partial list
        // would be misleading.
        if (!Gelesen) return $"rechte=unlesbar grund={Grund}";
        // Invariant culture keeps the numbers the same for log readers whatever the system
        // language.
        return $"vererbung={(VererbungAus ? "aus" : "an")} eintraege={Eintraege.Count.ToString(System.Globalization.CultureInfo.InvariantCulture)} lesende={Lesende.Count.ToString(System.Globalization.CultureInfo.InvariantCulture)} nurbesitzer={(NurBesitzer ? "ja" : "nein")}";
    }
}
