namespace FDTInterfaces
{
    /// <summary>
    /// Channel of the DTM.
    /// </summary>
    public class fdtchannel
    {
        private string name;

        public void init(string channelName)
        {
            // Each call replaces the stored name; null is stored as given.
            name = channelName;
        }
    }
}
