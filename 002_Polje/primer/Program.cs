/*
 * Shows the Polje library in use. It builds a three-cell ship and prints what revealing a water
 * cell returns. It then reveals each ship cell in turn and prints the result and the potopljen
 * flag after each one. It prints the ship's type and finally shows the message of the exception
 * thrown for a six-cell ship.
 */
using System;

namespace Primer
{
    // Kratek primer knjižnice Polje: ladja na treh poljih, strel v vodo in strel po ladji do potopitve.
    class Program
    {
        static void Main()
        {
            Polje.Polje[] polja = { new Polje.Polje(), new Polje.Polje(), new Polje.Polje() };
            Polje.Ladja ladja = new Polje.Ladja(polja);
            Polje.Polje voda = new Polje.Polje();

            Console.WriteLine("voda: nastaviOdkrit() = " + voda.nastaviOdkrit() + ", jeVoda() = " + voda.jeVoda());
            // Cells are revealed in order, so the sunk flag can be watched changing on each pass
            // of the loop.
            for (int i = 0; i < polja.Length; i++)
            {
                Console.WriteLine("polje " + (i + 1) + ": nastaviOdkrit() = " + polja[i].nastaviOdkrit() + ", potopljen = " + polja[i].potopljen);
            }
            Console.WriteLine("tipLadje() = " + ladja.tipLadje());

            try
            {
                new Polje.Ladja(new Polje.Polje[6]);
            }
            catch (Exception e)
            {
                Console.WriteLine("ladja s 6 polji: " + e.Message);
            }
        }
    }
}
