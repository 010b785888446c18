using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net.Http;
using System.Dynamic;
using Newtonsoft.Json;
using System.Net;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Brimerel.Xcalibur.Common.Models.Exceptions;
using System;

namespace Brimerel.Xcalibur.Service.Utilities.Net
{
    /// <summary>
    ///     This http is created when we don't have a confidentialclient
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SimpleApiRestClient : ISimpleApiRestClient
    {
        #region Constructor

        /// <summary>
        ///     The Simple api rest client constructor
        /// </summary>
        /// <param name="address"></param>
        public SimpleApiRestClient(string address)
        {
            // Stored unchanged and only parsed when a client is created, so a bad address is found
            // on the first call, not here.
            _baseAddress = address;
        }

        #endregion Constructor

        #region ISimpleApiRestClient Implementation

        /// <summary>
        ///     This method does a HTTPGet async call and returns the data based on the type passed to it
        /// </summary>
        /// <param name="url"></param>
        /// <param name="errorMessage"></param>
        /// <param name="token"></param>
        /// <param name="parameters"></param>
        /// <typeparam name="T"></typeparam>
        /// <returns>data based on the underlying type passed</returns>
        public async Task<T> GetAsyncMethod<T>(string url, string errorMessage, CancellationToken token,
            params object[] parameters)
        {
            using (var client = CreateClient())
            {
                // The url is a composite format string filled from parameters. For example
                // "items/{0}" with 42 gives "items/42". A url with no placeholders is left as it
                // is, and literal braces must be doubled.
                var response = await client.GetAsync(string.Format(url, parameters), token);
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<T>();
                }
                // The error body is read so that the exception carries the server's reply text
                // along with the status and reason.
                var responseContents = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                throw new XcsWebClientException(errorMessage, response.StatusCode, response.ReasonPhrase, responseContents);
            }
        }

        /// <summary>
        ///     This method does a HTTPGet async call and returns the data based on the type passed to it
        /// </summary>
        /// <param name="url"></param>
        /// <param name="errorMessage"></param>
        /// <param name="parameters"></param>
        /// <typeparam name="T"></typeparam>
        /// <returns>data based on the underlying type passed</returns>
        public async Task<T> GetAsyncMethod<T>(string url, string errorMessage, params object[] parameters)
        {
            using (var client = CreateClient())
            {
                // Same as the overload above but without cancellation. The format is applied even
                // when parameters is empty.
                var response = await client.GetAsync(string.Format(url, parameters));
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<T>();
                }
                var responseContents = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                throw new XcsWebClientException(errorMessage, response.StatusCode, response.ReasonPhrase, responseContents);

            }
        }

        /// <summary>
        ///     This method does a HTTPPost async call and returns the data based on the generic type passed to it
        /// </summary>
        /// <param name="url"></param>
        /// <param name="errorMessage"></param>
        /// <param name="parameter"></param>
        /// <typeparam name="T"></typeparam>
        /// <returns>data based on the underlying type passed</returns>
        public async Task<T> PostAsyncMethod<T>(string url, string errorMessage, object parameter)
        {
            using (var client = CreateClient())
            {
                // The parameter is sent as the JSON request body, and url is used without any
                // formatting.
                var response = await client.PostAsJsonAsync(url, parameter);
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<T>();
                }
                var responseContents = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                throw new XcsWebClientException(errorMessage, response.StatusCode, response.ReasonPhrase, responseContents);
            }
        }

        /// <summary>
        ///     This method does a HTTPPost async call and expects an OK status in return
        /// </summary>
        /// <param name="url"></param>
        /// <param name="errorMessage"></param>
        /// <param name="parameter"></param>
        public async Task PostAsyncMethod(string url, string errorMessage, object parameter)
        {
            using (var client = CreateClient())
            {       
                var response = await client.PostAsJsonAsync(url, parameter);
                // Only exactly 200 counts as success here. Any other 2xx, such as 204 or 201,
                // throws even though the typed overloads would accept it.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    return;
                }
                var responseContents = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                throw new XcsWebClientException(errorMessage, response.StatusCode, response.ReasonPhrase, responseContents);
            }
        }

        public async Task<dynamic> PostAsyncReturnDynamic(string url, string errorMessage, object parameter)
        {
            using (var client = CreateClient())
            {
                var response = await client.PostAsJsonAsync(url, parameter).ConfigureAwait(false);
                if (response.IsSuccessStatusCode)
                {
                    var strContent = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    // The reply is parsed as a JSON object into an ExpandoObject, so a reply that
                    // is a bare JSON array or value fails to deserialize here.
                    return JsonConvert.DeserializeObject<ExpandoObject>(strContent);
                }
                var responseContents = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                throw new XcsWebClientException(errorMessage, response.StatusCode, response.ReasonPhrase, responseContents);
            }
        }

        /// <summary>
        ///     This method does a HTTPDelete async call and returns the data based on the generic type passed to it
        /// </summary>
        /// <param name="url"></param>
        /// <param name="errorMessage"></param>
        /// <typeparam name="T"></typeparam>
        /// <returns>data based on the underlying type passed</returns>
        public async Task<T> DeleteAsyncMethod<T>(string url, string errorMessage)
        {
            using (var client = CreateClient())
            {
                // A successful reply must have a JSON body that can be read as T.
                var response = await client.DeleteAsync(url);
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsJsonAsync<T>();
                }
                var responseContents = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                throw new XcsWebClientException(errorMessage, response.StatusCode, response.ReasonPhrase, responseContents);
            }
        }

        /// <summary>
        ///     This gets the file stream given the url to it
        /// </summary>
        /// <param name="inUrl"></param>
        /// <returns>file as a stream</returns>
        public async Task<Stream> GetFileStream(string inUrl)
        {
            // This client has no base address, so inUrl must be absolute. The success status is
            // never checked, so an error reply comes back as a stream of its body.
            using (var client = new HttpClient())
            {
                var response = await client.GetAsync(inUrl);
                // The stream is returned after the client is disposed, so the caller reads content
                // whose client is already gone.
                return await response.Content.ReadAsStreamAsync();
            }
        }

        #endregion ISimpleApiRestClient Implementation

        #region private section

        private readonly string _baseAddress;

        /// <summary>
        ///     Gets the HTTP client object that contains the client connectory information
        /// </summary>
        /// <returns>HTTP client object</returns>
        private HttpClient CreateClient()
        {
            // Every call builds a new client from the stored address, so a relative url passed to
            // the methods resolves against it. The address must be absolute, or the Uri
            // constructor throws on each call.
            var client = new HttpClient {BaseAddress = new System.Uri(_baseAddress)};
            client.DefaultRequestHeaders.Accept.Clear();
            // Replaces any default Accept entries so that the only type asked of the server is
            // JSON.
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            return client;
        }

        #endregion private section
    }
}
