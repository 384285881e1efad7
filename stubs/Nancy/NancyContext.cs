// Stand-in for Nancy's request context, request, URL, headers and environment.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Claims;

namespace Nancy
{
    public partial interface INancyEnvironment
    {
    }

    public partial class DefaultNancyEnvironment : INancyEnvironment
    {
        public static readonly DefaultNancyEnvironment Instance = new DefaultNancyEnvironment();
    }

    public partial class NancyContext
    {
        public Request Request { get; set; }
        public Response Response { get; set; }
        public ClaimsPrincipal CurrentUser { get; set; }
        public INancyEnvironment Environment { get; set; } = DefaultNancyEnvironment.Instance;
        public IDictionary<string, object> Items { get; } = new Dictionary<string, object>();
    }

    public partial class Url
    {
        public string Scheme { get; set; } = "http";
        public string HostName { get; set; }
        public int? Port { get; set; }
        public string BasePath { get; set; } = string.Empty;
        public string Path { get; set; } = "/";
        public string Query { get; set; } = string.Empty;

        public override string ToString() =>
            $"{Scheme}://{HostName}{(Port.HasValue ? ":" + Port : "")}{BasePath}{Path}{(string.IsNullOrEmpty(Query) ? "" : (Query.StartsWith("?") ? Query : "?" + Query))}";

        public static implicit operator string(Url url) => url?.ToString();
    }

    public partial class RequestHeaders
    {
        private readonly Dictionary<string, IEnumerable<string>> _headers;

        public RequestHeaders(IDictionary<string, IEnumerable<string>> headers)
        {
            _headers = new Dictionary<string, IEnumerable<string>>(headers, StringComparer.OrdinalIgnoreCase);
        }

        public IEnumerable<string> this[string name] =>
            _headers.TryGetValue(name, out var valores) ? valores : Enumerable.Empty<string>();

        /// <summary>The raw Authorization header, or empty.</summary>
        public string Authorization => this["Authorization"].FirstOrDefault() ?? string.Empty;
        public string ContentType => this["Content-Type"].FirstOrDefault() ?? string.Empty;
    }

    public partial class Request
    {
        public Request(string method, Url url, Stream body, IDictionary<string, IEnumerable<string>> headers, DynamicDictionary query)
        {
            Method = method;
            Url = url;
            Body = body ?? new MemoryStream();
            Headers = new RequestHeaders(headers ?? new Dictionary<string, IEnumerable<string>>());
            // Query is kept as given and never parsed from Url.Query; Nancy's Request builds it
            // from the URL's query string.
            Query = query ?? new DynamicDictionary();
        }

        public string Method { get; }
        public Url Url { get; }
        public string Path => Url.Path;
        public Stream Body { get; }
        public RequestHeaders Headers { get; }
        public dynamic Query { get; }
    }
}
