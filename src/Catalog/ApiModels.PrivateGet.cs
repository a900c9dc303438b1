using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Text;

namespace Catalog
{
    internal partial class ApiModels
    {
        /// <summary>
        /// Отправление GET-запроса по заданному адресу (точке входа АПИ)
        /// </summary>
        /// <param name="url">Точка входа АПИ (биржи)</param>
        /// <returns>Ответ сервера в виде обычного текста формата .json</returns>
        public static async Task<string> SendGetRequestAsync(string url)
        {
            string content = "";

            // Process-wide setting: it changes the protocol for every later connection in the
            // application, not only this request, and leaves TLS 1.2 as the only enabled protocol.
            System.Net.ServicePointManager.SecurityProtocol
                = System.Net.SecurityProtocolType.Tls12; //поддержка защищённого соединения

            try
            {
                // Only an empty string stops here; a null token passes on and the request is
                // sent.
                if (await GetTokenAsync() == "")
                {
                    return Resources2.StringTable.mkFuciWU99(10464) + LastReply;
                }

                using (HttpClient client = new HttpClient())
                {
                    client.DefaultRequestHeaders.Add("user-agent", "application/json");
                    client.DefaultRequestHeaders.Add(Resources2.StringTable.mkFuciWU99(10494), Resources2.StringTable.mkFuciWU99(10524) + AccessToken);
                    // The status code is not checked, so an error reply's body is returned like a
                    // normal one.
                    using (HttpResponseMessage response = await client.GetAsync(new Uri(BaseUrl + url)))
                    {
                        byte[] bytes = await response.Content.ReadAsByteArrayAsync();
                        content = Encoding.UTF8.GetString(bytes, 0, bytes.Length);
                    }
                }
            }
            catch
            {
                // Any failure, including the token request, yields this fixed text instead of
                // throwing.
                content = Resources2.StringTable.mkFuciWU99(9058);
            }

            return content;
        }
    }
}
