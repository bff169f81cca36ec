using System.Linq;
using System.Reflection;
using LeakBuster.Common.Exceptions;
using LicenseErrors;
using LicenseValidation;
using SelvoLio;
using Xunit;

namespace LeakBuster.Tests.App
{
    public class LicenseTests
    {
        public class AnyHand : DispatchProxy
        {
            protected override object Invoke(MethodInfo method, object[] args)
            {
                if (method.Name == "get_HandBigBlindSize") return 2m;
                return method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? System.Activator.CreateInstance(method.ReturnType) : null;
            }
        }

        [Fact]
        public void ActivatingASerialIsRefusedAndLeavesTheProgramUnlicensed()
        {
            var checker = new LicenseChecker();
            Assert.False(checker.HasValidLicense());

            var refused = Assert.Throws<LicenseException>(() => checker.TryActivate("LBXP-2024-0001-7788", "player@example.org"));

            Assert.Equal("Serial number not found", refused.Message);
            Assert.False(checker.IsActivated());
            Assert.False(checker.IsTrial);
            Assert.All(checker.GetLicenseRecords(), r => Assert.Equal(LicenseState.Uninitialized, r.GetLicenseState()));
        }

        [Fact]
        public void EmptySerialIsRefusedBeforeTheLicensingCall()
        {
            var checker = new LicenseChecker();
            checker.HasValidLicense();

            Assert.Throws<LBInternalException>(() => checker.TryActivate(" ", "player@example.org"));

            Assert.Single(checker.GetLicenseRecords());
        }

        [Fact]
        public void UnlicensedUserHasNoExpiredLicenceSoEveryStakeIsEligible()
        {
            var checker = new LicenseChecker();
            checker.HasValidLicense();

            Assert.False(checker.IsExpired());
            Assert.True(checker.IsHandEligible(DispatchProxy.Create<ILeakBusterHand, AnyHand>()));
            Assert.False(checker.IsHandEligible(null));
        }
    }
}
