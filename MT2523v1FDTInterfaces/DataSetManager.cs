namespace FDTInterfaces
{
    /// <summary>
    /// Keeps the lock state of the DTM data set that the frame announces.
    /// </summary>
    public class DataSetManager
    {
        private bool locked;

        public bool DatasetLocked()
        {
            return locked;
        }

        /// <summary>
        /// Once set, the lock is never cleared by this class.
        /// </summary>
        public void LockDataset()
        {
            locked = true;
        }
    }
}
