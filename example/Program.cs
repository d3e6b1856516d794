/*
 * Reads the serial from the licence file named by the first argument, then prints the check
 * result, the license type for the current time, and the static limits.
 */
using System;
using ZKTimeNetPermission;

namespace Example
{
    public class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: dotnet run --project example -- LICENCE_FILE");
                return;
            }
            string sn = ZKLicense.GetSN(args[0]);
            string upk;
            Console.WriteLine(ZKLicense.Check(sn, out upk));
            Console.WriteLine(ZKLicense.GetLicenseType(sn, DateTime.Now));
            // These are read after GetLicenseType, which fills these fields.
            Console.WriteLine(ZKLicense.limitUsers);
            Console.WriteLine(ZKLicense.limitDevices);
            Console.WriteLine(ZKLicense.expiredDate);
        }
    }
}
