/*
 * Runs an action on a control's UI thread: Invoke marshals it synchronously from other threads, a
 * direct call is made otherwise, and a null or disposed control skips it.
 */
using System;
using System.Windows.Forms;

namespace Symerix.Net
{
    public static class ControlExtensions
    {
        public static void InvokeIfNeeded<T>(this Control ctl, Action<T> act, T args)
        {
            if (ctl == null || ctl.IsDisposed) return;

            if (ctl.InvokeRequired)
            {
                ctl.Invoke(act, new object[] { args });
            }
            else
            {
                act(args);
            }
        }
    }
}
