using System;
using ActivationShared;
using EvlaNia.Activation;
using Xunit;

namespace Tests.EvlaNiaLicense
{
    /// <summary>
    /// The licence data refuses every module while no licence is present, when the server
    /// licence is switched off, and once a module's date has passed; no activation file is read.
    /// </summary>
    public class LicenseRefusalTests
    {
        [Fact]
        public void NoLicenseRefusesEveryModule()
        {
            var none = new LicenseInfo();
            foreach (LicenseInfo.MsModule module in Enum.GetValues(typeof(LicenseInfo.MsModule)))
            {
                var e = Assert.Throws<Exception>(() => none.RequiresLicense(module));
                Assert.EndsWith("is not licensed.", e.Message);
            }
        }

        [Fact]
        public void ServerLicenseOffOverridesTheModuleCodes()
        {
            var codes = new LicenseCodes { srvr_license = "OFF", mod_extraction = "PRP", export_sharepoint = "NFR" };
            var info = new LicenseInfo(LicenseInfo.ModulesLicenseInfo(codes));
            Assert.Throws<Exception>(() => info.RequiresLicense(LicenseInfo.MsModule.Extraction));
            Assert.Throws<Exception>(() => info.RequiresLicense(LicenseInfo.MsModule.ExportToSp));
        }

        [Fact]
        public void ServerModuleNamesReadTheLicenceOptionAndRefuseWhenExpired()
        {
            var codes = new LicenseCodes { srvr_license = "EX1", expiration1 = DateTime.Today, mod_extraction = "EX1", export_sharepoint = "EX1" };
            var info = new LicenseInfo(LicenseInfo.ModulesLicenseInfo(codes));
            // The server's names reach the options of the licence data: a missing entry would
            // read "not licensed", the joined one reports its passed date.
            Assert.EndsWith("has expired.", Assert.Throws<Exception>(() => info.RequiresLicense(LicenseInfo.MsModule.Extract)).Message);
            Assert.EndsWith("has expired.", Assert.Throws<Exception>(() => info.RequiresLicense(LicenseInfo.MsModule.ExportToSp)).Message);
            Assert.EndsWith("has expired.", Assert.Throws<Exception>(() => info.RequiresLicense(LicenseInfo.MsModule.MetaServer)).Message);
            Assert.EndsWith("is not licensed.", Assert.Throws<Exception>(() => info.RequiresLicense(LicenseInfo.MsModule.Webhook)).Message);
        }

        [Fact]
        public void NoActivationFileIsAccepted()
        {
            var e = Assert.Throws<Exception>(() => ActivationAgent.LicenseInfoFromFileContents("MetaServer.ACT", "{\"serial\":\"1\"}", out LicenseCodes codes));
            Assert.StartsWith("Unable to decrypt the provided file.", e.Message);
        }
    }
}
