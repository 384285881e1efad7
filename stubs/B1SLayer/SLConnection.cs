// Stand-in for B1SLayer, the SAP Business One Service Layer client: a plain host stand-in over HttpClient and
// Newtonsoft.Json. It logs in at <root>/Login with the company, user, password and language it was given, keeps the
// session cookie, and sends each request as JSON to <root>/<resource>; an error answer becomes an SLException
// carrying the Service Layer's error code and message.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace B1SLayer
{
    public class SLConnection
    {
        readonly CookieContainer _cookies = new CookieContainer();
        readonly HttpClient _http;
        bool _logado;

        public SLConnection(string serviceLayerRoot, string companyDB, string userName, string userPassword, int? language = null)
        {
            ServiceLayerRoot = new Uri(serviceLayerRoot.TrimEnd('/') + "/");
            CompanyDB = companyDB;
            UserName = userName;
            UserPassword = userPassword;
            Language = language;
            _http = new HttpClient(new HttpClientHandler { CookieContainer = _cookies });
        }

        public Uri ServiceLayerRoot { get; }
        public string CompanyDB { get; }
        public string UserName { get; }
        public string UserPassword { get; }
        public int? Language { get; }

        public SLRequest Request(string resource) => new SLRequest(this, resource);
        public SLRequest Request(string resource, object id) =>
            new SLRequest(this, id is string texto ? $"{resource}('{texto.Replace("'", "''")}')" : $"{resource}({id})");

        public async Task LoginAsync()
        {
            var corpo = new JObject { ["CompanyDB"] = CompanyDB, ["UserName"] = UserName, ["Password"] = UserPassword };
            if (Language.HasValue) corpo["Language"] = Language.Value;
            await SendRawAsync(HttpMethod.Post, "Login", new StringContent(corpo.ToString(), Encoding.UTF8, "application/json"), false);
            _logado = true;
        }

        public async Task LogoutAsync()
        {
            if (!_logado) return;
            await SendRawAsync(HttpMethod.Post, "Logout", null, false);
            _logado = false;
        }

        /// <summary>Uploads the files as one attachment entry (Attachments2) and returns it.</summary>
        public async Task<SLAttachment> PostAttachmentsAsync(IDictionary<string, byte[]> files)
        {
            var multipart = new MultipartFormDataContent();
            foreach (var arquivo in files)
                multipart.Add(new ByteArrayContent(arquivo.Value), "files", arquivo.Key);
            var resposta = await SendRawAsync(HttpMethod.Post, "Attachments2", multipart, true);
            return JsonConvert.DeserializeObject<SLAttachment>(resposta)!;
        }

        internal async Task<string> SendRawAsync(HttpMethod metodo, string resource, HttpContent? conteudo, bool precisaDeLogin)
        {
            if (precisaDeLogin && !_logado)
                await LoginAsync();
            var mensagem = new HttpRequestMessage(metodo, new Uri(ServiceLayerRoot, resource)) { Content = conteudo };
            var resposta = await _http.SendAsync(mensagem).ConfigureAwait(false);
            var texto = resposta.Content == null ? "" : await resposta.Content.ReadAsStringAsync().ConfigureAwait(false);
            if (!resposta.IsSuccessStatusCode)
                throw SLException.From(resposta.StatusCode, texto);
            return texto;
        }
    }

    public class SLRequest
    {
        readonly SLConnection _connection;
        readonly string _resource;

        internal SLRequest(SLConnection connection, string resource)
        {
            _connection = connection;
            _resource = resource;
        }

        public string Resource => _resource;

        static HttpContent Json(object data) =>
            new StringContent(data is string texto ? texto : JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");

        public async Task<T> GetAsync<T>() =>
            Ler<T>(await _connection.SendRawAsync(HttpMethod.Get, _resource, null, true));

        public Task<string> GetStringAsync() => _connection.SendRawAsync(HttpMethod.Get, _resource, null, true);

        public async Task<T> PostAsync<T>(object data) =>
            Ler<T>(await _connection.SendRawAsync(HttpMethod.Post, _resource, Json(data), true));

        public Task PostAsync(object? data = null) =>
            _connection.SendRawAsync(HttpMethod.Post, _resource, data == null ? null : Json(data), true);

        public Task PatchAsync(object data) => _connection.SendRawAsync(new HttpMethod("PATCH"), _resource, Json(data), true);

        public Task PutAsync(object data) => _connection.SendRawAsync(HttpMethod.Put, _resource, Json(data), true);

        public Task DeleteAsync() => _connection.SendRawAsync(HttpMethod.Delete, _resource, null, true);

        // Collections answer with {"value": [...]}: a list type reads that array.
        static T Ler<T>(string texto)
        {
            if (string.IsNullOrWhiteSpace(texto)) return default!;
            var token = JToken.Parse(texto);
            if (token is JObject objeto && objeto["value"] is JArray lista && typeof(System.Collections.IEnumerable).IsAssignableFrom(typeof(T)) && typeof(T) != typeof(string))
                return lista.ToObject<T>()!;
            return token.ToObject<T>()!;
        }

        /// <summary>The answer is read as T either way (a list type reads a collection's array).</summary>
        public Task<T> PostAsync<T>(object data, bool unwrapCollection) => PostAsync<T>(data);
    }

    public partial class SLAttachment
    {
        public int AbsoluteEntry { get; set; }
    }

    public partial class SLException : Exception
    {
        public SLException(string message, SLErrorDetails errorDetails, HttpStatusCode statusCode) : base(message)
        {
            ErrorDetails = errorDetails;
            StatusCode = statusCode;
            HResult = errorDetails.Code;
        }

        public SLErrorDetails ErrorDetails { get; }
        public HttpStatusCode StatusCode { get; }

        internal static SLException From(HttpStatusCode statusCode, string texto)
        {
            SLErrorDetails? detalhes = null;
            try { detalhes = JObject.Parse(texto)["error"]?.ToObject<SLErrorDetails>(); } catch (JsonException) { }
            detalhes ??= new SLErrorDetails { Code = (int)statusCode, Message = new SLErrorMessage { Value = texto } };
            return new SLException(detalhes.Message?.Value ?? statusCode.ToString(), detalhes, statusCode);
        }
    }

    public partial class SLErrorDetails
    {
        [JsonProperty("code")] public int Code { get; set; }
        [JsonProperty("message")] public SLErrorMessage Message { get; set; } = new SLErrorMessage();
    }

    public partial class SLErrorMessage
    {
        [JsonProperty("lang")] public string Lang { get; set; } = "";
        [JsonProperty("value")] public string Value { get; set; } = "";
        public override string ToString() => Value;
    }
}
