namespace PotapljanjeLadjic {
    /// <summary>
    /// Polje na mreži - objekt Polje.
    /// </summary>   
    class Polje {
        /// <summary>
        /// Set to true once the cell has been fired at; it is never reset, so each cell can be hit
        /// only once per game.
        /// </summary>
        private bool odkrit; // ali je bilo polje že odkrito
        private Ladja ladja; // kateri ladji pripada/če pripada
        /// <summary>
        /// True for ship cells and every cell around them. Placement rejects any cell already
        /// marked, so that ships never touch, not even diagonally.
        /// </summary>
        private bool sosed; // ali je posoje (da se ladji ne dotikajo)
        /// <summary>
        /// Set on every cell of a ship at the moment its last cell is hit, so the whole ship can be
        /// drawn as sunk.
        /// </summary>
        private bool potopljen; // če polje pripada potopljeni ladji

        /// <summary>
        /// Polje je privzeto neodkrito, brez ladje in sosednje oznake.
        /// </summary>
        public Polje() {
            ladja = null;
            odkrit = false;
            sosed = false;
            potopljen = false; // da se postavijo privzeti nastavitve, da bo mreža izgledala kot prazna
        }

        /// <summary>
        /// Vrne boolean vrednost, ali je polje že bilo odkrito.
        /// </summary>
        /// <returns></returns>
        public bool jeOdkrit() {
            return odkrit;
        }

        /// <summary>
        /// Polje je odkrito - v primeru ko je ladja, zadene ladjo in vrne ali je ladja potopljena - true ali false.
        /// </summary>
        /// <returns></returns>
        public bool odkrijPolje() {
            // The cell is marked as uncovered before the ship is hit, so it counts as uncovered
            // whether or not a ship is there.
            odkrit = true;
            if (ladja != null) {
                // Returns true only for the hit that sinks the ship. Earlier hits on the same ship
                // return false, just like water.
                return vrniLadjo().zadeniLadjo();
            } else return false;
            
        }

        /// <summary>
        /// Vrne boolean vrednost, če je ali ni na polju ladje.
        /// </summary>
        /// <returns></returns>
        public bool jeVoda() {
            // A cell without a ship counts as water, whether or not it has been uncovered.
            return ladja == null;
        }

        /// <summary>
        /// Vrne boolean vrednost, če polje je sosed.
        /// </summary>
        /// <returns></returns>
        public bool jeSosed() {
            return sosed;
        }

        /// <summary>
        /// Polje se označi kot sosedno.
        /// </summary>
        /// <returns></returns>
        public void nastaviSosed(bool jeSosed) {
            sosed = jeSosed;
        }

        /// <summary>
        /// Vrne objekt Ladja od tega polja.
        /// </summary>
        /// <returns></returns>
        public Ladja vrniLadjo() {
            return ladja;
        }

        /// <summary>
        /// Nastavi ladjo tega polja.
        /// </summary>
        /// <param name="ladja"></param>
        public void nastaviLadjo(Ladja ladja) {
            this.ladja = ladja;
        }

        /// <summary>
        /// Polje označi kot potopljeno.
        /// </summary>
        public void potopiPolje() {
            potopljen = true;
        }

        /// <summary>
        /// Vrne boolean vrednost, ali je polje potopljeno.
        /// </summary>
        /// <returns></returns>
        public bool jePotopljen() {
            return potopljen;
        }



    }
}
