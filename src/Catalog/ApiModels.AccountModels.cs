#pragma warning disable 1591
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace Catalog { 
	internal partial class ApiModels
	{
		/// <summary>
		/// Account summary read from the "result" object of AccountResponse; keys absent from the
		/// JSON leave the doubles at 0 and the strings at null, so a zero value cannot be told
		/// apart from a missing key.
		/// </summary>
		public class AccountInfo
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string depositAddress;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private double balance;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private double availableFunds;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private double optionsSessionUpl;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string referrerId;

			[JsonProperty("deposit_address")]
			public string DepositAddress
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.depositAddress;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.depositAddress = value;
				}
			}

			[JsonProperty("balance")]
			public double Balance
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.balance;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.balance = value;
				}
			}

			[JsonProperty("available_funds")]
			public double AvailableFunds
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.availableFunds;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.availableFunds = value;
				}
			}

			[JsonProperty("options_session_upl")]
			public double OptionsSessionUpl
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.optionsSessionUpl;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.optionsSessionUpl = value;
				}
			}

			[JsonProperty("referrer_id")]
			public string ReferrerId
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.referrerId;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.referrerId = value;
				}
			}
		}

		/// <summary>
		/// Envelope for the account reply; Result is null when the JSON has no "result" key or it
		/// is null, so check it before reading AccountInfo fields.
		/// </summary>
		public class AccountResponse
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private AccountInfo result;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string jsonRpc;

			[JsonProperty("result")]
			public AccountInfo Result
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.result;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.result = value;
				}
			}

			[JsonProperty("jsonrpc")]
			public string JsonRpc
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.jsonRpc;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.jsonRpc = value;
				}
			}
		}

		/// <summary>
		/// Each instance holds one element of the PositionsResponse list: an instrument name, a
		/// floating profit/loss, a direction string, an average price and a size.
		/// </summary>
		public class Currency
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string instrumentName;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private double floatingProfitLoss;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string direction;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private double averagePrice;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private double size;

			[JsonProperty("instrument_name")]
			public string InstrumentName
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.instrumentName;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.instrumentName = value;
				}
			}

			[JsonProperty("floating_profit_loss")]
			public double FloatingProfitLoss
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.floatingProfitLoss;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.floatingProfitLoss = value;
				}
			}

			/// <summary>
			/// Kept as the raw JSON string with no set of allowed values enforced, so any
			/// comparison must match the exact text received.
			/// </summary>
			[JsonProperty("direction")]
			public string Direction
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.direction;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.direction = value;
				}
			}

			[JsonProperty("average_price")]
			public double AveragePrice
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.averagePrice;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.averagePrice = value;
				}
			}

			[JsonProperty("size")]
			public double Size
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.size;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.size = value;
				}
			}
		}

		/// <summary>
		/// Envelope for the positions reply, whose list arrives under the "result" key.
		/// </summary>
		public class PositionsResponse
		{
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private List<Currency> positions;

			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string jsonRpc;

			/// <summary>
			/// The backing field is named positions while the JSON key is "result"; an empty array
			/// yields an empty list, whereas a missing or null key leaves Result null.
			/// </summary>
			[JsonProperty("result")]
			public List<Currency> Result
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.positions;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.positions = value;
				}
			}

			[JsonProperty("jsonrpc")]
			public string JsonRpc
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return this.jsonRpc;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					this.jsonRpc = value;
				}
			}
		}
	}
}
