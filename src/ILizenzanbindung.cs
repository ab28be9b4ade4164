namespace MyRDPLink.Modell;

/// <summary>Die Anbindung an die Lizenz: Status, Lizenzausweis, Aktivierung und Auffrischung.</summary>
public interface ILizenzanbindung
{
    /// <summary>Der Lizenzstatus des Geräts; 0 ist gültig.</summary>
    int Status(string geraetRoh);

    /// <summary>Der Inhalt des Lizenzausweises, leer, wenn es keinen gibt.</summary>
    string AusweisRoh();

    /// <summary>Aktiviert die Lizenz mit Code und E-Mail für das Gerät.</summary>
    Lizenzergebnis Aktivieren(string code, string email, string geraetRoh);

    /// <summary>Frischt die Lizenz des Geräts auf.</summary>
    Lizenzergebnis Auffrischen(string geraetRoh);
}
