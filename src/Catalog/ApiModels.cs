/*
 * Holds Newtonsoft.Json models for JSON-RPC replies, plus process-wide static state next to them.
 * One reply carries a list of instruments with their tick and contract sizes. The other carries an
 * access token with its lifetime and refresh token. The static constructor sets every static field
 * before the class is first used, so readers get empty dictionaries, empty strings and zeros
 * rather than null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Catalog
{
	internal partial class ApiModels
	{
		/// <summary>
		/// One element of the reply's result array; any key missing from the JSON leaves its
		/// property at null or 0.0.
		/// </summary>
		public class CatalogItem
		{
			private string instrumentName;

			private double tickSize;

			private double contractSize;

			[JsonProperty("instrument_name")]
			public string InstrumentName
			{
				get
				{
					return instrumentName;
				}
				set
				{
					instrumentName = value;
				}
			}

			[JsonProperty("tick_size")]
			public double TickSize
			{
				get
				{
					return tickSize;
				}
				set
				{
					tickSize = value;
				}
			}

			[JsonProperty("contract_size")]
			public double ContractSize
			{
				get
				{
					return contractSize;
				}
				set
				{
					contractSize = value;
				}
			}
		}

		/// <summary>
		/// Result stays null when the reply has no "result" key, so callers must check before
		/// iterating.
		/// </summary>
		public class CatalogDocument
		{
			[JsonProperty("result")]
			public List<CatalogItem> Result
			{
				get
				{
					return items;
				}
				set
				{
					items = value;
				}
			}

			[JsonProperty("jsonrpc")]
			public string JsonRpc
			{
				get
				{
					return jsonRpcVersion;
				}
				set
				{
					jsonRpcVersion = value;
				}
			}

			private List<CatalogItem> items;

			private string jsonRpcVersion;
		}

		public class AuthToken
		{
			[JsonProperty("access_token")]
			public string AccessToken
			{
				get
				{
					return accessToken;
				}
				set
				{
					accessToken = value;
				}
			}

			[JsonProperty("expires_in")]
			public long ExpiresIn
			{
				get
				{
					return expiresIn;
				}
				set
				{
					expiresIn = value;
				}
			}

			[JsonProperty("refresh_token")]
			public string RefreshToken
			{
				get
				{
					return refreshToken;
				}
				set
				{
					refreshToken = value;
				}
			}

			private string accessToken;

			private long expiresIn;

			private string refreshToken;
		}

		public partial class AuthResponse
		{
			[JsonProperty("result")]
			public AuthToken Result
			{
				get
				{
					return token;
				}
				set
				{
					token = value;
				}
			}

			[JsonProperty("jsonrpc")]
			public string JsonRpc
			{
				get
				{
					return jsonRpc;
				}
				set
				{
					jsonRpc = value;
				}
			}

			private AuthToken token;

			private string jsonRpc;
		}

		/// <summary>
		/// Plain Dictionary instances are shared by all callers and carry no locking.
		/// </summary>
		public static Dictionary<string, double> ContractSizes;

		public static Dictionary<string, double> TickSizes;

		/// <summary>
		/// These fields are typed as object but start as strings, so readers must cast or convert
		/// them.
		/// </summary>
		public static object AccessToken;

		public static object ClientId;

		public static object ClientSecret;

		public static object LastReply;

		public static double MinPrice;

		public static double PositionCount;

		public static double Threshold;

		public static long TokenExpiry;

		/// <summary>
		/// Base address of the REST API, from the setting DeribitRestUrl; paths are appended as they are.
		/// </summary>
		public static string BaseUrl;

		static ApiModels()
		{
			ContractSizes = new Dictionary<string, double>();
			TickSizes = new Dictionary<string, double>();
			AccessToken = "";
			ClientId = "";
			ClientSecret = "";
			LastReply = "";
			MinPrice = 0.0;
			PositionCount = 0.0;
			Threshold = 0.0;
			TokenExpiry = 0L;
			// AppSettings returns null when the key is absent, so BaseUrl can be null.
			BaseUrl = System.Configuration.ConfigurationManager.AppSettings["DeribitRestUrl"];
		}
	}
}
