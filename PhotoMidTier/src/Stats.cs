/*
 * Computes image statistics from a fresh PhotoDataAccess.Stats on each CalcStats call and exposes
 * them as read-only properties, which stay 0 until CalcStats has run.
 */
using PhotoDataAccess;

namespace PhotoMidTier
{
	public class Stats
	{		
		public Stats(){}
		public void CalcStats()
		{		
			PhotoDataAccess.Stats myStats = new PhotoDataAccess.Stats();
			iTotalImgs = myStats.TotalImgs();
			// DataEntered() is subtracted from the total, so iNoDataEntered holds total minus
			// that count, and iDidEnterData gives back DataEntered() itself.
			iNoDataEntered = iTotalImgs - myStats.DataEntered();
			iNeverViewed = iTotalImgs - myStats.BeenViewed();
			iDidEnterData = iTotalImgs - iNoDataEntered;
			// Same pattern as the data-entered pair: with 100 images and BeenViewed() returning
			// 30, NeverViewed is 70 and WereViewed gives back 30.
			iWereViewed = iTotalImgs - iNeverViewed;
			iTotalOverallViews = myStats.TotalOverallViews();
			// The online and offline counts are queried separately rather than derived from the
			// total.
			iOnline = myStats.OnAndOffline(true);
			iOffline = myStats.OnAndOffline(false);

		}

		int iTotalImgs = 0;
		int iNoDataEntered = 0;
		int iNeverViewed = 0;
		int iDidEnterData = 0;
		int iWereViewed = 0;
		int iTotalOverallViews = 0;
		int iOnline = 0;
		int iOffline = 0;

		public int TotalImgs
		{
			get{ return iTotalImgs;	}
		}
		public int NoDataEntered
		{
			get{ return iNoDataEntered;	}
		}
		public int NeverViewed
		{
			get{ return iNeverViewed;	}
		}
		public int DidEnterData
		{
			get{ return iDidEnterData;	}
		}
		public int WereViewed
		{
			get{ return iWereViewed;}
		}
		public int TotalOverallViews
		{
			get{ return iTotalOverallViews;	}
		}
		public int Online
		{
			get{ return iOnline;	}
		}
        public int Offline
		{
			get{ return iOffline;	}
		}
	}
}
