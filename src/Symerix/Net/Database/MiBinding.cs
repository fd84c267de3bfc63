namespace Symerix.Net.Database
{
    /// <summary>
    /// 用户权限绑定
    /// </summary>
    public class MiBinding
    {
    }
}
