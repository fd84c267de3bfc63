namespace Symerix.Net
{
    /// <summary>
    /// Arguments handed to a wait-service worker (see IWaitService); nothing reads a member of it yet.
    /// </summary>
    public class WaitServiceArgs
    {
    }
}
