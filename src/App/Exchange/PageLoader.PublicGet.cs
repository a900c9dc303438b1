/*
 * Sends a GET to baseUrl joined with the given path and returns the response body as text, turning
 * any failure into a fixed marker string.
 */
using System;
using System.Net.Http;
using System.Net;
using System.Threading.Tasks;

namespace App.Exchange
{
    internal partial class PageLoader
    {
        public static async Task<string> GetPublicAsync(string url)
        {
            try
            {
                // This setting is process-wide, so it applies to every later connection, not only
                // this request.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                using (HttpClient httpClient = new HttpClient())
                {
                    // The path is appended as is, so any separating slash must already be in
                    // baseUrl or url.
                    using (HttpResponseMessage response = await httpClient.GetAsync(new Uri(baseUrl + url)))
                    {
                        // The status code is not checked, so error pages come back as ordinary
                        // text.
                        string result = await response.Content.ReadAsStringAsync();
                        return result;
                    }
                }
            }
            catch
            {
                // Malformed URIs and network errors both end here, so callers must compare against
                // this marker.
                return "<unreadable>";
            }
        }
    }
}
