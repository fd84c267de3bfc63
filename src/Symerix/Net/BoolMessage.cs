namespace Symerix.Net
{
    /// <summary>
    /// Outcome of a wait-service worker (see IWaitService); nothing reads a member of it yet.
    /// </summary>
    public class BoolMessage<T>
    {
    }
}
