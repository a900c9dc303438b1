/*
 * Handles raw text messages from two quote streams and turns each accepted quote into numeric bid
 * and ask prices plus two grid cells. Both handlers follow the same path. They drop the message
 * when IsStreaming is false, filter it by its content and deserialize it with Newtonsoft.Json.
 * They then loop over that exchange's symbol list and update only the symbol whose name equals the
 * quote's symbol. The shared AskPrices and BidPrices dictionaries and the BTC and ETH grids are
 * the state written here. On any exception the handler logs the message and resets each symbol of
 * that exchange that passes a filter to zero, with blank cells.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WebSocketSharp;
using System.Net.Http;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace ArbitrageDB


{
    public partial class Form1 : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onReceiveBitmex(string msg)
        {
            // Messages are dropped whenever IsStreaming is false, so no prices or grid cells change
            // then.
            if (!IsStreaming) return;

            try
            {
                // Messages containing the string from DecodeValue(974) or DecodeValue(988) are
                // discarded before any parsing.
                if (msg.Contains((string)DecodeValue(974))) return;
                if (msg.Contains((string)DecodeValue(988))) return;

                // A message is parsed only when it holds both of these strings; anything else
                // falls through and changes nothing.
                if (msg.Contains((string)DecodeValue(1006)) && msg.Contains((string)DecodeValue(1020)))
                {
                    // Wrapping the text in brackets lets a single JSON object deserialize as a
                    // one-element list, so the code below can take the last entry.
                    var quotes = JsonConvert.DeserializeObject<List<QuoteFull>>("[" + msg + "]");

                    if (BitmexSymbols != null)
                    {
                        for (int i = 0; i < BitmexSymbols.Count; i++)
                        {
                            // The newest row is the last element of the data array of the last
                            // list entry. An empty list or empty data array gives index -1 and
                            // throws, which sends control to the catch block.
                            var last = quotes[quotes.Count - 1].data[quotes[quotes.Count - 1].data.Length - 1];

                            // Only the symbol whose name equals the row's Symbol is updated, so
                            // one message changes at most the entries named by that symbol.
                            if (AreStringsEqual(last.Symbol, BitmexSymbols[i]))
                            {
                                if (BitmexSymbols[i].Contains((string)DecodeValue(1048)))
                                {
                                    var ask = (string)GetQuoteAskPrice(last);

                                    var bid = (string)GetQuoteBidPrice(last);

                                    // The text is brought to the local separator before parsing.
                                    // With DecimalSeparator ',' the text "64210.5" becomes
                                    // "64210,5"; with '.' it becomes "64210,5" and then "64210.5"
                                    // again.
                                    AskPrices[BitmexSymbols[i]] = double.Parse(ask.Replace('.', ',').Replace(',', DecimalSeparator));
                                    BidPrices[BitmexSymbols[i]] = double.Parse(bid.Replace('.', ',').Replace(',', DecimalSeparator));

                                    // Column 1 shows bid and column 2 shows ask. BTC rows are keyed
                                    // by BtcGridRows and ETH rows by EthGridRows.
                                    SetGridBTC(1, BtcGridRows[BitmexSymbols[i]], bid);
                                    SetGridBTC(2, BtcGridRows[BitmexSymbols[i]], ask);
                                }

                                // This check is separate from the one above, so a symbol
                                // containing both filter strings is written to both grids.
                                if (BitmexSymbols[i].Contains((string)DecodeValue(1058)))
                                {
                                    var ask = (string)GetQuoteAskPrice(last);

                                    var bid = (string)GetQuoteBidPrice(last);

                                    AskPrices[BitmexSymbols[i]] = double.Parse(ask.Replace('.', ',').Replace(',', DecimalSeparator));
                                    BidPrices[BitmexSymbols[i]] = double.Parse(bid.Replace('.', ',').Replace(',', DecimalSeparator));

                                    SetGridETH(1, EthGridRows[BitmexSymbols[i]], bid);
                                    SetGridETH(2, EthGridRows[BitmexSymbols[i]], ask);
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception e1)
            {
                // IsStreaming is checked again because it may have changed while the message was
                // handled. The raw message is logged in red with the error text.
                if (IsStreaming)Savelog("bitmex error : \n" + msg + "\n--error--\n" + e1.Message + "\n--error--\n", GetRed());

                // The reset covers every Bitmex symbol that passes a filter, not only the one in
                // the failing message, so all of them read 0 with blank cells until fresh quotes
                // arrive.
                if (BitmexSymbols != null)
                {
                    for (int i = 0; i < BitmexSymbols.Count; i++)
                    {
                        if (BitmexSymbols[i].Contains((string)DecodeValue(1048)))
                        {
                            AskPrices[BitmexSymbols[i]] = 0;
                            BidPrices[BitmexSymbols[i]] = 0;

                            SetGridBTC(1, BtcGridRows[BitmexSymbols[i]], "");
                            SetGridBTC(2, BtcGridRows[BitmexSymbols[i]], "");
                        }

                        if (BitmexSymbols[i].Contains((string)DecodeValue(1058)))
                        {
                            AskPrices[BitmexSymbols[i]] = 0;
                            BidPrices[BitmexSymbols[i]] = 0;

                            SetGridETH(1, EthGridRows[BitmexSymbols[i]], "");
                            SetGridETH(2, EthGridRows[BitmexSymbols[i]], "");
                        }
                    }
                }
            }


        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onReceiveDeribit(string msg)
        {
            if (!IsStreaming) return;

            try
            {
                // Only messages containing "change_id" are handled; any other Deribit message is
                // ignored without logging.
                if (msg.Contains("change_id"))
                {
                    // Q holds the whole message, and the quote is taken from its params value
                    // through GetParamsValue and GetDeribitQuotes.
                    var Q = JsonConvert.DeserializeObject<Params>(msg);

                    if (DeribitSymbols != null)
                    {
                        for (int i = 0; i < DeribitSymbols.Count; i++)
                        {
                            var quote = GetDeribitQuotes(GetParamsValue(Q));

                            if (AreStringsEqual(GetDeribitSymbol(quote), DeribitSymbols[i]))
                            {
                                if (DeribitSymbols[i].Contains((string)DecodeValue(1166)))
                                {
                                    // Unlike the Bitmex path, prices are stored as returned with
                                    // no string parsing, and the grid cells get their ToString()
                                    // text.
                                    AskPrices[DeribitSymbols[i]] = GetDeribitAskPrice(quote);
                                    BidPrices[DeribitSymbols[i]] = GetDeribitBidPrice(quote);
                                    SetGridBTC(1, BtcGridRows[DeribitSymbols[i]], GetDeribitBidPrice(quote).ToString());
                                    SetGridBTC(2, BtcGridRows[DeribitSymbols[i]], GetDeribitAskPrice(quote).ToString());
                                }

                                // The ETH filter uses the same DecodeValue(1058) string as the
                                // Bitmex handler, while the BTC filter here uses
                                // DecodeValue(1166).
                                if (DeribitSymbols[i].Contains((string)DecodeValue(1058)))
                                {
                                    AskPrices[DeribitSymbols[i]] = GetDeribitAskPrice(quote);
                                    BidPrices[DeribitSymbols[i]] = GetDeribitBidPrice(quote);
                                    SetGridETH(1, EthGridRows[DeribitSymbols[i]], GetDeribitBidPrice(quote).ToString());
                                    SetGridETH(2, EthGridRows[DeribitSymbols[i]], GetDeribitAskPrice(quote).ToString());
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception e1)
            {
                // Logging and reset mirror the Bitmex handler, applied to every DeribitSymbols
                // entry that passes a filter.
                if (IsStreaming)Savelog("deribit error : \n" + msg + "\n--error--\n" + e1.Message + "\n--error--\n" , GetRed());

                if (DeribitSymbols != null)
                {
                    for (int i = 0; i < DeribitSymbols.Count; i++)
                    {
                        if (DeribitSymbols[i].Contains((string)DecodeValue(1166)))
                        {
                            AskPrices[DeribitSymbols[i]] = 0;
                            BidPrices[DeribitSymbols[i]] = 0;

                            SetGridBTC(1, BtcGridRows[DeribitSymbols[i]], "");
                            SetGridBTC(2, BtcGridRows[DeribitSymbols[i]], "");
                        }

                        if (DeribitSymbols[i].Contains((string)DecodeValue(1058)))
                        {
                            AskPrices[DeribitSymbols[i]] = 0;
                            BidPrices[DeribitSymbols[i]] = 0;

                            SetGridETH(1, EthGridRows[DeribitSymbols[i]], "");
                            SetGridETH(2, EthGridRows[DeribitSymbols[i]], "");
                        }
                    }
                }
            }

        }

    }

}
