/*
 * Tests ZKLicense: reading the serial from a licence file, turning a yyyymmdd integer into a date,
 * and the license type, limits, key and info given for an empty or refused serial.
 */
using System;
using System.IO;
using Xunit;
using ZKTimeNet.Global;
using ZKTimeNetPermission;

namespace Permission.Tests
{
    public class ZKLicenseTests
    {
        [Fact]
        public void GetSNReadsTheLicenceFileAndGivesEmptyWithoutOne()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "ABCD-1234");
            try
            {
                Assert.Equal("ABCD-1234", ZKLicense.GetSN(path));
            }
            finally
            {
                File.Delete(path);
            }
            // The file has been deleted, so GetSN yields the empty string.
            Assert.Equal("", ZKLicense.GetSN(path));
        }

        [Fact]
        public void Int2DateTimeReadsYyyymmddAndFallsBackToNow()
        {
            Assert.Equal(new DateTime(2012, 3, 15), ZKLicense.Int2DateTime(20120315));
            // 120 is not a yyyymmdd value, so only the date part of the current-time fallback is
            // compared.
            Assert.Equal(DateTime.Now.Date, ZKLicense.Int2DateTime(120).Date);
        }

        [Fact]
        public void EmptyLicenceIsRuntimeWith500UsersAnd50Devices()
        {
            Assert.Equal(LicenseType.Runtime, ZKLicense.GetLicenseType("", DateTime.Now));
            // The limits are static fields that the GetLicenseType call above sets, so they are
            // checked after it.
            Assert.Equal(500, ZKLicense.limitUsers);
            Assert.Equal(50, ZKLicense.limitDevices);
        }

        [Fact]
        public void RefusedLicenceGivesNoKeyNoInfoAndIsInvalid()
        {
            string upk;
            Assert.True(ZKLicense.Check("ABCD-1234", out upk) <= 0);
            Assert.Equal("", upk);
            LicenseInfo info = new LicenseInfo();
            Assert.True(ZKLicense.GetInfo("ABCD-1234", ref info) < 0);
            Assert.Equal(LicenseType.Invalid, ZKLicense.GetLicenseType("ABCD-1234", DateTime.Now));
        }
    }
}
