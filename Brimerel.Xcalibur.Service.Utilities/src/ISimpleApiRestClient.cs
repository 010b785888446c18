/*
 * Declares the asynchronous REST calls that SimpleApiRestClient implements, returning deserialized
 * results or a stream; its cancellable GET overload is reachable only through the class itself.
 */
using System.IO;
using System.Threading.Tasks;

namespace Brimerel.Xcalibur.Service.Utilities.Net
{
    public interface ISimpleApiRestClient
    {
        Task<Stream> GetFileStream(string inUrl);
        Task<T> GetAsyncMethod<T>(string url, string errorMessage,  params object[] parameters);
        Task<T> PostAsyncMethod<T>(string url, string errorMessage, object parameter);
        /// <summary>
        /// The implementation accepts only status 200 here, while the typed calls accept any
        /// success code.
        /// </summary>
        Task PostAsyncMethod(string url, string errorMessage, object parameter);
        Task<dynamic> PostAsyncReturnDynamic(string url, string errorMessage, object parameter);
        Task<T> DeleteAsyncMethod<T>(string url, string errorMessage);
    }
}
