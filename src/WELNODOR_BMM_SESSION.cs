/*
 * Static fields shared by all screens for as long as the app process lives.
 */
namespace MIRETEC
{
    public class WELNODOR_BMM_SESSION
    {
        public WELNODOR_BMM_SESSION()
        {

        }
        public static string currentKommentar = "";
        /// <summary>
        /// CRBActivity reads this in change mode as the record to load.
        /// </summary>
        public static string currentBMGUID = "";
        public static string currentMAGUID = "";
        public static string currentMAGUID2 = "";
    }
}
