/*
 * Drives the frmPotapljanjeLadjic form through reflection. Each test opens and shows the form,
 * then reads its private grids, labels and cell size. Clicks, moves and leaves are simulated by
 * calling Control's protected mouse handlers on the computer's panel at the centre of a grid cell.
 * Each valid shot at the computer grid is expected to reveal exactly one new cell on the player's
 * grid. The tests check grid layout, shooting, counters, status text, the end-of-game dialog, the
 * new-game button and the cursor. Parallel runs are switched off because the form, its message
 * loop and Application.OpenForms are shared process-wide.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PotapljanjeLadjic.Tests {
    public class IgraTests {
        /// <summary>
        /// Matches non-public instance members, both the form's private fields and Control's
        /// protected On* methods.
        /// </summary>
        const BindingFlags Skrito = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Reads a private field by exact name and casts it; a wrong name makes GetField return
        /// null, so GetValue throws.
        /// </summary>
        static T Beri<T>(object o, string ime) {
            return (T)o.GetType().GetField(ime, Skrito).GetValue(o);
        }

        /// <summary>
        /// DoEvents after Show lets queued window messages run before the test reads the form's
        /// fields.
        /// </summary>
        static frmPotapljanjeLadjic OdpriOkno() {
            frmPotapljanjeLadjic okno = new frmPotapljanjeLadjic();
            okno.Show();
            Application.DoEvents();
            return okno;
        }

        /// <summary>
        /// Converts a grid cell to the pixel at its centre: with enota 30, cell (2,3) becomes
        /// (75,105). Invoking the panel's protected On* method raises its event, so the form's
        /// handlers run as for real input.
        /// </summary>
        static void Dogodek(frmPotapljanjeLadjic okno, string metoda, int x, int y) {
            Panel panel = Beri<Panel>(okno, "pnlRacunalnik");
            int enota = Beri<int>(okno, "enota");
            // OnMouseLeave takes plain EventArgs; the other handlers need MouseEventArgs with a
            // position.
            object e = metoda == "OnMouseLeave" ? EventArgs.Empty
                : new MouseEventArgs(MouseButtons.Left, 1, x * enota + enota / 2, y * enota + enota / 2, 0);
            typeof(Control).GetMethod(metoda, Skrito).Invoke(panel, new[] { e });
        }

        static void Klik(frmPotapljanjeLadjic okno, Point p) {
            Dogodek(okno, "OnMouseClick", p.X, p.Y);
        }

        /// <summary>
        /// Scans the 10x10 grid column by column, so First() gives the lowest x, then the lowest y.
        /// The result is lazy and is re-evaluated on each enumeration, which lets counts taken
        /// after a click see the new state.
        /// </summary>
        static IEnumerable<Point> Celice(Polje[,] mreza, Func<Polje, bool> pogoj) {
            for (int x = 0; x < 10; x++)
                for (int y = 0; y < 10; y++)
                    if (pogoj(mreza[x, y])) yield return new Point(x, y);
        }

        static bool Podmornica(Polje p) {
            // The water check comes first, so vrniLadjo is asked only for ship cells; the one-cell
            // ship has this type text.
            return !p.jeVoda() && p.vrniLadjo().tipLadje() == "podmornico.";
        }

        // Računalnikov odgovor na strel ne sme potopiti ničesar: tvoje podmornice potopimo vnaprej.
        static void PotopiPodmornice(frmPotapljanjeLadjic okno) {
            Polje[,] mreza = Beri<Polje[,]>(okno, "mrezaIgralec");
            // ToList fixes the set of cells before they are revealed. By the model rules, one hit
            // sinks a one-cell ship.
            foreach (Point p in Celice(mreza, Podmornica).ToList()) mreza[p.X, p.Y].odkrijPolje();
        }

        static string Besedilo(frmPotapljanjeLadjic okno, string oznaka) {
            return Beri<Label>(okno, oznaka).Text;
        }

        [Fact]
        public void ZacetekPostaviFlotiBrezDotikovInStevcaNaNic() {
            using (frmPotapljanjeLadjic okno = OdpriOkno()) {
                foreach (string ime in new[] { "mrezaIgralec", "mrezaRacunalnik" }) {
                    Polje[,] mreza = Beri<Polje[,]>(okno, ime);
                    Dictionary<Ladja, int> dolzine = new Dictionary<Ladja, int>();
                    // Counts cells per ship and checks each cell's 3x3 neighbourhood, clamped to
                    // 0..9 at the edges. Only water or the same ship may appear there, so ships
                    // never touch, not even diagonally.
                    foreach (Point p in Celice(mreza, c => !c.jeVoda())) {
                        Ladja ladja = mreza[p.X, p.Y].vrniLadjo();
                        dolzine[ladja] = dolzine.ContainsKey(ladja) ? dolzine[ladja] + 1 : 1;
                        for (int a = Math.Max(p.X - 1, 0); a <= Math.Min(p.X + 1, 9); a++)
                            for (int b = Math.Max(p.Y - 1, 0); b <= Math.Min(p.Y + 1, 9); b++)
                                Assert.True(mreza[a, b].jeVoda() || mreza[a, b].vrniLadjo() == ladja);
                    }
                    // Seven ships of these lengths give 18 ship cells on each grid.
                    Assert.Equal(new[] { 5, 4, 3, 2, 2, 1, 1 }, dolzine.Values.OrderByDescending(d => d));
                }
                Assert.Equal("Število ladij, ki si jih že potopil: 0", Besedilo(okno, "lblStRac"));
                Assert.Equal("Število ladij, ki jih je potopil računalnik: 0", Besedilo(okno, "lblStIgr"));
            }
        }

        [Fact]
        public void StrelOdkrijePoljeInPotopljenaLadjaSeIzpise() {
            using (frmPotapljanjeLadjic okno = OdpriOkno()) {
                PotopiPodmornice(okno);
                Polje[,] rac = Beri<Polje[,]>(okno, "mrezaRacunalnik");
                Polje[,] igr = Beri<Polje[,]>(okno, "mrezaIgralec");
                // Baseline for checking that each valid shot triggers exactly one computer shot.
                int odkritoPrej = Celice(igr, c => c.jeOdkrit()).Count();

                Point voda = Celice(rac, c => c.jeVoda()).First();
                Klik(okno, voda);
                Assert.True(rac[voda.X, voda.Y].jeOdkrit());
                Assert.Equal(odkritoPrej + 1, Celice(igr, c => c.jeOdkrit()).Count());

                // ponovni klik in klik mimo mreže: nič se ne zgodi, računalnik ne strelja
                Klik(okno, voda);
                // Column 10 lies just past the 10-cell grid, so the click maps to no cell.
                Klik(okno, new Point(10, 0));
                Assert.Equal(odkritoPrej + 1, Celice(igr, c => c.jeOdkrit()).Count());

                // One hit sinks a submarine; the counter, the message and the green colour are all
                // checked.
                Point podmornica = Celice(rac, Podmornica).First();
                Klik(okno, podmornica);
                Assert.True(rac[podmornica.X, podmornica.Y].jePotopljen());
                Assert.Equal("Število ladij, ki si jih že potopil: 1", Besedilo(okno, "lblStRac"));
                Assert.Equal("Potopil si računalnikovo podmornico.", Besedilo(okno, "lblStatus"));
                Assert.Equal(Color.Green, Beri<Label>(okno, "lblStatus").ForeColor);
            }
        }

        [Fact]
        public void RacunalnikStreljaObZadetiLadjiDoklerJeNePotopi() {
            using (frmPotapljanjeLadjic okno = OdpriOkno()) {
                PotopiPodmornice(okno);
                Polje[,] igr = Beri<Polje[,]>(okno, "mrezaIgralec");
                List<Point> zadetki = new List<Point>();
                // Shooting only at computer water cells sinks none of its ships, so the game
                // cannot end. With 82 water cells, that gives up to 82 computer replies.
                foreach (Point voda in Celice(Beri<Polje[,]>(okno, "mrezaRacunalnik"), c => c.jeVoda()).ToList()) {
                    HashSet<Point> prej = new HashSet<Point>(Celice(igr, c => c.jeOdkrit()));
                    Klik(okno, voda);
                    // Single fails if a click produced no computer shot or more than one.
                    Point strel = Celice(igr, c => c.jeOdkrit()).Single(p => !prej.Contains(p));
                    if (zadetki.Count > 0) // po zadetku strelja le ob zadetih poljih
                        Assert.Contains(zadetki, z => Math.Abs(z.X - strel.X) + Math.Abs(z.Y - strel.Y) == 1);
                    // The submarines were sunk beforehand, so the first ship sunk here has several
                    // cells and the counter reads 1.
                    if (igr[strel.X, strel.Y].jePotopljen()) {
                        Assert.Equal("Računalnik ti je potopil " + igr[strel.X, strel.Y].vrniLadjo().tipLadje(), Besedilo(okno, "lblStatus"));
                        Assert.Equal(Color.Red, Beri<Label>(okno, "lblStatus").ForeColor);
                        Assert.Equal("Število ladij, ki jih je potopil računalnik: 1", Besedilo(okno, "lblStIgr"));
                        return;
                    }
                    // Only hits are kept; misses do not constrain later shots.
                    if (!igr[strel.X, strel.Y].jeVoda()) zadetki.Add(strel);
                }
                Assert.Fail("računalnik ni potopil nobene ladje");
            }
        }

        /// <summary>
        /// Setting the private counter to 6 makes the submarine hit the seventh sinking, which ends
        /// the game. Klik blocks while the modal dialog is open. The timer ticks on that dialog's
        /// message loop, records its title and sets DialogResult, which closes the modal form and
        /// stops the timer. The return value reports whether the main form closed. If it stayed
        /// open, the test checks that a fresh game started.
        /// </summary>
        static bool KonecIgre(DialogResult odgovor) {
            frmPotapljanjeLadjic okno = OdpriOkno();
            okno.GetType().GetField("stPotopljenihRac", Skrito).SetValue(okno, 6);
            string naslov = null;
            Timer casovnik = new Timer { Interval = 200 };
            casovnik.Tick += delegate {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f != okno) { naslov = f.Text; f.DialogResult = odgovor; casovnik.Stop(); }
            };
            casovnik.Start();
            Klik(okno, Celice(Beri<Polje[,]>(okno, "mrezaRacunalnik"), Podmornica).First());
            casovnik.Dispose();
            Assert.Equal("Konec igre!", naslov);
            // Closing may either dispose or only hide the form, so both count as closed.
            bool zaprto = okno.IsDisposed || !okno.Visible;
            if (!zaprto) {
                Assert.Equal("Število ladij, ki si jih že potopil: 0", Besedilo(okno, "lblStRac"));
                Assert.Empty(Celice(Beri<Polje[,]>(okno, "mrezaRacunalnik"), c => c.jeOdkrit()));
                okno.Dispose();
            }
            return zaprto;
        }

        [Fact]
        public void SedmaPotopljenaLadjaKoncaIgro() {
            Assert.False(KonecIgre(DialogResult.Yes)); // Yes: nova igra
            Assert.True(KonecIgre(DialogResult.No)); // No: okno se zapre
        }

        [Fact]
        public void NovaIgraPonastaviMrezeStevceInStatus() {
            using (frmPotapljanjeLadjic okno = OdpriOkno()) {
                Polje[,] stara = Beri<Polje[,]>(okno, "mrezaRacunalnik");
                Klik(okno, Celice(stara, Podmornica).First());
                Beri<Button>(okno, "btnNovaIgra").PerformClick();
                Polje[,] nova = Beri<Polje[,]>(okno, "mrezaRacunalnik");
                Assert.NotSame(stara, nova);
                Assert.Empty(Celice(nova, c => c.jeOdkrit()));
                Assert.Empty(Celice(Beri<Polje[,]>(okno, "mrezaIgralec"), c => c.jeOdkrit()));
                Assert.Equal("Število ladij, ki si jih že potopil: 0", Besedilo(okno, "lblStRac"));
                Assert.Equal("Število ladij, ki jih je potopil računalnik: 0", Besedilo(okno, "lblStIgr"));
                Assert.Equal("", Besedilo(okno, "lblStatus"));
            }
        }

        [Fact]
        public void KazalecNadRacunalnikovoMrezo() {
            using (frmPotapljanjeLadjic okno = OdpriOkno()) {
                Dogodek(okno, "OnMouseMove", 0, 0);
                Assert.Equal(Cursors.Hand, okno.Cursor);
                // The click reveals cell (0,0), so moving back over it must show the No cursor.
                Klik(okno, new Point(0, 0));
                Dogodek(okno, "OnMouseMove", 0, 0);
                Assert.Equal(Cursors.No, okno.Cursor);
                Dogodek(okno, "OnMouseLeave", 0, 0);
                Assert.Equal(Cursors.Default, okno.Cursor);
            }
        }

        [Fact]
        public void RacunalnikovPanelOstaneKvadraten() {
            using (frmPotapljanjeLadjic okno = OdpriOkno()) {
                Panel panel = Beri<Panel>(okno, "pnlRacunalnik");
                Assert.Equal(panel.Width, panel.Height);
            }
        }
    }
}
