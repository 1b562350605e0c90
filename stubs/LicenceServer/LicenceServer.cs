// Stand-in for the vendor's licence server, which registers activation and upgrade keys: it cannot be
// reached from here, so it refuses every key it is asked to register.
namespace DorneRix.Licensing
{
    /// <summary>
    ///   Client of the licence server.
    /// </summary>
    public class LicenceServer
    {
        /// <summary>
        ///   Asks the server to register the key for this product, or for its upgrade; true when the
        ///   server accepts it. This stand-in always refuses.
        /// </summary>
        public bool RegisterActivationKey(string activationKey, bool isUpgrade)
        {
            return false;
        }
    }
}
