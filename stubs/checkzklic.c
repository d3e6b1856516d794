/* Stand-in for the native licence checker checkzklic.dll, which can't be had here.
   It refuses every licence: no key, setting, date or input makes it accept. */

int ZKCheckLicense(const char *license, int length, unsigned char *upk)
{
    return -1;
}

int ZKGetLicenseInfo(const char *upk, int upkLength, int *licenseID, int *major, int *minor, int *licenseType,
                     int *limitNumberOfDays, int *module, int *countModule, int *productCode)
{
    return -1;
}
