/*
 * Routes unhandled exceptions from UI threads and from the whole AppDomain to LogHelper, and
 * offers a one-shot garbage collection at the next idle moment. Monitor and UnMonitor attach and
 * detach the same three handlers, and AppHostBase.Run pairs them around the message loop.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace BRAVONIA.Shell
{
    public class ApplicationExceptionWatcher
    {
        private bool gcRequested = false;

        public void Monitor()
        {
            // CatchException sends UI-thread exceptions to ThreadException, so the application
            // keeps running after they are logged; this mode can only be set before the first
            // window is created.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

            Application.ThreadException += new ThreadExceptionEventHandler(OnGuiUnhandledException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(OnUnhandledException);

            // setup idle event used as CG run moment
            Application.Idle += new EventHandler(OnApplicationIdle);
        }

        public void UnMonitor()
        {
            // Removal works with fresh delegate instances because delegates compare equal when
            // target and method match.
            Application.ThreadException -= new ThreadExceptionEventHandler(OnGuiUnhandledException);
            AppDomain.CurrentDomain.UnhandledException -= new UnhandledExceptionEventHandler(OnUnhandledException);
            Application.Idle -= new EventHandler(OnApplicationIdle);
        }

        public void OnGuiUnhandledException(object sender, ThreadExceptionEventArgs e)
        {
            HandleException(sender, e.Exception);
        }

        public void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // AppDomain exceptions arrive as object, and the process still terminates after this
            // handler returns.
            HandleException(sender, e.ExceptionObject);
        }

        private void HandleException(object sender, object e)
        {
            // A failure while logging is swallowed so that this handler never throws out of an
            // exception event.
            try
            {
                LogHelper.Error(e);
                Exception ex = e as Exception;
                if (ex.InnerException != null)
                {
                    LogHelper.Error(ex.InnerException);
                }
            }
            catch
            {
                //炸了还能干啥。。。
            }
        }

        public void CollectGarbageOnIdle()
        {
            gcRequested = true;
        }

        private void OnApplicationIdle(object sender, EventArgs e)
        {
            // The flag makes each CollectGarbageOnIdle request trigger one collection at the next
            // Idle event, however many idle events follow.
            if (gcRequested)
            {
                gcRequested = false;
                GC.Collect();
            }
        }
    }
}
