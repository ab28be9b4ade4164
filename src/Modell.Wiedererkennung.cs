using System;

namespace MyRDPLink.Modell;

/// <summary>Ob das andere Gerät mit seinem Schlüssel schon bekannt ist.</summary>
public enum Wiedererkennung
{
    /// <summary>In der Liste kommt dieses Gerät noch nicht vor.</summary>
    Neu,

    /// <summary>Dieses Gerät hat diesen Schlüssel schon geschickt, und er hat sich nicht geändert.</summary>
    Bekannt,

    /// <summary>Dieses Gerät ist bekannt, schickt aber diesmal einen anderen Schlüssel.</summary>
    Geaendert,
}

/// <summary>Der Klartext zu einem <see cref="Wiedererkennung"/>-Wert.</summary>
public static class WiedererkennungTexte
{
    /// <summary>Bildet die beiden Angaben auf einen <see cref="Wiedererkennung"/>-Wert ab; eine Änderung geht vor.</summary>
    /// <param name="bekannt">Steht dieses Gerät in der Liste.</param>
    /// <param name="geaendert">Hat sich sein Schlüssel gegenüber damals geändert.</param>
    public static Wiedererkennung Aus(bool bekannt, bool geaendert) =>
        geaendert ? Wiedererkennung.Geaendert : bekannt ? Wiedererkennung.Bekannt : Wiedererkennung.Neu;

    /// <summary>Die knappe Beschriftung, wie sie im Fenster neben dem Namen steht.</summary>
    public static string Beschriftung(this Wiedererkennung w) => w switch
    {
        Wiedererkennung.Neu => "neue Gegenstelle",
        Wiedererkennung.Bekannt => "bekannte Gegenstelle",
        Wiedererkennung.Geaendert => "Fingerprint hat sich geändert",
        _ => throw new ArgumentOutOfRangeException(nameof(w), w, null),
    };
}
