/*
 * Prints a device number and a session password, taken from the arguments or newly generated, in
 * grouped reading form, and adds a hint when the password holds a foreign character.
 */
using MyRDPLink.Modell;

// Nimmt Privatnummer und Sitzungspasswort als Argumente; ohne sie werden neue erzeugt.
var id = args.Length > 0 ? args[0] : Kennungen.NeueGeraeteId();
var passwort = args.Length > 1 ? args[1] : Kennungen.NeuesSitzungspasswort();

if (Kennungen.IdTaugt(id))
{
    Console.WriteLine($"Privatnummer: {Kennungen.IdLesbar(id)}");
    Console.WriteLine($"Vorgelesen:   {Kennungen.IdVorgelesen(id)}");
}
else
{
    Console.WriteLine($"„{id}“ ist keine gültige Privatnummer.");
}

Console.WriteLine($"Sitzungspasswort: {Kennungen.PasswortLesbar(passwort)}");
// Verwechslungshinweis gives null for a password with nothing to flag, so the pattern match prints
// only a real hint.
if (Kennungen.Verwechslungshinweis(passwort) is string hinweis)
{
    Console.WriteLine(hinweis);
}
