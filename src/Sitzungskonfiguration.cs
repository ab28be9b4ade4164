/*
 * Holds the settings for one session as an immutable record. Its init-only properties are set once
 * at creation, and text values left unset default to empty strings.
 */
namespace MyRDPLink.Modell;

public sealed record Sitzungskonfiguration
{
    public string EigeneId
    {
        get;
        init;
    } = "";

    public string ZielId
    {
        get;
        init;
    } = "";

    public string SignalingUrl
    {
        get;
        init;
    } = "wss://signal-relay.example/ws";

    public Sitzungsrolle Rolle
    {
        get;
        init;
    }

    public Zugangsart Zugangsart
    {
        get;
        init;
    }

    public string Geheimnis
    {
        get;
        init;
    } = "";

    public string ZugangDatei
    {
        get;
        init;
    } = "";

    public bool ProtokollAn
    {
        get;
        init;
    } = true;

    public bool WartenAufKlingeln
    {
        get;
        init;
    }

    public bool Klingeln
    {
        get;
        init;
    }

    public string Stun
    {
        get;
        init;
    } = "";

    public string Turn
    {
        get;
        init;
    } = "";

    public string TurnBenutzer
    {
        get;
        init;
    } = "";

    public string TurnPasswort
    {
        get;
        init;
    } = "";

    public bool NurRelay
    {
        get;
        init;
    }

    public string Empfangsordner
    {
        get;
        init;
    } = "";

    /// <summary>
    /// Returns only the type name instead of the record's generated member listing. Printing or
    /// logging an instance therefore shows none of its values, Geheimnis and TurnPasswort included.
    /// </summary>
    public override string ToString() => nameof(Sitzungskonfiguration);
}
