using System;
using System.Linq;
using Xunit;
using IgraPolje = PotapljanjeLadjic.Polje;

namespace PotapljanjeLadjic.Tests {
    public class ModelTests {
        static IgraPolje[] Polja(int n) {
            return Enumerable.Range(0, n).Select(i => new IgraPolje()).ToArray();
        }

        [Fact]
        public void SamoZadnjiZadetekPotopiVsaPoljaLadje() {
            IgraPolje[] polja = Polja(3);
            new Ladja(polja);
            Assert.False(polja[2].odkrijPolje());
            Assert.False(polja[0].odkrijPolje());
            Assert.DoesNotContain(polja, p => p.jePotopljen());
            Assert.True(polja[1].odkrijPolje());
            Assert.All(polja, p => Assert.True(p.jePotopljen() && p.jeOdkrit()));
            Assert.False(new IgraPolje().odkrijPolje());
        }

        [Theory]
        [InlineData(0)]
        [InlineData(6)]
        public void LadjaBrez1Do5PoljJeZavrnjena(int n) {
            Assert.Throws<Exception>(() => new Ladja(Polja(n)));
        }

        [Theory]
        [InlineData(1, "podmornico.")]
        [InlineData(2, "raketni čoln.")]
        [InlineData(3, "križarko.")]
        [InlineData(4, "bojno ladjo.")]
        [InlineData(5, "letalonosilko.")]
        public void TipLadjePoDolzini(int n, string tip) {
            Assert.Equal(tip, new Ladja(Polja(n)).tipLadje());
        }
    }
}
