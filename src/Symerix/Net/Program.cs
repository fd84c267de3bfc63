/*
 * Entry point: AppHostBase for frmMain runs with the command-line args on an STA thread.
 */
using System;
using BRAVONIA.Shell;

namespace Symerix.Net
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            new AppHostBase<frmMain>().Run(args);
        }
    }
}
