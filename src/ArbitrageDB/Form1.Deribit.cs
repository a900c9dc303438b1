/*
 * Defines the JSON shape of a quote message for Newtonsoft.Json, plus Kernel32 calls for INI-style
 * settings files. A message deserializes into Params ("method", "params"), whose DataDeribit holds
 * the "channel" name and a QuoteDeribit under "data" with best ask price and best bid/ask amounts.
 */
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace ArbitrageDB
{
    public partial class Form1 : Form
    {
        public partial class QuoteDeribit
        {
            /// <summary>
            /// The JsonProperty names, not the C# property names, must match the incoming keys, or
            /// the values stay at 0.
            /// </summary>
            [JsonProperty("best_ask_price")]
            public double AskPrice
            {
                get { return askPrice; }
                set { askPrice = value; }
            }

            [JsonProperty("best_bid_amount")]
            public double BidAmount
            {
                get { return bidAmount; }
                set { bidAmount = value; }
            }

            [JsonProperty("best_ask_amount")]
            public double AskAmount
            {
                get { return askAmount; }
                set { askAmount = value; }
            }
        }

        public class DataDeribit
        {
            private QuoteDeribit quotes;
            private string channel;

            /// <summary>
            /// Stays null when "data" is missing, so read Quotes only after checking it.
            /// </summary>
            [JsonProperty("data")]
            public QuoteDeribit Quotes
            {
                get { return quotes; }
                set { quotes = value; }
            }

            [JsonProperty("channel")]
            public string Channel
            {
                get { return channel; }
                set { channel = value; }
            }
        }

        public class Params
        {
            private DataDeribit paramData;
            private string methodName;

            /// <summary>
            /// Reach a quote through Param.Quotes, so Param must be non-null too.
            /// </summary>
            [JsonProperty("params")]
            public DataDeribit Param
            {
                get { return paramData; }
                set { paramData = value; }
            }

            [JsonProperty("method")]
            public string Method
            {
                get { return methodName; }
                set { methodName = value; }
            }
        }

        public class Win32
        {
            /// <summary>
            /// Copies the key's value, or sDefault if the key is missing, into sString, up to iSize
            /// characters, and returns the count copied.
            /// </summary>
            [DllImport("Kernel32.dll", EntryPoint = "GetPrivateProfileString", CharSet = CharSet.Auto)]
            public static extern int GetPrivateProfileString(string sSection, string sKey, string sDefault, StringBuilder sString, int iSize, string sFile);

            /// <summary>
            /// Returns false when the write fails.
            /// </summary>
            [DllImport("Kernel32.dll", EntryPoint = "WritePrivateProfileString", CharSet = CharSet.Auto)]
            public static extern bool WritePrivateProfileString(string sSection, string sKey, string sString, string sFile);
        }
    }
}
