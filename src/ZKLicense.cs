/*
 * Checks a license string through native functions in checkzklic.dll and turns its decoded fields
 * into a license type plus user, device and day limits. GetLicenseType calls GetInfo, which goes
 * through LicenseCheckNormal to DLLInvoker, then derives limits from CountModule and
 * LimitNumberOfDays. The results are kept in shared static fields. limitUsers and limitDevices are
 * set on every GetLicenseType call, but expiredDate is set only when a license string is given.
 */
using System.Text;
using System.Runtime.InteropServices;
using System;
using ZKTimeNet.Global;

namespace ZKTimeNetPermission
{
    
    public class ZKLicense
    {
        public static int limitUsers = 0;
        public static int expiredDate = 0;
        public static int limitDevices = 2;

        /// <summary>
        /// check license file and return license code
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns>return license code,for getting the license encode</returns>
        public static string GetSN(string fileName)
        {
            return TextReader.GetText(fileName);
        }

        public static int Check(String sn, out String upk)
        {
            // The native call writes its output into this buffer through ref buf[0]. A positive
            // return is taken as the byte count and decoded as ASCII; zero or less leaves upk
            // empty.
            Byte[] buf = new Byte[1024];
            upk = String.Empty;
            LicenseCheckNormal license = new LicenseCheckNormal();

            #region Check code licence

            // A null sn throws here on sn.Length.
            int retval = license.CheckLicense(sn, sn.Length, ref buf[0]);
            if (retval > 0)
            {
                upk = Encoding.ASCII.GetString(buf, 0, retval);
            }

            #endregion

            return retval;
        }

        public static int GetInfo(String lic, ref LicenseInfo licInfo)
        {
            LicenseCheckNormal license = new LicenseCheckNormal();
            return license.GetLicenseInfo(lic, ref licInfo);
        }

        /// <summary>
        /// convert integer 20120101 to datetime 2012/1/1
        /// </summary>
        /// <param name="dateIntFormat"></param>
        /// <returns></returns>
        public static DateTime Int2DateTime(int dateIntFormat)
        {
            // 20120101 splits into "2012", "01", "01", giving 2012-01-01. Fewer than eight digits
            // or an impossible month or day throws, and the method falls back to DateTime.Now.
            string intDateString = dateIntFormat.ToString();
            DateTime intDate = new DateTime();
            try
            {
                intDate = new DateTime(int.Parse(intDateString.Substring(0, 4)),
                                         int.Parse(intDateString.Substring(4, 2)),
                                         int.Parse(intDateString.Substring(6, 2)));
            }
            catch
            {
                intDate = DateTime.Now;
            }//end try  
            return intDate;
        }


        /// <summary>
        /// check zklicenses to return LicenseType
        /// </summary>
        /// <returns>the license type</returns>
        public static LicenseType GetLicenseType(string licenseStr, DateTime installDt)
        {
            LicenseType licenseType;
            DateTime dt_now = DateTime.Now;
            int ret_val = 0;

            TimeSpan ts;

            // Only an exactly empty string takes this branch. A null string reaches GetLicenseInfo
            // and throws on UPK.Length.
            if (licenseStr == string.Empty)
            {
                licenseType = LicenseType.Runtime; //2
                limitUsers = 500;
                limitDevices = 50;
            }
            else
            {
                LicenseInfo licInfo = new LicenseInfo();
                ret_val = GetInfo(licenseStr, ref licInfo);
                // The low 7 bits count users in hundreds and the rest count devices in fives. For
                // example, CountModule 645 gives 645 & 0x7F = 5, so 500 users, and 645 >> 7 = 5,
                // so 25 devices.
                limitUsers = (licInfo.CountModule & 0x7F) * 100;
                limitDevices = (licInfo.CountModule >> 7) * 5;
                // A value of 120 or less is a day count copied straight into expiredDate. A value
                // of zero or less counts as expired below.
                if (licInfo.LimitNumberOfDays <= 120)
                {
                    ts = dt_now - installDt;
                    expiredDate = licInfo.LimitNumberOfDays;
                }
                else
                {
                    // This is the number of days left until the yyyyMMdd date; 2.4 days rounds to
                    // 2. A past date gives 0. An unparseable date becomes DateTime.Now, which also
                    // ends at 0.
                    ts = Int2DateTime(licInfo.LimitNumberOfDays) - dt_now;
                    if (ts.TotalDays > 0)
                    {
                        expiredDate = Convert.ToInt32(ts.TotalDays);
                    }
                    else
                    {
                        expiredDate = 0;
                    }

                }

                // A non-negative native result accepts the license. An expired one keeps its type
                // but drops to 5 users, 2 devices and expiredDate -1.
                if (ret_val >= 0)
                {
                    if (expiredDate <= 0)
                    {
                        expiredDate = -1;
                        limitUsers = 5;
                        limitDevices = 2;
                        licenseType = (LicenseType)licInfo.LicenseType;
                    }
                    else
                    {
                        licenseType = (LicenseType)licInfo.LicenseType;
                    }
                }
                else
                {
                    // The limits already computed from licInfo stay in the static fields.
                    licenseType = LicenseType.Invalid; //0
                }

            }

            return licenseType;
        }
    }
    public class LicenseCheckNormal
    {
        public int CheckLicense(string license, int licenseLen, ref byte upk)
        {
            return DLLInvoker.ZKCheckLicense(license, licenseLen, ref upk);
        }

        public int GetLicenseInfo(String UPK, ref LicenseInfo info)
        {
            // Each field is passed by ref so the native call fills the LicenseInfo object in
            // place.
            return DLLInvoker.ZKGetLicenseInfo(UPK, UPK.Length, ref info.LicenseID, ref info.Major, ref info.Minor, ref info.LicenseType,
                                                        ref info.LimitNumberOfDays, ref info.Module, ref info.CountModule, ref info.ProductCode);
        }
    }

    public class DLLInvoker
    {
        public const String DLLNAME = "checkzklic.dll";

        #region Import from checkzklic.dll

        [DllImport("checkzklic.dll")]
        public static extern int ZKCheckLicense(string license, int lenght, ref Byte upk);

        [DllImport("checkzklic.dll")]
        public static extern int ZKGetLicenseInfo(string UPK, int UPKLength, ref int LicenseID, ref int Major, ref int Minor, ref int LicenseType,
                                    ref int LimitNumberOfDays, ref int Module, ref int CountModule, ref int ProductCode);

        #endregion
    }
}
