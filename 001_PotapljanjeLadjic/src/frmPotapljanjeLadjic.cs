using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PotapljanjeLadjic {
    public partial class frmPotapljanjeLadjic : Form {
        /* Mreža 10 x 10, igralec strelja s klikom na polje, nato računalnik takoj izvede svojo potezo.
         * Ko je ladja potopljena, se na vmesno polje izpiše, kdo je potopil katero ladjo.
         * 
         * 7 ladjic: 1x letalonosilka (5 polj), 1x bojna ladja (4), 1x križarka (3),
         * 2x raketni čoln (2), 2x podmornica (1). */
        
        /* Mreži, tj. Panel velikosti 10 x 10 */
        Polje[,] mrezaIgralec; // tvoja mreža
        /// <summary>
        /// Both grids are indexed [x, y] with x as the column, matching the click and drawing
        /// arithmetic.
        /// </summary>
        Polje[,] mrezaRacunalnik; // računalnikova mreža
        /// <summary>
        /// Cell size in pixels. With the 311 px panel this gives 311 / 10 = 31.
        /// </summary>
        int enota; // enota, ki jo dobimo z delitvijo širine panela s številom polj (10)

        int stPotopljenihIgr; // koliko ladij je računalnik že potopil
        int stPotopljenihRac; // koliko ladij ste vi že potopili

        /* HITREJŠE OZ. "PAMETNEJŠE" POTEZE RAČUNALNIKA */
        /* Ko računalnik zadene ladjo, si zapomni zadeta polja in nato strelja na sosednja polja
         * v smeri zadetih polj, dokler ladje ne potopi. */
        List<Point> zadnjePoteze;
        Random gen; // naključni stevilčni generator

        public frmPotapljanjeLadjic() {
            InitializeComponent();
        }

        /// <summary>
        /// Ko se pri nalaganju programa naloži ta metoda.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmPotapljanjeLadjic_Load(object sender, EventArgs e) {
            /* Enota: širina posameznih polj */
            enota = pnlRacunalnik.Width / 10;

            /* Generator naključnih števil - randon stevilcni generator */
            gen = new Random();

            novaIgra();
        }

        /// <summary>
        /// Nova igra se začne.
        /// </summary>
        private void novaIgra() {
            mrezaIgralec = new Polje[10, 10];
            mrezaRacunalnik = new Polje[10, 10];
            // The grids must be filled with cells before ships are added, because placement reads
            // and marks existing cells.
            napolniMrezo(mrezaIgralec); //polje bo sedaj vsebovalo 100 praznih polj.
            napolniMrezo(mrezaRacunalnik);

            //resetiramo številki ladij, ki so že potopljene.
            stPotopljenihIgr = 0;
            stPotopljenihRac = 0;

            //dodamo ladje v mrezo.
            dodajLadjo(5, mrezaRacunalnik);
            dodajLadjo(4, mrezaRacunalnik);
            dodajLadjo(3, mrezaRacunalnik);
            dodajLadjo(2, mrezaRacunalnik);
            dodajLadjo(2, mrezaRacunalnik);
            dodajLadjo(1, mrezaRacunalnik);
            dodajLadjo(1, mrezaRacunalnik);

            dodajLadjo(5, mrezaIgralec);
            dodajLadjo(4, mrezaIgralec);
            dodajLadjo(3, mrezaIgralec);
            dodajLadjo(2, mrezaIgralec);
            dodajLadjo(2, mrezaIgralec);
            dodajLadjo(1, mrezaIgralec);
            dodajLadjo(1, mrezaIgralec);

            //resetiranje vseh pojavitev besedil
            lblStIgr.Text = "Število ladij, ki jih je potopil računalnik: 0";
            lblStRac.Text = "Število ladij, ki si jih že potopil: 0";
            lblStatus.Text = "";

            //nov seznam zadetih polj računalnika
            zadnjePoteze = new List<Point>();

            //na koncu še osveži risanje obeh panelov
            pnlIgralec.Invalidate();
            pnlRacunalnik.Invalidate();      

        }

        /// <summary>
        /// Napolni mrežo s praznimi polji.
        /// </summary>
        /// <param name="mreza"></param>
        private void napolniMrezo(Polje[,] mreza) {
            //zanka gre skozi celotno mrezo in doda prazna polja
            for (int x = 0; x < 10; x++) {
                for (int y = 0; y < 10; y++) {
                    mreza[x, y] = new Polje();
                }
            }
        }

        /// <summary>
        /// Doda novo Ladjo .
        /// </summary>
        /// <param name="steviloPolj"></param>
        /// <param name="mreza"></param>
        private void dodajLadjo(int steviloPolj, Polje[,] mreza) {
            /* izberi vodoravno ali navpično - random stevilo 0 ali 1 gre za vodoarvno ali navpično ladjo*/
            int x; // koordinata x
            int y; // koordinata y
            int nakljucno;
            //spremenljivka, ki pove, ali je izbrana lokacija ladje primerna
            bool primerno = false;

            // Positions are drawn at random until one fits. Each loop pass first assumes the
            // position is valid.
            while (!primerno) {
                primerno = true;

                nakljucno = gen.Next(0, 2);
                /* Izberi novo lokacijo za bodoco ladjo, in ali je navpična ali vodoravna */
                if (nakljucno == 0) {
                    /* vodoravna ladja */

                    /* Izberi koordinati */
                    y = gen.Next(0, 10); // izžreb koordinate y
                    // Next(0, 11 - n) is exclusive at the top. For a 5-cell ship, x is 0..5 and
                    // the ship ends at most at column 9.
                    x = gen.Next(0, 11 - steviloPolj); // izžreb koordinate x; da se ladja ne izide iz mreže
                    
                    /* Pogledamo ali niso ta polja imela že soseda */
                    for (int a = x; a < x + steviloPolj; a++) {
                        // A cell marked as a neighbour is either a ship cell or touches one, so
                        // the whole position is rejected.
                        if (mreza[a, y].jeSosed()) {
                            primerno = false;
                            break;
                        }
                    }

                    if (primerno) {
                        /* Dodamo ladjo */
                        Polje[] ladjaPolja = new Polje[steviloPolj];

                        /* Dodamo polja, ki bodo del ladje */
                        for (int a = x; a < x + steviloPolj; a++) {
                            ladjaPolja[a - x] = mreza[a, y];
                            // Each ship cell and its 3x3 surroundings are marked, so later ships
                            // keep at least one cell of gap.
                            oznaciSosede(a, y, mreza);
                        }

                        /* Nova Ladja se nastavi svojim poljem */
                        new Ladja(ladjaPolja);
                    }
                }
                else {
                    /* Navpicna ladja */

                    /*  izberi koordinati */
                    y = gen.Next(0, 11 - steviloPolj);
                    x = gen.Next(0, 10);
                    
                    /* Pogledamo ali niso ta polja imela že soseda */
                    for (int a = y; a < y + steviloPolj; a++) {
                        if (mreza[x, a].jeSosed()) {
                            primerno = false;
                            break;
                        }
                    }

                    if (primerno) {
                        /* Dodamo ladjo */
                        Polje[] ladjaPolja = new Polje[steviloPolj];

                        /* Dodamo polja, ki bodo del ladje */
                        for (int a = y; a < y + steviloPolj; a++) {
                            ladjaPolja[a - y] = mreza[x, a];
                            oznaciSosede(x, a, mreza);
                        }

                        /* Nova Ladja se nastavi svojim poljem */
                        new Ladja(ladjaPolja);

                    }
                }
            }
        }

        /// <summary>
        /// Polje in vsa okoliška polja označi kot sosednja, da se ladje ne dotikajo.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="mreza"></param>
        private void oznaciSosede(int x, int y, Polje[,] mreza) {

            for (int a = x - 1; a < x + 2; a++) {
                for (int b = y - 1; b < y + 2; b++) {
                    // Cells on the edge have fewer neighbours. Indices outside 0..9 are skipped.
                    if (a >= 0 && a < 10 && b >= 0 && b < 10) {
                        mreza[a, b].nastaviSosed(true);
                    }
                }
            }

        }

        /// <summary>
        /// Narisiraj polja.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="platno"></param>
        /// <param name="mreza"></param>
        /// <param name="rac"></param>
        private void narisiPolja(Graphics g, Panel platno, Polje[,] mreza, bool rac) {
            // The cell size is recomputed from each panel, because the player's panel (150 px,
            // cells of 15) is smaller than the computer's.
            int enota = platno.Width / 10;

            for (int x = 0; x < 10; x++) {
                for (int y = 0; y < 10; y++) {
                    /* opravi risanje tistega, kar je na vrsti */
                    Rectangle pozicija = new Rectangle(x * enota, y * enota, enota - 1, enota - 1);
                    Brush barva;

                    // The order of the checks matters: water first, then sunk, then hit, so a sunk
                    // ship is shown as sunk rather than as hit.
                    if (mreza[x, y].jeVoda() && mreza[x, y].jeOdkrit()) {
                        barva = new SolidBrush(Color.RoyalBlue); // voda, ki je bila zadeta
                    }
                    else if (mreza[x, y].jePotopljen()) {
                        barva = new SolidBrush(Color.Maroon); // potopljena ladja
                    }
                    else if (!mreza[x, y].jeVoda() && mreza[x, y].jeOdkrit()) {
                        barva = new SolidBrush(Color.Red); //zadeta ladja
                    }
                    else if (!mreza[x, y].jeVoda() && !rac) { // ni zadeto polje, vendar je na njem ladja na mojem delu
                        barva = new SolidBrush(Color.Sienna);
                    }
                    else
                        barva = new SolidBrush(Color.Gray); // neznano polje

                    g.FillRectangle(barva, pozicija);
                    barva.Dispose();
                }
            }
        }

        /// <summary>
        /// Računalnikov del mreže.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlRacunalnik_Paint(object sender, PaintEventArgs e) {
            narisiPolja(e.Graphics, pnlRacunalnik, mrezaRacunalnik, true);
            
        }

        /// <summary>
        /// Igralčev del mreže.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlIgralec_Paint(object sender, PaintEventArgs e) {
            narisiPolja(e.Graphics, pnlIgralec, mrezaIgralec, false);
        }

        /// <summary>
        /// Odkrivanje polja.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlRacunalnik_MouseClick(object sender, MouseEventArgs e) {
            /* Dobimo x in y koordinati polja - odkrivanje */
            int polX = e.Location.X / enota;
            // Clicks past the last full cell give an index of 10 and are ignored by the check
            // below.
            int polY = e.Location.Y / enota;
            bool imelaLadjo;

            // Clicks on cells already uncovered do nothing and do not give the computer a turn.
            if (polX < 10 && polY < 10 && !mrezaRacunalnik[polX, polY].jeOdkrit()) {
                //klik je na mreži in polje še ni bilo odkrito

                lblStatus.Text = ""; //brisanje prejšnih besedil, šele ko se klikne ponovno.
                imelaLadjo = mrezaRacunalnik[polX, polY].odkrijPolje(); //se polje označi, true če je bila ladja potopljena, sicer false.
                pnlRacunalnik.Invalidate();

                if (imelaLadjo) { // če je ladja, je bila ta ladja potopljena
                    stPotopljenihRac++; 
                    lblStRac.Text = "Število ladij, ki si jih že potopil: " + stPotopljenihRac;
                    lblStatus.ForeColor = Color.Green;
                    lblStatus.Text = "Potopil si računalnikovo " + mrezaRacunalnik[polX, polY].vrniLadjo().tipLadje();
                    
                }
                // The win is checked before the computer replies, so it does not shoot after the
                // player has sunk the last ship.
                if (konecIgre()) { //v primeru, da je ena izmed igralcev dosegel, da je potopil vsem 7 ladic, je igre konec in se prikaže novo pojavno okno kdo je zmagal.
                    novaIgra();
                }
                else if (!IsDisposed) { // z No je okno zaprto, računalnik ne strelja več
                    naslednjaPoteza();
                }

            }

        }

        /// <summary>
        /// Vsaka naslednja poteza, ko igralec potegne potezo, mora računalnik še odigrati teho potezo.
        /// </summary>
        private void naslednjaPoteza() {

            int x=0;
            int y=0;
            int pozicija = 0;
            int indexZadnje = 0;
            bool odkrito = true;
            // The first, untargeted shot uses this separate generator. The targeted shots use gen.
            Random r = new Random();

            // Targets are redrawn until one lands on an uncovered cell inside the grid.
            // Out-of-grid targets keep odkrito true and are retried.
            while (odkrito) {
                if (zadnjePoteze.Count == 0) { // če zadetih polj še ni
                    x = r.Next(0, 10);
                    y = r.Next(0, 10);
                }
                else if (zadnjePoteze.Count > 0) { // so pa poteze dane
                    indexZadnje = zadnjePoteze.Count - 1; // zadnje potezo zapišemo, da lahko pogledamo na kateri lokaciji je
                    // After one hit, any of the four directions is tried. 0 is up, 1 is down, 2 is
                    // left and 3 is right.
                    if (zadnjePoteze.Count == 1) {
                        pozicija = gen.Next(0, 4);
                    }
                    else {
                        // Two hits in the same column mean a vertical ship, so only up or down is
                        // tried. Otherwise only left or right is tried.
                        if (zadnjePoteze[0].X == zadnjePoteze[1].X)
                        {
                            pozicija = gen.Next(0, 2);
                        }
                        else {
                            pozicija = gen.Next(2, 4);
                        }
                    }
                    if (pozicija == 0) {
                        // Because the list is sorted, element 0 is the top or left end of the
                        // hits. Extending from it goes past that end.
                        x = zadnjePoteze[0].X;
                        y = zadnjePoteze[0].Y - 1;
                    }
                    
                    else if (pozicija == 1) {
                        // The last element is the bottom or right end of the hits. Extending from
                        // it goes past that end.
                        x = zadnjePoteze[indexZadnje].X;
                        y = zadnjePoteze[indexZadnje].Y + 1;
                    }
                    else if (pozicija == 2) {
                        x = zadnjePoteze[0].X - 1;
                        y = zadnjePoteze[0].Y;
                    }
                    
                    else if (pozicija == 3) {
                        x = zadnjePoteze[indexZadnje].X + 1;
                        y = zadnjePoteze[indexZadnje].Y;
                    }
                }

                if (x >= 0 && y >= 0 && x < 10 && y < 10) {
                    odkrito = mrezaIgralec[x, y].jeOdkrit();
                }
            }
            // This now holds whether the shot sank a ship, not whether the cell was uncovered.
            odkrito = mrezaIgralec[x, y].odkrijPolje();
            pnlIgralec.Invalidate();

            if (odkrito) { //če je računalnik potopil kakšno ladjo
                // Once a ship is sunk, the stored hits no longer apply. Because ships never touch,
                // its neighbours hold no other ship.
                zadnjePoteze.Clear(); //resetira se zaznane polja za potezo
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = "Računalnik ti je potopil " + mrezaIgralec[x, y].vrniLadjo().tipLadje();
                stPotopljenihIgr++;
                lblStIgr.Text = "Število ladij, ki jih je potopil računalnik: " + stPotopljenihIgr;
                if (konecIgre()) {
                    novaIgra();
                }
            }
            else if (mrezaIgralec[x, y].vrniLadjo() != null) {
                zadnjePoteze.Add(new Point(x, y));
                // Sorting keeps the two ends of the hits at the first and last index. For example,
                // hits (3,4) and (3,2) become (3,2), (3,4).
                zadnjePoteze = zadnjePoteze
    .OrderBy(p => p.X)
    .ThenBy(p => p.Y)
    .ToList(); // uporabimo metodo: OrderBy - ki naredi sortiranje Points x-iksov, ThenBy što nato se sortirajo še y-iksi
            }
        }

        /// <summary>
        /// Ali se je igre konec in je pripeljana do swojega roka.
        /// </summary>
        /// <returns></returns>
        private bool konecIgre() {
            // Seven ships per side, so seven sinkings end the game.
            if (stPotopljenihIgr == 7 || stPotopljenihRac == 7) {
                string sporocilo;
                DialogResult pogovorZaOkno;
                if (stPotopljenihRac == 7) {
                    sporocilo = "ČESTITAM, ZMAGAL SI! \nNova igra?";
                }
                else {
                    sporocilo = "IZGUBIL SI! \nNova igra?";
                }
                pogovorZaOkno = MessageBox.Show(sporocilo, "Konec igre!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                
                if (pogovorZaOkno == DialogResult.No) {
                    // Choosing No closes the form and returns false, so the caller does not start
                    // a new game.
                    Close();
                }
                else {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Klik na gumb novaIgra.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNovaIgra_Click(object sender, EventArgs e) {
            novaIgra();
        }
        
        /// <summary>
        /// Panel ohrani kvadratno obliko.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlRacunalnik_Resize(object sender, EventArgs e) {
            int minDimension = Math.Min(pnlRacunalnik.Size.Height,
            pnlRacunalnik.Size.Width);
            pnlRacunalnik.Height = minDimension;
            pnlRacunalnik.Width = minDimension;
        }
        
        /// <summary>
        /// Ko premaknes miško v roku - vizualni prikaz.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlRacunalnik_MouseMove(object sender, MouseEventArgs e) {
            int polX = e.Location.X / enota;
            int polY = e.Location.Y / enota;
            if (polX < 10 && polY < 10) {
                if (mrezaRacunalnik[polX, polY].jeOdkrit()) {
                    this.Cursor = Cursors.No;
                }
                else { this.Cursor = Cursors.Hand; }
            }
        }

        /// <summary>
        /// Ko premaknes miško ob rob potezne površine.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlRacunalnik_MouseLeave(object sender, EventArgs e) {
            this.Cursor = Cursors.Default;
        }
    }
}
