/*
 * Checks the same rules against two models: the game's Ladja and Polje, and the older classes in
 * the Polje library. The aliases are needed because inside this namespace Polje names the game
 * class, while the library's namespace is also Polje. Both models must sink a ship only on its
 * last hit and reject lengths 0 and 6. Both must also name each length from 1 to 5 with the same
 * type text.
 */
using System;
using System.Linq;
using Xunit;
using KnjiznicaLadja = Polje.Ladja;
using KnjiznicaPolje = Polje.Polje;

namespace PotapljanjeLadjic.Tests {
    // Pravila razredov Ladja in Polje igre ter starejše oblike v knjižnici Polje.
    public class ModelTests {
        /// <summary>
        /// Fresh, unrelated cells, one per ship slot.
        /// </summary>
        static Polje[] Polja(int n) {
            return Enumerable.Range(0, n).Select(i => new Polje()).ToArray();
        }

        static KnjiznicaPolje[] KnjiznicaPolja(int n) {
            return Enumerable.Range(0, n).Select(i => new KnjiznicaPolje()).ToArray();
        }

        [Fact]
        public void SamoZadnjiZadetekPotopiVsaPoljaLadje() {
            Polje[] polja = Polja(3);
            new Ladja(polja);
            // Hits may come in any order; cells are marked sunk only when the last unrevealed one
            // is hit.
            Assert.False(polja[2].odkrijPolje());
            Assert.False(polja[0].odkrijPolje());
            Assert.DoesNotContain(polja, p => p.jePotopljen());
            Assert.True(polja[1].odkrijPolje());
            Assert.All(polja, p => Assert.True(p.jePotopljen() && p.jeOdkrit()));
            // A cell with no ship returns false when revealed.
            Assert.False(new Polje().odkrijPolje());
        }

        [Fact]
        public void KnjiznicaStrelPoLadjiJoPotopiSZadnjimZadetkom() {
            KnjiznicaPolje[] polja = KnjiznicaPolja(2);
            KnjiznicaLadja ladja = new KnjiznicaLadja(polja);
            Assert.All(polja, p => Assert.Same(ladja, p.ladja));
            KnjiznicaPolje voda = new KnjiznicaPolje();
            Assert.False(voda.nastaviOdkrit());
            Assert.True(voda.jeOdkrit() && voda.jeVoda());
            Assert.False(polja[0].nastaviOdkrit());
            Assert.True(polja[0].jeOdkrit() && !polja[0].potopljen);
            Assert.True(polja[1].nastaviOdkrit());
            Assert.All(polja, p => Assert.True(p.potopljen));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(6)]
        public void LadjaBrez1Do5PoljJeZavrnjena(int n) {
            // Throws<Exception> needs the exact Exception type, not a subclass.
            Assert.Throws<Exception>(() => new Ladja(Polja(n)));
            Assert.Throws<Exception>(() => new KnjiznicaLadja(KnjiznicaPolja(n)));
        }

        [Theory]
        [InlineData(1, "podmornico.")]
        [InlineData(2, "raketni čoln.")]
        [InlineData(3, "križarko.")]
        [InlineData(4, "bojno ladjo.")]
        [InlineData(5, "letalonosilko.")]
        public void TipLadjePoDolzini(int n, string tip) {
            Assert.Equal(tip, new Ladja(Polja(n)).tipLadje());
            Assert.Equal(tip, new KnjiznicaLadja(KnjiznicaPolja(n)).tipLadje());
        }
    }
}
