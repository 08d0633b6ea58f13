/*
 * Holds one agency's id, name, description, URL and login fields; each field is an int or an
 * immutable string, so ShallowCopy yields an independent copy.
 */
namespace PhotoHelpers
{
    public class AgencyInfo
    {
        public int      iAgencyId = 0;
        public string   strName = "";
        public string   strDesc = "";
        public string   strURL = "";
        public string   strUID = "";
        public string   strPW = "";

        public AgencyInfo()
        { }

        public AgencyInfo ShallowCopy()
        {
            return (AgencyInfo)this.MemberwiseClone();
        }
    }
}
