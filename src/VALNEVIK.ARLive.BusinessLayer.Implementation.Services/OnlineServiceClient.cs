/*
 * Sends JSON requests to one service. Each call joins a path to the base URL, adds a bearer token
 * when one was given, serializes any body and reads the reply as T. A 404 reply gives default. Any
 * other non-success status throws HttpRequestException. The options use web defaults (camelCase,
 * case-insensitive) plus the converter that turns VALNEVIK interfaces into dictionary-backed
 * proxies.
 */
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;

namespace VALNEVIK.ARLive.BusinessLayer.Implementation.Services
{
    /// <summary>
    /// JSON over HTTP to one online service, under the base URL that the configuration gives it.
    /// </summary>
    public class OnlineServiceClient
    {
        /// <summary>
        /// One HttpClient is shared by all instances; the token goes on each request instead, so
        /// clients with different tokens don't interfere.
        /// </summary>
        private static readonly HttpClient Http = new HttpClient();

        public static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions(JsonSerializerDefaults.Web)
        {
            Converters = { new ARLiveDynamicTypeJsonConverter() }
        };

        private readonly string baseUrl;
        private readonly string authToken;

        public OnlineServiceClient(string baseUrl, string authToken = null)
        {
            this.baseUrl = baseUrl.TrimEnd('/');
            this.authToken = authToken;
        }

        public string Url(string path)
        {
            // Trimming on both sides keeps exactly one slash: base "a/b/" with path "/c" gives
            // "a/b/c".
            return baseUrl + "/" + path.TrimStart('/');
        }

        /// <summary>
        /// Returns default when the service holds nothing at the path.
        /// </summary>
        public T Get<T>(string path)
        {
            return Send<T>(HttpMethod.Get, path, null);
        }

        public T Post<T>(string path, object body)
        {
            return Send<T>(HttpMethod.Post, path, body);
        }

        public T Put<T>(string path, object body)
        {
            return Send<T>(HttpMethod.Put, path, body);
        }

        /// <summary>
        /// Returns false when the service held nothing at the path.
        /// </summary>
        public bool Delete(string path)
        {
            // A 404 gives a null JsonElement and so false.
            return Send<JsonElement?>(HttpMethod.Delete, path, null) != null;
        }

        private T Send<T>(HttpMethod method, string path, object body)
        {
            using var request = new HttpRequestMessage(method, Url(path));
            if (authToken != null)
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", authToken);
            }

            if (body != null)
            {
                // The proxy's runtime type derives from ARLiveDynamicType, so the converter takes
                // it and writes its InterfaceType's properties.
                request.Content = new StringContent(JsonSerializer.Serialize(body, body.GetType(), JsonOptions), Encoding.UTF8, "application/json");
            }

            // Send is synchronous, so each call blocks its thread until the reply arrives.
            using var response = Http.Send(request);
            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                return default;
            }

            response.EnsureSuccessStatusCode();
            using var stream = response.Content.ReadAsStream();
            return JsonSerializer.Deserialize<T>(stream, JsonOptions);
        }
    }
}
