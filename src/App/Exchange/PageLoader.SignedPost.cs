/*
 * Posts JSON to a path under baseUrl with an HMAC-SHA256 signature, keyed by ApiSecret, over a
 * table prefix, the path, a fresh nonce and the body. The nonce, ApiKey and hex signature go out
 * as content headers, and the reply body is decoded as UTF-8.
 */
using StringTable = Resources2.StringTable;

using System;
using System.Threading.Tasks;
using System.Net.Http;
using System.Text;

namespace App.Exchange
{
    partial class PageLoader
    {
        static async Task<string> PostSignedAsync(string url, string json)
        {
            string resp;
            // This setting applies to the whole process, not just this request.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            try
            {
                string nonce = NextNonce().ToString();
                // Because the nonce is part of the signed input, repeated calls with the same url
                // and json still sign different input.
                string signingInput = string.Concat(StringTable.Get(9084), url, nonce, json);

                byte[] hashBytes = ComputeHmacSha256(Encoding.UTF8.GetBytes((string)ApiSecret), Encoding.UTF8.GetBytes(signingInput));
                string hmac = BytesToHex(hashBytes);

                byte[] jsonBytes = Encoding.UTF8.GetBytes(json);
                var httpContent = new ByteArrayContent(jsonBytes);

                httpContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(StringTable.Get(9096));

                httpContent.Headers.Add(StringTable.Get(9132), nonce);
                httpContent.Headers.Add(StringTable.Get(9154), (string)ApiKey);
                httpContent.Headers.Add(StringTable.Get(9172), hmac);

                using (HttpClient httpClient = new HttpClient())
                {
                    using (HttpResponseMessage response = await httpClient.PostAsync(new Uri(baseUrl + url), httpContent))
                    {
                        byte[] buf = await response.Content.ReadAsByteArrayAsync();
                        resp = Encoding.UTF8.GetString(buf, 0, buf.Length);
                    }
                }
            }
            catch
            {
                // On any failure in signing, sending or reading, callers get this string instead
                // of an exception.
                resp = StringTable.Get(9058);
            }
            return resp;
        }
    }
}
