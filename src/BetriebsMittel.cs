/*
 * Holds one equipment record parsed from the server's text format. A record is a ';'-separated
 * list of "NAME: value" segments; GetBM scans every segment and copies the value of each known
 * name into a public string field. The constructor sets every field to "", so a name absent from
 * the input leaves its field empty. CQActivity relies on this to detect a record that was not
 * found.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using System.Net.Http;
using System.Net;
using System.IO;
using Android.Graphics;

namespace MIRETEC
{
    public class BetriebsMittel
    {

        /// <summary>
        /// The raw segments of the last input passed to GetBM.
        /// </summary>
        public string[] datastr;

        public string BM_INHABER_GUID;
        public string BM_GUID;
        public string BM_NR;
        public string BM_NAME;
        public string BM_SERIENNUMMER;
        public string BM_IDHERSTELLER;
        public string BM_WART_DATUM;
        public string BM_WART_INTERVALL;
        public string LF_STM;
        public string BM_DAT_LIEFERUNG;
        public string BM_IDEINSATZORT;
        public string BM_FREIGABE_KZ;
        public string BM_VERFUEGBAR_KZ;
        public string BM_TXT;

        public BetriebsMittel()
        {
            BM_INHABER_GUID = "";
            BM_GUID = "";
            BM_NR = "";
            BM_NAME = "";
            BM_SERIENNUMMER = "";
            BM_IDHERSTELLER = "";
            BM_WART_DATUM = "";
            BM_WART_INTERVALL = "";
            LF_STM = "";
            BM_DAT_LIEFERUNG = "";
            BM_IDEINSATZORT = "";
            BM_FREIGABE_KZ = "";
            BM_VERFUEGBAR_KZ = "";
            BM_TXT="";
        }

        /// <summary>
        /// Matching is by substring, so segment order does not matter and a later matching segment
        /// overwrites an earlier one. The value is element 1 of a split on ':', so it stops at a
        /// second colon: "BM_DAT_NAECHSTE_PRF: 3/15/2025 12:00:00 AM" yields "3/15/2025 12", which
        /// still suffices for the date parsing in the activities. A matching segment without any
        /// ':' makes the index throw IndexOutOfRangeException.
        /// </summary>
        public void GetBM(string input)
        {
            datastr = input.Split(';');
            for (int i = 0; i < datastr.Length; i++)
            {
                if (datastr[i].Contains("BM_INHABER_GUID")){
                    BM_INHABER_GUID = datastr[i].Split(':')[1].Trim();
                }
                // BM_INHABER_GUID does not contain the substring BM_GUID, so the owner GUID cannot
                // land in this field.
                if (datastr[i].Contains("BM_GUID"))
                {
                    BM_GUID = datastr[i].Split(':')[1].Trim();
                }
                if (datastr[i].Contains("BM_NR"))
                {
                    BM_NR = datastr[i].Split(':')[1].Trim();
                }
                if (datastr[i].Contains("BM_NAME"))
                {
                    BM_NAME = datastr[i].Split(':')[1].Trim();
                }
                if (datastr[i].Contains("BM_SERIENNUMMER"))
                {
                    BM_SERIENNUMMER = datastr[i].Split(':')[1].Trim();
                }
                // Several server names map to differently named fields: BM_HER_BEZ to
                // BM_IDHERSTELLER here, and below BM_DAT_NAECHSTE_PRF to BM_WART_DATUM,
                // BM_PRF_INTERVALL to BM_WART_INTERVALL, LF_NAME to LF_STM, BM_ORT_BEZ to
                // BM_IDEINSATZORT and BM_NOTIZ to BM_TXT.
                if (datastr[i].Contains("BM_HER_BEZ"))
                {
                    BM_IDHERSTELLER = datastr[i].Split(':')[1].Trim();
                }
                if (datastr[i].Contains("BM_DAT_NAECHSTE_PRF"))
                {
                    BM_WART_DATUM = datastr[i].Split(':')[1].Trim();
                }
                if (datastr[i].Contains("BM_PRF_INTERVALL"))
                {
                    BM_WART_INTERVALL = datastr[i].Split(':')[1].Trim();
                }
                if (datastr[i].Contains("LF_NAME"))
                {
                    LF_STM = datastr[i].Split(':')[1].Trim();
                }
                if (datastr[i].Contains("BM_DAT_LIEFERUNG"))
                {
                    BM_DAT_LIEFERUNG = datastr[i].Split(':')[1].Trim();
                }
                if (datastr[i].Contains("BM_ORT_BEZ"))
                {
                    BM_IDEINSATZORT = datastr[i].Split(':')[1].Trim();
                }
                if (datastr[i].Contains("BM_FREIGABE_KZ"))
                {
                    BM_FREIGABE_KZ = datastr[i].Split(':')[1].Trim();
                }
                if (datastr[i].Contains("BM_VERFUEGBAR_KZ"))
                {
                    BM_VERFUEGBAR_KZ = datastr[i].Split(':')[1].Trim();
                }
                if (datastr[i].Contains("BM_NOTIZ"))
                {
                    // The note is the record's last field and may hold ':' and ';': it runs to the end.
                    BM_TXT=string.Join(";", datastr.Skip(i)).Split(new[] { ':' }, 2)[1].Trim();
                }

            }
        }

        protected bool UpdateBM()
        {
            string url = "";
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
            httpWebRequest.Method = "POST";
            HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            return false;
        }

        protected bool LoadBM()
        {

            return false;
        }

    }
    
}
