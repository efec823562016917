// Stand-in for the online services (documents and in-tray, superannuation, single-touch payroll, notifications and
// email, online invoices, feature settings, merchant configuration): one HTTP server on 127.0.0.1 that keeps what
// clients send in memory and answers from it. A path's last segment is an item's id, the rest its collection. A body
// that is not JSON (an uploaded file) is kept as its bytes and content type, and read back as they were.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace VALNEVIK.ARLive.ServiceBridge.Stubs
{
    public sealed class OnlineServicesStandIn : IDisposable
    {
        private readonly Dictionary<string, Dictionary<string, JsonNode>> collections = new Dictionary<string, Dictionary<string, JsonNode>>();
        private readonly ConcurrentDictionary<string, (byte[] Bytes, string ContentType)> files = new ConcurrentDictionary<string, (byte[] Bytes, string ContentType)>();
        private readonly WebApplication app;

        public OnlineServicesStandIn()
        {
            var builder = WebApplication.CreateSlimBuilder();
            builder.WebHost.UseUrls("http://127.0.0.1:0");
            builder.Logging.ClearProviders();
            app = builder.Build();
            app.Run(Handle);
            app.StartAsync().GetAwaiter().GetResult();
            BaseUrl = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
        }

        public string BaseUrl { get; }

        public void Dispose()
        {
            app.StopAsync().GetAwaiter().GetResult();
        }

        private async Task Handle(HttpContext http)
        {
            var path = http.Request.Path.Value.Trim('/');
            var split = path.LastIndexOf('/');
            var collection = split < 0 ? "" : path.Substring(0, split);
            var id = path.Substring(split + 1);
            var body = new MemoryStream();
            await http.Request.Body.CopyToAsync(body);
            if (http.Request.ContentType != null && !http.Request.HasJsonContentType())
            {
                files[path] = (body.ToArray(), http.Request.ContentType);
                return;
            }

            if (http.Request.Method == "GET" && files.TryGetValue(path, out var file))
            {
                http.Response.ContentType = file.ContentType;
                await http.Response.Body.WriteAsync(file.Bytes);
                return;
            }

            JsonNode answer;
            lock (collections)
            {
                answer = Answer(http.Request.Method, path, collection, id, body.Length > 0 ? JsonNode.Parse(body.ToArray()) : null);
            }

            if (answer == null)
            {
                http.Response.StatusCode = StatusCodes.Status404NotFound;
                return;
            }

            http.Response.ContentType = "application/json";
            await http.Response.WriteAsync(answer.ToJsonString());
        }

        /// <summary>
        /// Create (POST to a collection, which gives the item an id unless it has one), read one or a list (GET),
        /// replace (PUT) and delete (DELETE); null where nothing is held.
        /// </summary>
        private JsonNode Answer(string method, string path, string collection, string id, JsonNode body)
        {
            var items = collections.GetValueOrDefault(collection);
            switch (method)
            {
                case "POST":
                    if (body is JsonObject item)
                    {
                        item["id"] ??= Guid.NewGuid().ToString();
                        return Store(path, item["id"].ToString(), item);
                    }

                    return Store(path, Guid.NewGuid().ToString(), body);
                case "PUT":
                    return Store(collection, id, body);
                case "DELETE":
                    return items != null && items.Remove(id) ? new JsonObject() : null;
                default:
                    if (items != null && items.TryGetValue(id, out var found))
                    {
                        return found.DeepClone();
                    }

                    return collections.TryGetValue(path, out var list) ? new JsonArray(list.Values.Select(v => v.DeepClone()).ToArray()) : null;
            }
        }

        private JsonNode Store(string collection, string id, JsonNode item)
        {
            if (!collections.TryGetValue(collection, out var items))
            {
                collections[collection] = items = new Dictionary<string, JsonNode>();
            }

            items[id] = item;
            return item?.DeepClone();
        }
    }
}
