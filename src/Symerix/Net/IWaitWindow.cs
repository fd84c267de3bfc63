/*
 * Runs a worker and takes message updates, and exposes the result, any error and cancellation.
 */
using System;

namespace Symerix.Net
{
    public interface IWaitWindow
    {
        BoolMessage<object> Result { get; }

        Exception Error { get; }

        string Message { set; }

        void Run(Action<WaitServiceArgs> worker);

        void Cancel();
    }
}
