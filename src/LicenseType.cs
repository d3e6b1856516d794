namespace ZKTimeNet.Global
{
    /// <summary>
    /// the license type that GetLicenseType returns; 1 comes from LicenseInfo.LicenseType
    /// </summary>
    public enum LicenseType
    {
        Invalid = 0,
        Runtime = 2
    }
}
