namespace ZKTimeNetPermission
{
    #region 授权信息

    /// <summary>
    /// CountModule example: 0x185 has low 7 bits 5, which gives 500 users, and upper bits 3, which
    /// gives 15 devices. The native call fills each field by reference, so field order here does
    /// not matter.
    /// </summary>
    public class LicenseInfo
    {
        /// <summary>
        /// 项目编号，由发布人员生成。目前使用0为ZKTime.NET 3.0
        /// </summary>
        public int Major;
        /// <summary>
        /// 项目编号对应子类型的编号，由发布人员生成。目前使用0
        /// </summary>
        public int Minor;
        /// <summary>
        /// 授权方式
        /// 0 or none，授权不成功
        /// 1，正式版
        /// 2，Runtime
        /// </summary>
        public int LicenseType;
        /// <summary>
        /// 日期方式标志
        /// 如果该值<=120有效，价格为单机版升级到单机版价格。
        /// 否则为年月份形式，如20120101，为正式机强制过期时间。
        /// </summary>
        public int LimitNumberOfDays;
        /// <summary>
        /// 模块控制，不大于64,位操作，与产品编号对应
        /// 本系统只包括Base和ZKTime两部分，0x0001表示Base,0x0002表示ZKTime基本功能，0x0004表示ZKTime扩展的Visitor功能
        /// </summary>
        public int Module;
        /// <summary>
        /// 模块计数，位操作，模块控制对应的数量。
        /// 该值的#0-#6共7位为用户数（单位100），其余位为设备数（单位5）。
        /// </summary>
        public int CountModule;
        /// <summary>
        /// 产品编号
        /// </summary>
        public int ProductCode;

        /// <summary>
        /// 授权书ID
        /// </summary>
        public int LicenseID;
    }
    #endregion
}
