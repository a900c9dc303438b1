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
        public Form1()
        {
            LogFilePath = "";
            BufferText = "";
            PendingText = "";
            StatusText = "";
            LastMessage = "";
            SymbolName = "";
            AccountId = "";
            AccountName = "";
            IsRunning = false;
            RetryCount = 0;
            DecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
            SeedValue = 758909;
            ServerUrl = (string)DecodeValue(1382);
            IsTrading = false;
            IsLoggedIn = false;
            IsSubscribed = false;
            OrderCount = 0;
            TradeCount = 0;
            ProfitTarget = 0;
            StopLoss = 0;
            MaxPositions = 0;
            Balance = 0;
            Quantity1 = 0;
            Quantity2 = 0;
            EntryPrice = 0;
            ExitPrice = 0;
            Iterations = 0;
            Spread = 0;
            AutoRebalance = false;
            IsPaused = false;
            UseTestnet = false;
            IsArbitrageOn = false;
            Timeout = 0;
            BaseCurrency = "";
            QuoteCurrency = "";
            Exchange2 = "";
            IsDirty = false;
            BidPrices = new Dictionary<string, double>();
            AskPrices = new Dictionary<string, double>();
            BidSizes = new Dictionary<string, int>();
            AskSizes = new Dictionary<string, int>();
            SymbolMap = new Dictionary<string, string>();
            SymbolVolumes = new Dictionary<string, int>();
            SymbolList = new List<string>();
            SubscribedChannels = new List<string>();
            PendingOrders = new List<string>();
            ExecutedOrders = new List<string>();
            DeribitSymbols = new List<string>();
            Watchlist = new List<string>();
            Instruments = new List<string>();
            Markets = new List<string>();
            ApiSecret = "";
            PassPhrase = "";
            WsUrl = "";
            ListenKey = "";
            LastSignature = "";
            AuthToken = "";
            RequestPath = "";
            RequestBody = "";
            PublicSocket = null;
            PollTimer = new Timers.Timer(2000);
            LogDirectory = System.Configuration.ConfigurationManager.AppSettings["BitmexSocketUrl"] ?? (string)DecodeValue(1404);
            LastError = "";
            Quotes2 = new List<App.Exchange.PageLoader.Position3>();
            Orders = new List<Order>();
            PrivateSocket = null;
            HeartbeatTimer = new Timers.Timer(2000);
            ConfigPath = System.Configuration.ConfigurationManager.AppSettings["DeribitSocketUrl"] ?? (string)DecodeValue(1488);
            ConnectionMode = StringTable.mkFuciWU99(1556);
            components = null;

            InitializeComponent();
        }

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

                    if (logsize > 5000000)
                    {
                        RetryCount++;

                        LogFilePath = Application.StartupPath
                        + DecodeValue(1238) + DateTime.Today.Day.ToString() + StringTable.mkFuciWU99(1254)
                        + DateTime.Today.Month.ToString() + DecodeValue(1254)
                        + DateTime.Today.Year.ToString() + StringTable.mkFuciWU99(1260) + RetryCount.ToString()
                        + DecodeValue(1266);


                    }
                }

                try
                {
                    tolog = DateTime.Now.ToString() + DecodeValue(1278) + tolog;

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

                LogBox.SelectionColor = color;
                LogBox.AppendText(tolog);
                LogBox.ScrollToCaret();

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
