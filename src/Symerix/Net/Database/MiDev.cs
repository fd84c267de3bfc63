/*
 * One reader row of table MiDev; frmMain binds Caption, Series, Location and IsActive to its grid
 * columns by name.
 */
namespace Symerix.Net.Database
{
    /// <summary>
    /// 设备（读卡器）
    /// </summary>
    public class MiDev
    {
        public int ID { get; set; }
        // 设备名称
        public string Caption { get; set; }
        // 序列号
        public int Series { get; set; }
        // 安装位置
        public string Location { get; set; }
        // 是否激活
        public bool IsActive { get; set; }
    }
}
