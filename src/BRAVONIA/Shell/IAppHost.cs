using System.Windows.Forms;
using System.Security.Principal;

namespace BRAVONIA.Shell
{
    /// <summary>
    /// 控制台程序接口定义
    /// </summary>
    public interface IAppHost<TMain> where TMain : Form
    {
        //属性集合
        /// <summary>
        /// 获取或设置一个值，该值指示控制台应用程序是否开启异常管理
        /// </summary>
        bool IsManagedException { get; set; }
        /// <summary>
        /// 获取或设置一个值，该值指示控制台应用程序是否以单实例方式运行
        /// </summary>
        bool IsSingleInstance { get; set; }
        /// <summary>
        /// 获取或设置一个值，该值指示控制台应用程序是否开启启动画面
        /// </summary>
        bool IsSplashProgram { get; set; }
        /// <summary>
        /// 获取控制台应用程序主窗体
        /// </summary>
        TMain MainForm { get; }

        /// <summary>
        /// 控制台应用程序启动方法
        /// </summary>
        void Run(string[] Args);
    }
}
