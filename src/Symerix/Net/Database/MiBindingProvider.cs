/*
 * Gives MiBinding the generic row query of MiProvider, over table MiBinding.
 */
namespace Symerix.Net.Database
{
    public class MiBindingProvider : MiProvider<MiBinding>
    {
    }
}
