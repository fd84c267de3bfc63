/*
 * Runs a worker behind a wait window and exposes its arguments, message, cancellation and outcome.
 */
using System;
using System.Collections.Generic;

namespace Symerix.Net
{
    public interface IWaitService
    {
         List<object> Args { get; }

         string Message { set; }
        void Cancel();

        BoolMessage<object> Show(Action<WaitServiceArgs> worker, string message, List<object> args);

        IWaitWindow WaitWindow { get; }
    }
}
