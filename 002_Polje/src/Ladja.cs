using System;

namespace Polje
{
    public class Ladja
    {
        private Polje[] polja;
        private bool potopljena;
        private int stPotopljenihPolj;


        public Ladja(Polje[] polja)
        {
            // Size is limited to 1..5 squares, matching the five names in tipLadje.
            if(polja.Length>5 || polja.Length<1) throw new Exception("Napaka! Ladja ima lahko od vključno 1 do vključno 5 polj!");
            this.polja = polja;
            this.potopljena = false;
            this.stPotopljenihPolj = 0;
            // Each square points back to this ship so a reveal can report the hit here.
            foreach (Polje p in polja)
            {
                p.ladja = this;
            }
        }


        //če je polje zadetek, povečamo lasten števec potopljenih polj.
        //če se je števec izenači s številom vseh polj, vrne true, ostalo vrne false
        public bool zadet()
        {
            stPotopljenihPolj++; //če je polje zadetek, povečamo lasten števec potopljenih polj.
            // Uses == rather than >=, so only the hit that completes the count returns true; e.g.
            // a 3-square ship returns true on the third hit only.
            if (stPotopljenihPolj == polja.Length)
            {
                //ladja popolnoma potopljena
                foreach (Polje polje in polja)
                {
                    polje.potopljen = true;
                    //še vsa polja ladje to nastavimo v potopljena - spremenljivka pripada klasu Polje
                    //nastavimo potopljena = true za vsa polja ladje
                }
                return true;
            }
            else return false;

        }
        public string tipLadje()
        {
            // Strings end with a period because they close a sentence in player messages.
            if (polja.Length == 5) return "letalonosilko.";
            else if (polja.Length == 4) return "bojno ladjo.";
            else if (polja.Length == 3) return "križarko.";
            else if (polja.Length == 2) return "raketni čoln.";
            else return "podmornico."; //razuvrstimo odvisno od števila polj ladje
        }
    }
}
