/*
 * Offers Copy, Move and Cascade methods taking a PhotoInfo; each body is empty, so calling any of
 * them has no effect.
 */
using System.Windows.Forms;
using PhotoDataAccess;
using PhotoHelpers;

namespace PhotoMidTier
{
    /// <summary>
    /// Summary description for FileOperations.
    /// </summary>
    public class FileOperations
    {
        public FileOperations()
        {
        }
        public void Copy(PhotoInfo photoInfo)
        {
        }
        public void Move(PhotoInfo photoInfo)
        {
        }
        public void Cascade(PhotoInfo photoInfo)
        {
        }
    }
}
