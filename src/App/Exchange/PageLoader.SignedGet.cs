/*
 * Sends an authenticated GET request and returns the response body as text, or a fixed fallback
 * string if any step throws. A new nonce is joined with a prefix and the relative url, signed with
 * ApiSecret, and sent with ApiKey as default headers on a new HttpClient that targets baseUrl plus
 * url.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace App.Exchange
{
    internal partial class PageLoader
    {
        internal static async Task<string> GetSignedAsync(string url, string json)
        {
            string result = Resources2.StringTable.mkFuciWU99(9014);
            // This sets a process-wide value that affects other connections as well, and it
            // replaces any protocols enabled earlier.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            try
            {
                // The same nonce goes into the signed input and into a header, so that both carry
                // one value.
                string nonce = NextNonce().ToString();
                // The signed text is prefix, url and nonce joined with no separators, and the base
                // url is not part of it.
                string signingInput = string.Concat(Resources2.StringTable.mkFuciWU99(9244), url, nonce);
                byte[] hashBytes = ComputeHmacSha256(Encoding.UTF8.GetBytes((string)ApiSecret), Encoding.UTF8.GetBytes(signingInput));
                string signature = BytesToHex(hashBytes);
                byte[] bodyBytes = Encoding.UTF8.GetBytes(json);

                ByteArrayContent bodyContent = new ByteArrayContent(bodyBytes);
                bodyContent.Headers.ContentType = new MediaTypeHeaderValue(Resources2.StringTable.mkFuciWU99(9096));
                bodyContent.Headers.Add(Resources2.StringTable.mkFuciWU99(9132), nonce);
                bodyContent.Headers.Add(Resources2.StringTable.mkFuciWU99(9154), (string)ApiKey);
                bodyContent.Headers.Add(Resources2.StringTable.mkFuciWU99(9172), signature);

                using (HttpClient client = new HttpClient())
                {
                    client.DefaultRequestHeaders.Add(Resources2.StringTable.mkFuciWU99(9218), Resources2.StringTable.mkFuciWU99(9096));
                    client.DefaultRequestHeaders.Add(Resources2.StringTable.mkFuciWU99(9132), nonce);
                    client.DefaultRequestHeaders.Add(Resources2.StringTable.mkFuciWU99(9154), (string)ApiKey);
                    client.DefaultRequestHeaders.Add(Resources2.StringTable.mkFuciWU99(9172), signature);

                    using (HttpResponseMessage response = await client.GetAsync(new Uri(baseUrl + url)))
                    {
                        byte[] responseBytes = await response.Content.ReadAsByteArrayAsync();
                        // The body is decoded as UTF-8 whatever the status code, so error
                        // responses come back as text too.
                        result = Encoding.UTF8.GetString(responseBytes, 0, responseBytes.Length);
                    }
                }
            }
            catch
            {
                // Network errors, header errors and signing errors all end here instead of
                // reaching the caller.
                result = Resources2.StringTable.mkFuciWU99(9058);
            }
            return result;
        }
    }
}
