/*
 * Pairs a return code with text; only 0 means success.
 */
namespace MyRDPLink.Modell;

public readonly record struct Lizenzergebnis(int Rueckgabe, string Puffertext)
{
    public bool Geglueckt => Rueckgabe == 0;
}
