namespace PhotoMidTier
{
    /// <summary>
    /// Summary description for FolderProperties.
    /// </summary>
    public class FolderProperties
    {
        /// <summary>
        /// Holds no state; this empty constructor is the only member.
        /// </summary>
        public FolderProperties()
        {
        }
    }
}
