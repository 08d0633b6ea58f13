/*
 * Holds one user's key, id, password, full name and notes; the fields are ints or strings, so
 * ShallowCopy yields an independent copy.
 */
namespace PhotoHelpers
{
    public class UsersInfo
    {
        public int iUsersKey = 0;
        public string strUsersId = "";
        public string strPassword = "";
        public string strFullName = "";
        public string strNotes = "";

        public UsersInfo()
        { }

        public UsersInfo ShallowCopy()
        {
            return (UsersInfo)this.MemberwiseClone();
        }
    }
}
