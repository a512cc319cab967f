/*
 * Signs in a fake user through Main.Prijava and reads back the role checks that Main derives from
 * it. Sign-in state lives in Main's static members, so each assertion reads the state left by the
 * IsRadnik call just before it.
 */
using Data01;
using Norlero;
using Xunit;

namespace Tests
{
    public class NorleroTests
    {
        static bool IsRadnik(string role, int? partnerId = null, int? grupaPlatiteljaId = null, bool checkKompanija = true)
        {
            Main.Prijava(new vw_Korisnik { RoleName = role, PartnerId = partnerId, GrupaPlatiteljaId = grupaPlatiteljaId }, "Alfa");
            // Administrator and Operater are expected to count, and Pregled is not. A partner or
            // payer group marks a company user, who counts only when checkKompanija is false.
            return Main.IsRadnik001(checkKompanija);
        }

        [Fact]
        public void RolesOfTheSignedInUser()
        {
            Assert.True(IsRadnik("Administrator"));
            Assert.True(Main.IsAdmin);
            Assert.True(IsRadnik("Operater"));
            Assert.False(IsRadnik("Pregled"));
            Assert.True(Main.IsReadOnly);
            Assert.Equal("Alfa", Main.PoslovniSubjekt);

            Assert.False(IsRadnik("Operater", partnerId: 5));
            Assert.True(Main.IsKompanija);
            Assert.False(IsRadnik("Administrator", grupaPlatiteljaId: 2));
            Assert.True(IsRadnik("Operater", partnerId: 5, checkKompanija: false));
        }

        [Fact]
        public void NoNewVersionWhenTheRegistrationServiceRefuses()
        {
            // With no registration service answering, the check is expected to return false rather
            // than throw.
            Assert.False(Main.HasNewVersion());
        }
    }
}
