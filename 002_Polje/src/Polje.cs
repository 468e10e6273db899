namespace Polje
{
    /// <summary>
    /// A board square; ladja is null for water, and potopljen is set only by the owning ship once
    /// every square of it is hit.
    /// </summary>
    public class Polje
    {
        private bool odkrit;
        public Ladja ladja;
        public bool sosed;
        public bool potopljen;


        public Polje()
        {
            this.ladja = null;
            this.odkrit = false;
            this.sosed = false;
            this.potopljen = false;
        }


        public bool jeOdkrit()
        {
            return this.odkrit;
        }

        // Nastavi polje v odkrito in vrne true, če je bila ladja na polju s tem zadetkom potopljena.
        public bool nastaviOdkrit()
        {
            // Revealing twice counts a second hit on the ship, so callers should check jeOdkrit
            // first.
            odkrit = true;
            if (ladja != null)
            {
                //če je na polju ladja, ji sporoči zadetek
                return ladja.zadet();
               
            }
            else return false;
        }
        public bool jeVoda()
        {
            return (this.ladja == null);
        }
        public bool jeSosed()
        {
            return sosed;
        }
        /// <summary>
        /// Does not register this square in the ship's own square array; the Ladja constructor
        /// links both ways.
        /// </summary>
        public void nastaviLadjo(Ladja ladja)
        {
            this.ladja = ladja;
        }
    }
}
