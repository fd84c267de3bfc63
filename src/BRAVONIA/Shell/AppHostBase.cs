/*
 * Starts a Windows Forms application whose main window is TMain. Run sets up visual styles and
 * log4net, then hooks exception logging through ApplicationExceptionWatcher. It fills a WBContext
 * with the entry assembly, its folder and an optional icon, creates TMain by reflection, and runs
 * the message loop on the calling thread. Startup failures are caught, logged through LogHelper
 * and shown in a message box, and missing-component failures get their own summary. The exception
 * hooks are removed when Run finishes, even after a failure.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using log4net.Config;
using System.Text;

namespace BRAVONIA.Shell
{
    /// <summary>
    /// 控制台程序基类
    /// </summary>
    public class AppHostBase<TMain> : IAppHost<TMain> where TMain : Form
    {
        /// <summary>
        /// These are static, so each closed AppHostBase&lt;TMain&gt; type shares one main form and
        /// one set of flags across all its instances; the public properties below read and write
        /// these statics.
        /// </summary>
        protected static TMain _mainForm;
        protected static bool _isManagedException { get; set; }
        protected static bool _isSingleInstance { get; set; }
        protected static bool _isSplashProgram { get; set; }

        public bool IsManagedException { get { return _isManagedException; } set { _isManagedException = value; } }
        public bool IsSingleInstance { get { return _isSingleInstance; } set { _isSingleInstance = value; } }
        public bool IsSplashProgram { get { return _isSplashProgram; } set { _isSplashProgram = value; } }
        public TMain MainForm { get { return _mainForm; } protected set { _mainForm = value; } }

        /// <summary>
        /// Blocks on the calling thread until the main form's message loop ends or startup fails.
        /// </summary>
        public virtual void Run(string[] Args)
        {
            //日志记录初始化
            Application.EnableVisualStyles();
            // Both calls must come before any window exists, because
            // SetCompatibleTextRenderingDefault throws InvalidOperationException once a window has
            // been created.
            Application.SetCompatibleTextRenderingDefault(false);
            // log4net is configured from library/log4net.config under the executable folder before
            // the watcher or any LogHelper call can write anything.
            XmlConfigurator.Configure(new FileInfo(Path.Combine(Application.StartupPath, "library/log4net.config")));

            ApplicationExceptionWatcher exceptionWatcher = new ApplicationExceptionWatcher();

            // Monitor switches UI-thread exceptions to the ThreadException event, which has to
            // happen before the main form is created; the finally block detaches the handlers even
            // if startup throws.
            try
            {
                //开始监控应用程序的异常错误
                exceptionWatcher.Monitor();

                //启动方法：初始化应用程序主窗体，处理异常
                Assembly asm = Assembly.GetEntryAssembly();

                // The context holds the entry assembly, and the main form is later created from
                // that same assembly, so TMain must be declared in the executable.
                var Context = new WBContext(false) { Assembly = asm };

                string AppDir = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Age"), "Workbench");

                Thread.CurrentThread.Name = "mainthread";

                // RootDir is the entry assembly's folder; making it the current directory makes
                // later relative paths resolve against the install folder rather than the folder
                // the program was started from.
                Context.RootDir = Path.GetDirectoryName(asm.Location);
                string s = Directory.GetCurrentDirectory();
                Directory.SetCurrentDirectory(Context.RootDir);

                try
                {
                    //设定程序图标
                    string icon = Path.Combine(Context.RootDir, "Images\\Workbench\\Workbench.ico");
                    // A missing icon leaves AppIco null, and the surrounding catch keeps an
                    // unreadable icon from stopping startup.
                    if (File.Exists(icon)) { Context.AppIco = new Icon(icon); }
                }
                catch (Exception)
                { }

                try
                {
                    #region 应用程序启动

                    Type t = typeof(TMain);
                    // Assembly.CreateInstance needs a public parameterless constructor, and
                    // exceptions from the form's constructor arrive wrapped in
                    // TargetInvocationException, which is why the handler below also inspects
                    // InnerException.
                    _mainForm = (TMain)Context.Assembly.CreateInstance(t.FullName);
                    Context.AppContext = new ApplicationContext(_mainForm);
                    // With CatchException mode, exceptions raised in UI event handlers go to the
                    // watcher instead of reaching the catch below.
                    Application.Run(Context.AppContext);
                    #endregion
                }
                #region 异常处理
                catch (Exception ex)
                {
                    LogHelper.Error(ex);
                    // A ReflectionTypeLoadException may be thrown directly or arrive as the inner
                    // exception of a wrapper; when both apply, the inner one is used.
                    ReflectionTypeLoadException exV = null;
                    if (ex is ReflectionTypeLoadException)
                    {
                        exV = ex as ReflectionTypeLoadException;
                    }
                    if (ex.InnerException != null && ex.InnerException is ReflectionTypeLoadException)
                    {
                        exV = ex.InnerException as ReflectionTypeLoadException;
                    }
                    if (exV != null)
                    {
                        Exception[] exps = exV.LoaderExceptions;
                        List<Exception> exList = new List<Exception>();

                        // Loader exceptions are deduplicated by message and the first is kept, so
                        // five failures with the same missing-assembly message become one entry in
                        // the dialog and log.
                        foreach (Exception item in exps)
                        {
                            if (exList.Exists(m => m.Message == item.Message))
                            {
                                continue;
                            }
                            exList.Add(item);
                        }
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine(string.Format("软件启动失败即将关闭，失败原因：缺少必备组件。\r\n{0}", DateTime.Now.ToString()));
                        exList.ForEach(value =>
                        {
                            sb.AppendLine(string.Format("异常类型：{0}", value.GetType().Name));
                            sb.AppendLine(string.Format("异常消息：{0}", value.Message));
                            if (value.StackTrace != null) sb.AppendLine(string.Format("异常信息：{0}", value.StackTrace));
                            //记录异常日志
                            LogHelper.Error(value);
                        });
                        LogHelper.Error(sb.ToString());
                        MessageBox.Show(sb.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // Any other failure is reported with its type, message and stack trace.
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine(string.Format("出现应用程序未处理的异常:\r\n{0}", DateTime.Now.ToString()));
                        if (ex != null)
                        {
                            sb.AppendLine(string.Format("异常类型：{0}", ex.GetType().Name));
                            sb.AppendLine(string.Format("异常消息：{0}", ex.Message));
                            if (ex.StackTrace != null) sb.AppendLine(string.Format("异常信息：{0}", ex.StackTrace));
                        }
                        else
                        {
                            sb.AppendLine(string.Format("应用程序线程错误:{0}", ex));
                        }
                        //记录异常日志
                        LogHelper.Error(sb.ToString());
                        MessageBox.Show(sb.ToString(), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                #endregion
                // Runs once the message loop has ended or the error has been reported.
                GC.Collect();
            }
            finally
            {
                //取消对异常的监控
                exceptionWatcher.UnMonitor();
            }

        }
    }
}
