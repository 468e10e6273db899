using System;

namespace PotapljanjeLadjic {
    /// <summary>
    /// Ladja - objekt Ladja.
    /// </summary>
    class Ladja {
        /// <summary>
        /// Holds 1 to 5 cells, and these are the same objects that sit in the grid.
        /// </summary>
        Polje[] polja; // polja, ki tvorijo Ladjo
        int stZadetihPolj; // koliko polj na ladji je že bilo zadetih

        /// <summary>
        /// Ladja: sprejme polja, ki bodo pripadala Ladji in nastavi {stZadetihPolj = 0}.
        /// </summary>        
        public Ladja(Polje[] polja) {
            // The length must be 1 to 5, because tipLadje names ships only by length.
            if (polja.Length > 5 || polja.Length < 1) { //ladja ima lahko od 1 do 5 polj
                throw new Exception("Napaka! Ladja ima lahko od vključno 1 do vključno 5 polj!");
            }
            this.polja = polja;
            stZadetihPolj = 0;
            
            //nastavi ladjo tem Polje-em, ki tvorijo Ladjo
            foreach (Polje polje in polja) { 
                // Each cell gets a back-reference to the ship, so a hit on a cell can reach this
                // ship.
                polje.nastaviLadjo(this);
            }

        }

        /// <summary>
        /// Zadene eno polje Ladje in vrne, ali je bila Ladja s tem potopljena.
        /// </summary>
        public bool zadeniLadjo() {
            // Each cell can be uncovered only once, so the count reaches the length exactly when
            // every cell has been hit.
            stZadetihPolj++;
            if (stZadetihPolj == polja.Length) {
                /* Vsa polja Ladje so bila zadeta */
                foreach (Polje polje in polja) {
                    polje.potopiPolje();
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Metoda, ki se uporablja na potekp igre pri izpisu tipa ladje, kot je ime ladje.
        /// </summary>
        /// <returns></returns>
        public string tipLadje() {
            // The ship type is chosen by length alone. Length 1, and anything not listed, falls
            // through to the submarine.
            if (polja.Length == 5) {
                return "letalonosilko.";
            }
            else if (polja.Length == 4) {
                return "bojno ladjo.";
            }
            else if (polja.Length == 3) {
                return "križarko.";
            }
            else if (polja.Length == 2) {
                return "raketni čoln.";
            }
            return "podmornico.";
        }
    }
}
