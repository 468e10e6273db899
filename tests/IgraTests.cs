using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PotapljanjeLadjic;
using Xunit;
using IgraPolje = PotapljanjeLadjic.Polje;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PotapljanjeLadjic.Tests {
    public class IgraTests {
        static T Polje<T>(object o, string ime) {
            return (T)o.GetType().GetField(ime, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static frmPotapljanjeLadjic OdpriOkno() {
            frmPotapljanjeLadjic okno = new frmPotapljanjeLadjic();
            okno.Show();
            Application.DoEvents();
            return okno;
        }

        [Fact]
        public void ZacetekPostaviFlotiBrezDotikovInStevcaNaNic() {
            using (frmPotapljanjeLadjic okno = OdpriOkno()) {
                foreach (string ime in new[] { "mrezaIgralec", "mrezaRacunalnik" }) {
                    IgraPolje[,] mreza = Polje<IgraPolje[,]>(okno, ime);
                    Dictionary<Ladja, int> dolzine = new Dictionary<Ladja, int>();
                    for (int x = 0; x < 10; x++) {
                        for (int y = 0; y < 10; y++) {
                            Ladja ladja = mreza[x, y].vrniLadjo();
                            if (ladja == null) continue;
                            dolzine[ladja] = dolzine.ContainsKey(ladja) ? dolzine[ladja] + 1 : 1;
                            for (int a = x - 1; a <= x + 1; a++)
                                for (int b = y - 1; b <= y + 1; b++)
                                    if (a >= 0 && a < 10 && b >= 0 && b < 10 && mreza[a, b].vrniLadjo() != null)
                                        Assert.Same(ladja, mreza[a, b].vrniLadjo());
                        }
                    }
                    Assert.Equal(new[] { 5, 4, 3, 2, 2, 1, 1 }, dolzine.Values.OrderByDescending(d => d));
                }
                Assert.Equal("Število ladij, ki si jih že potopil: 0", Polje<Label>(okno, "lblStRac").Text);
                Assert.Equal("Število ladij, ki jih je potopil računalnik: 0", Polje<Label>(okno, "lblStIgr").Text);
            }
        }
    }
}
