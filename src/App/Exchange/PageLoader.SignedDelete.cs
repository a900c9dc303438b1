/*
 * Sends an HMAC-signed HTTP DELETE and returns the response body as text. DeleteSignedAsync takes
 * a nonce from NextNonce, signs a fixed prefix plus the relative url and nonce with ApiSecret,
 * then sends the nonce, ApiKey and signature as request headers to baseUrl plus url. Failures
 * yield a fixed fallback string instead of an exception.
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
    public static async Task<string> DeleteSignedAsync(string url, string json)
    {
      string responseText = Strings.ResourceLookup.mkFuciWU99(9014);
      // This sets the process-wide ServicePointManager protocol, so it affects every other
      // connection too.
      ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
      try
      {
        // The same nonce string goes into both the signed input and the header, so the server can
        // recompute the signature.
        string requestNonce = NextNonce().ToString();
        string signingInput = Strings.ResourceLookup.mkFuciWU99(9202) + url + requestNonce;
        var hashBytes = ComputeHmacSha256(Encoding.UTF8.GetBytes((string)ApiSecret), Encoding.UTF8.GetBytes(signingInput));
        string signature = BytesToHex(hashBytes);
        byte[] bodyBytes = Encoding.UTF8.GetBytes(json);
        ByteArrayContent bodyContent = new ByteArrayContent(bodyBytes);
        bodyContent.Headers.ContentType = new MediaTypeHeaderValue(Strings.ResourceLookup.mkFuciWU99(9096));
        bodyContent.Headers.Add(Strings.ResourceLookup.mkFuciWU99(9132), requestNonce);
        bodyContent.Headers.Add(Strings.ResourceLookup.mkFuciWU99(9154), (string)ApiKey);
        bodyContent.Headers.Add(Strings.ResourceLookup.mkFuciWU99(9172), signature);
        using (HttpClient client = new HttpClient())
        {
          client.DefaultRequestHeaders.Add(Strings.ResourceLookup.mkFuciWU99(9218), Strings.ResourceLookup.mkFuciWU99(9096));
          client.DefaultRequestHeaders.Add(Strings.ResourceLookup.mkFuciWU99(9132), requestNonce);
          client.DefaultRequestHeaders.Add(Strings.ResourceLookup.mkFuciWU99(9154), (string)ApiKey);
          client.DefaultRequestHeaders.Add(Strings.ResourceLookup.mkFuciWU99(9172), signature);
          // Only url is signed, not baseUrl. A non-success status does not throw, so its body is
          // returned like a success.
          using (HttpResponseMessage response = await client.DeleteAsync(new Uri(baseUrl + url)))
          {
            byte[] responseBytes = await response.Content.ReadAsByteArrayAsync();
            responseText = Encoding.UTF8.GetString(responseBytes, 0, responseBytes.Length);
          }
        }
      }
      catch
      {
        // Network failures and any other exception end here.
        responseText = Strings.ResourceLookup.mkFuciWU99(9058);
      }
      return responseText;
    }
  }
}
