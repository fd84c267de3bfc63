using System.Windows.Forms;


namespace BRAVONIA.Shell
{
    /// <summary>
    /// Application host bound to a main form type; set the flags before calling Run.
    /// </summary>
    public interface IAppHost<TMain>
        where TMain : Form
    {
        // 主窗体
        TMain MainForm { get; }

        // 是否托管异常
        bool IsManagedException { get; set; }

        // 是否单实例
        bool IsSingleInstance { get; set; }

        // 是否使用启动画面
        bool IsSplashProgram { get; set; }

        // 运行
        void Run(string[] Args);
    }
}
