// Stand-in for Nancy's responses: status codes, Response, JSON and file responses (Newtonsoft.Json serialises),
// and the module's response formatter (Response.AsJson).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Nancy.Responses;

namespace Nancy
{
    /// <summary>
    /// Only a subset of Nancy's status codes is defined; other numbers still pass through the int
    /// conversion as undefined enum values.
    /// </summary>
    public enum HttpStatusCode
    {
        Continue = 100,
        OK = 200,
        Created = 201,
        Accepted = 202,
        NoContent = 204,
        MovedPermanently = 301,
        SeeOther = 303,
        NotModified = 304,
        BadRequest = 400,
        Unauthorized = 401,
        Forbidden = 403,
        NotFound = 404,
        MethodNotAllowed = 405,
        NotAcceptable = 406,
        Conflict = 409,
        UnprocessableEntity = 422,
        InternalServerError = 500,
        NotImplemented = 501,
        ServiceUnavailable = 503
    }

    public partial class Response
    {
        public static readonly Action<Stream> NoBody = _ => { };

        public HttpStatusCode StatusCode { get; set; } = HttpStatusCode.OK;
        public string ContentType { get; set; } = "text/html";
        public IDictionary<string, string> Headers { get; set; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public Action<Stream> Contents { get; set; } = NoBody;
        public string ReasonPhrase { get; set; }

        public static implicit operator Response(HttpStatusCode statusCode) => new Response { StatusCode = statusCode };
        public static implicit operator Response(int statusCode) => new Response { StatusCode = (HttpStatusCode)statusCode };

        /// <summary>
        /// Strings get text/plain here, where Nancy's string conversion answers text/html.
        /// </summary>
        public static implicit operator Response(string contents) => new Response
        {
            ContentType = "text/plain; charset=utf-8",
            Contents = s => { var b = Encoding.UTF8.GetBytes(contents ?? ""); s.Write(b, 0, b.Length); }
        };
    }

    public static partial class ResponseExtensions
    {
        public static Response WithHeader(this Response response, string header, string value)
        {
            response.Headers[header] = value;
            return response;
        }

        public static Response WithStatusCode(this Response response, HttpStatusCode statusCode)
        {
            response.StatusCode = statusCode;
            return response;
        }
    }

    public partial interface IResponseFormatter
    {
        NancyContext Context { get; }
        INancyEnvironment Environment { get; }
    }

    public partial class DefaultResponseFormatter : IResponseFormatter
    {
        public DefaultResponseFormatter(NancyContext context) => Context = context;
        public NancyContext Context { get; }
        public INancyEnvironment Environment => Context?.Environment ?? DefaultNancyEnvironment.Instance;
    }

    public static partial class FormatterExtensions
    {
        public static Response AsJson<TModel>(this IResponseFormatter formatter, TModel model, HttpStatusCode statusCode = HttpStatusCode.OK) =>
            new JsonResponse<TModel>(model, new DefaultJsonSerializer(formatter.Environment), formatter.Environment) { StatusCode = statusCode };
    }
}

namespace Nancy.Responses
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Serialization;

    public partial interface ISerializer
    {
        void Serialize<TModel>(string contentType, TModel model, Stream outputStream);
    }

    /// <summary>JSON with camel-cased property names (dictionary keys kept as they are).</summary>
    public partial class DefaultJsonSerializer : ISerializer
    {
        private static readonly JsonSerializerSettings Configuracao = new JsonSerializerSettings
        {
            ContractResolver = new CamelCasePropertyNamesContractResolver { NamingStrategy = new CamelCaseNamingStrategy { ProcessDictionaryKeys = false } },
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore
        };

        /// <summary>
        /// The environment is ignored, so casing and the other JSON options are fixed here instead
        /// of being read from the environment's JSON configuration as Nancy's serializer does.
        /// </summary>
        public DefaultJsonSerializer(INancyEnvironment environment)
        {
        }

        public void Serialize<TModel>(string contentType, TModel model, Stream outputStream)
        {
            var texto = JsonConvert.SerializeObject(model, Configuracao);
            var bytes = new UTF8Encoding(false).GetBytes(texto);
            outputStream.Write(bytes, 0, bytes.Length);
        }
    }

    public partial class JsonResponse : Response
    {
        public JsonResponse(object model, ISerializer serializer, INancyEnvironment environment)
        {
            ContentType = "application/json; charset=utf-8";
            Contents = stream => serializer.Serialize(ContentType, model, stream);
        }
    }

    public partial class JsonResponse<TModel> : JsonResponse
    {
        public JsonResponse(TModel model, ISerializer serializer, INancyEnvironment environment) : base(model, serializer, environment)
        {
        }
    }

    /// <summary>Sends a file from disk; 404 when it does not exist.</summary>
    public partial class GenericFileResponse : Response
    {
        public GenericFileResponse(string filePath, NancyContext context) : this(filePath, MimeDe(filePath), context)
        {
        }

        public GenericFileResponse(string filePath, string contentType, NancyContext context)
        {
            Filename = Path.GetFileName(filePath ?? string.Empty);
            ContentType = contentType;
            // The path is used as given, without the root-path and safe-path checks that Nancy's
            // GenericFileResponse makes before serving a file.
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
            {
                StatusCode = HttpStatusCode.NotFound;
                return;
            }
            Headers["Content-Disposition"] = "attachment; filename=" + Filename;
            Contents = stream =>
            {
                using var arquivo = File.OpenRead(filePath);
                arquivo.CopyTo(stream);
            };
        }

        public string Filename { get; protected set; }

        /// <summary>
        /// Only five extensions are known here, while Nancy looks the type up in its full MIME
        /// table.
        /// </summary>
        private static string MimeDe(string caminho) =>
            Path.GetExtension(caminho ?? "").ToLowerInvariant() switch
            {
                ".pdf" => "application/pdf",
                ".json" => "application/json",
                ".txt" => "text/plain",
                ".html" => "text/html",
                _ => "application/octet-stream"
            };
    }
}
