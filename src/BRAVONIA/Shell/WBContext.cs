/*
 * Holds the values AppHostBase.Run gathers at startup: the entry assembly, its folder, the
 * optional application icon and the ApplicationContext wrapping the main form.
 */
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;

namespace BRAVONIA.Shell
{
    public class WBContext
    {
        //窗口环境上下文对象
        public ApplicationContext AppContext { get; set; }
        //窗口图标
        public Icon AppIco { get; set; }
        //当前程序集
        public Assembly Assembly { get; set; }
        //当前程序集根目录
        public string RootDir { get; set; }

        public WBContext(bool verbose)
        {

        }
    }
}
