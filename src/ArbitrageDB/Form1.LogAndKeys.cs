/*
 * Sets up the form's starting state, writes timestamped log lines to both a rolling log file and
 * the on-screen log box, and converts strings to Base64 cipher text and back. The constructor has
 * to run first, because it gives every path, flag, counter and collection a value and builds the
 * two heartbeat timers before InitializeComponent creates the controls. Savelog can be called from
 * any thread and moves itself onto the UI thread before touching the log box. Encrypt and Decrypt
 * are static and share the same default salt, hash name, iteration count, IV and key size, so text
 * only round-trips when both calls use matching arguments.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Resources2;
using WebSocketSharp;
using Timers = System.Timers;

namespace ArbitrageDB
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Gives every field a defined starting value before the controls exist, so later code
        /// never meets null lists, dictionaries or strings; all file paths start empty.
        /// </summary>
        public Form1()
        {
            LogFilePath = "";
            IniFilePath = "";
            GridFilePath = "";
            BtcQuotesFile = "";
            BtcSpreadFile = "";
            EthQuotesFile = "";
            EthSpreadFile = "";
            AccountName = "";
            IsRunning = false;
            LogPartCount = 0;
            // Only the first character of the culture's decimal separator is kept, for example ','
            // under many European cultures and '.' under en-US.
            DecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
            SeedValue = 758909;
            ServerUrl = (string)DecodeValue(1382);
            IsBtcGroupOn = false;
            IsEthGroupOn = false;
            IsSubscribed = false;
            BtcBitmexQuantity = 0;
            BtcDeribitAmount = 0;
            BtcOpenAt = 0;
            BtcCloseAt = 0;
            BtcMostEntries = 0;
            BtcSixthValue = 0;
            EthBitmexQuantity = 0;
            EthDeribitAmount = 0;
            EthOpenAt = 0;
            EthCloseAt = 0;
            EthMostEntries = 0;
            EthSixthValue = 0;
            AutoRebalance = false;
            IsExportOn = false;
            UseTestnet = false;
            IsStopWanted = false;
            ExportInterval = 0;
            ExportName = "";
            BitmexStreamMarks = "";
            DeribitStreamMarks = "";
            IsStreaming = false;
            AskPrices = new Dictionary<string, double>();
            BidPrices = new Dictionary<string, double>();
            BtcGridRows = new Dictionary<string, int>();
            EthGridRows = new Dictionary<string, int>();
            SymbolVenues = new Dictionary<string, string>();
            EntryCounts = new Dictionary<string, int>();
            BitmexSymbols = new List<string>();
            BtcGridSymbols = new List<string>();
            BtcBitmexSymbols = new List<string>();
            EthBitmexSymbols = new List<string>();
            DeribitSymbols = new List<string>();
            EthGridSymbols = new List<string>();
            BtcDeribitSymbols = new List<string>();
            EthDeribitSymbols = new List<string>();
            ApiSecret = "";
            PassPhrase = "";
            WsUrl = "";
            ListenKey = "";
            LastSignature = "";
            AuthToken = "";
            RequestPath = "";
            RequestBody = "";
            BitmexSocket = null;
            // Both heartbeat timers get a 2000 ms interval but are not started here; a
            // System.Timers.Timer raises Elapsed on a thread-pool thread, not on the UI thread.
            BitmexHeartbeatTimer = new Timers.Timer(2000);
            // An AppSettings key named BitmexSocketUrl overrides the built-in address; when the
            // key is absent, the ?? falls back to the DecodeValue result, and the Deribit address
            // below works the same way.
            BitmexStreamBase = System.Configuration.ConfigurationManager.AppSettings["BitmexSocketUrl"] ?? (string)DecodeValue(1404);
            BitmexStreamUrl = "";
            Quotes2 = new List<App.Exchange.PageLoader.Position3>();
            Orders = new List<Order>();
            DeribitSocket = null;
            DeribitHeartbeatTimer = new Timers.Timer(2000);
            DeribitStreamBase = System.Configuration.ConfigurationManager.AppSettings["DeribitSocketUrl"] ?? (string)DecodeValue(1488);
            DeribitSubscription = StringTable.mkFuciWU99(1556);
            components = null;

            // Controls are created only by this call, so it stays last and nothing above may touch
            // a control.
            InitializeComponent();
        }

        /// <summary>
        /// Savelog must work from any thread: Invoke blocks the caller until the UI thread has run
        /// this same method with the same arguments, so only the UI thread reaches the file and
        /// LogBox code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] 

        public void Savelog(string tolog, Color color)
        {
            if (this.InvokeRequired == true)
            {
                this.Invoke(new SavelogDelegate(Savelog), new object[] { tolog, color });
            }
            else
            {
                FileInfo flogsize = new FileInfo(LogFilePath);
                bool logoversize = false;

                if (flogsize.Exists == true)
                {
                    long logsize = flogsize.Length;

                    // Rolls to a new file once the current one passes 5,000,000 bytes:
                    // LogPartCount goes up and the path is rebuilt from today's day, month, year
                    // and that count. For example, a 5,200,000-byte file with LogPartCount at 0
                    // sends the next writes to a path built with part 1, while the old file is
                    // left as it is.
                    if (logsize > 5000000)
                    {
                        LogPartCount++;

                        LogFilePath = Application.StartupPath
                        + DecodeValue(1238) + DateTime.Today.Day.ToString() + StringTable.mkFuciWU99(1254)
                        + DateTime.Today.Month.ToString() + DecodeValue(1254)
                        + DateTime.Today.Year.ToString() + StringTable.mkFuciWU99(1260) + LogPartCount.ToString()
                        + DecodeValue(1266);


                    }
                }

                try
                {
                    // The timestamp uses the current culture's date and time format, so the prefix
                    // differs between machines with different regional settings.
                    tolog = DateTime.Now.ToString() + DecodeValue(1278) + tolog;

                    // WriteAllText creates the file on first use and AppendAllText adds to it
                    // afterwards; any IO failure is swallowed, so the on-screen update below still
                    // happens.
                    if (File.Exists(LogFilePath) == false)
                    {
                        File.WriteAllText(LogFilePath, tolog, Encoding.UTF8);
                    }
                    else
                    {
                        File.AppendAllText(LogFilePath, tolog, Encoding.UTF8);
                    }
                }
                catch
                {

                }

                // Setting SelectionColor before AppendText makes the new text take that color, and
                // ScrollToCaret keeps the newest entry in view.
                LogBox.SelectionColor = color;
                LogBox.AppendText(tolog);
                LogBox.ScrollToCaret();

                // Past 1000 lines the box is cleared and restarted with one fixed line, so the
                // screen holds about a thousand lines while the file keeps everything.
                if (LogBox.Lines.Length > 1000)
                {
                    logoversize = true;
                }

                if (logoversize == true)
                {
                    LogBox.Clear();
                    LogBox.AppendText((string)DecodeValue(1286));
                }
            }
        }

        /// <summary>
        /// Returns Base64 text of plainText encrypted with Rijndael in CBC mode, using a key that
        /// PasswordDeriveBytes derives from a fixed password, the salt, the hash name and the
        /// iteration count. Null or empty input gives an empty string. Any exception shows a
        /// message box and also returns empty, so callers cannot tell a failure from empty input.
        /// initVec has to encode to one block: the default is 16 ASCII characters, which is 16
        /// bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] 

        public static string Encrypt(string plainText, string salt = "SALT_PLACEHOLDER", string cryptographicAlgorithm = "SHA1", int passIter = 2, string initVec = "IV_PLACEHOLDER00", int keySize = 256)
        
        {
            string cipherText;

            try
            {
                string password = (string)DecodeValue(1746);

                if (string.IsNullOrEmpty(plainText) == true)
                {
                    cipherText = "";
                }
                else
                {
                    byte[] ivBytes = Encoding.ASCII.GetBytes(initVec);
                    byte[] saltBytes = Encoding.ASCII.GetBytes(salt);
                    byte[] textBytes = Encoding.UTF8.GetBytes(plainText);
                    PasswordDeriveBytes p = new PasswordDeriveBytes(password, saltBytes, cryptographicAlgorithm, passIter);
                    // keySize is in bits, so dividing by 8 gives bytes: the default 256 gives a
                    // 32-byte key.
                    byte[] keyBytes = p.GetBytes(keySize / 8);
                    RijndaelManaged rijndaelManaged = new RijndaelManaged();
                    rijndaelManaged.Mode = CipherMode.CBC;
                    byte[] resultBytes = null;
                    ICryptoTransform transform = rijndaelManaged.CreateEncryptor(keyBytes, ivBytes);

                    try
                    {
                        using (MemoryStream memoryStream = new MemoryStream())
                        {
                            using (CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write))
                            {
                                cryptoStream.Write(textBytes, 0, textBytes.Length);
                                // FlushFinalBlock pads and writes the last block, and the buffer
                                // is read only after it, so the output is always whole 16-byte
                                // blocks; for example, 20 input bytes become 32.
                                cryptoStream.FlushFinalBlock();
                                resultBytes = memoryStream.ToArray();
                                memoryStream.Close();
                                cryptoStream.Close();
                            }
                        }
                    }
                    finally
                    {
                        transform.Dispose();
                    }

                    rijndaelManaged.Clear();
                    // Base64 grows the bytes by about a third: 32 bytes become 44 characters.
                    cipherText = Convert.ToBase64String(resultBytes);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Source + DecodeValue(1128) + ex.Message, (string)DecodeValue(1770));
                cipherText = "";
            }

            return cipherText;
        }

        /// <summary>
        /// Reverses Encrypt and needs the same salt, hash name, iterations, IV and key size to
        /// rebuild the same key. Invalid Base64, a different key or bad padding throws inside the
        /// try, which shows a message box and returns an empty string, just like null or empty
        /// input.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] 

        public static string Decrypt(string cipherText, string salt = "SALT_PLACEHOLDER", string cryptographicAlgorithm = "SHA1", int passIter = 2, string initVec = "IV_PLACEHOLDER00", int keySize = 256)
        {
            string plainText;

            try
            {
                string password = (string)DecodeValue(1746);

                if (string.IsNullOrEmpty(cipherText) == true)
                {
                    plainText = "";
                }
                else
                {
                    byte[] ivBytes = Encoding.ASCII.GetBytes(initVec);
                    byte[] saltBytes = Encoding.ASCII.GetBytes(salt);
                    byte[] cipherTextBytes = Convert.FromBase64String(cipherText);

                    PasswordDeriveBytes p = new PasswordDeriveBytes(password, saltBytes, cryptographicAlgorithm, passIter);
                    byte[] keyBytes = p.GetBytes(keySize / 8);
                    RijndaelManaged symmetricKey = new RijndaelManaged();
                    symmetricKey.Mode = CipherMode.CBC;

                    // Padding only ever adds bytes, so a buffer as long as the cipher text can
                    // hold the plain text; byteCount records how many bytes were actually filled.
                    byte[] plainTextBytes = new byte[cipherTextBytes.Length];

                    int byteCount = 0;

                    ICryptoTransform transform = symmetricKey.CreateDecryptor(keyBytes, ivBytes);

                    try
                    {
                        using (MemoryStream memoryStream = new MemoryStream(cipherTextBytes))
                        {
                            using (CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Read))
                            {
                                byteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);
                                memoryStream.Close();
                                cryptoStream.Close();
                            }
                        }
                    }
                    finally
                    {
                        transform.Dispose();
                    }

                    symmetricKey.Clear();

                    // Only the first byteCount bytes are decoded, so the unused tail of the buffer
                    // never reaches the result.
                    plainText = Encoding.UTF8.GetString(plainTextBytes, 0, byteCount);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Source + DecodeValue(1128) + ex.Message, (string)DecodeValue(1770));
                plainText = "";
            }

            return plainText;
        }
    }
}
