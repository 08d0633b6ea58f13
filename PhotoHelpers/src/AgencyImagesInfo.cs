/*
 * Holds one image's agency data: ids, current status with its date text, and amount and quantity
 * totals, with -1 marking numbers not yet set.
 */
using System.Collections;

namespace PhotoHelpers
{
    public class AgencyImagesInfo
    {
        public int iImgId = -1;
        public int iAgencyId = -1;
        public int iCurrStatus = -1;
        public string strCurrStatusDT;

        // New - Mulitple Agencies
        public string strAgencyName;
        public string strStatusDesc;
        public double dTtlAmt = -1;
        public int iTtlQty = -1;
        public string strCurrStatusDTHigh;

        public bool bHasNoAgencyData = false;

        //higher value of compound data
        public double dTtlAmtHigh = -1;
        public int iTtlQtyHigh = -1;

        //Lists of all ids for this particular image.
        public ArrayList iaAgencyIds = new ArrayList();
        public ArrayList iaStatusIds = new ArrayList();

        public AgencyImagesInfo()
        {
        }
        /// <summary>
        /// MemberwiseClone copies references, so the copy shares both ArrayLists with the original;
        /// an id added to one list shows in both.
        /// </summary>
        public AgencyImagesInfo ShallowCopy()
        {
            return (AgencyImagesInfo)this.MemberwiseClone();
        }

    }

}
