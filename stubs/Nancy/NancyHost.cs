// Stand-in for Nancy.Hosting.Self: a self host over the framework's HttpListener. At start it finds every NancyModule
// in the loaded assemblies and reads their routes; each request gets a fresh module (as Nancy builds one per request),
// its Before pipeline, the route, its After pipeline, and the response written back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;

namespace Nancy.Hosting.Self
{
    public partial class UrlReservations
    {
        /// <summary>
        /// Ignored by this stub, which never creates a URL reservation; Nancy's self host, with
        /// CreateAutomatically set, tries to add the reservation when starting fails for lack of
        /// rights.
        /// </summary>
        public bool CreateAutomatically { get; set; }
        public string User { get; set; }
    }

    public partial class HostConfiguration
    {
        public UrlReservations UrlReservations { get; set; } = new UrlReservations();
        public Action<Exception> UnhandledExceptionCallback { get; set; } = e => { };
        /// <summary>
        /// Never read by this stub, so prefixes are registered exactly as given; Nancy's self host,
        /// with this option on (its default), registers localhost URIs under the "+" wildcard
        /// instead.
        /// </summary>
        public bool RewriteLocalhost { get; set; }
    }

    public partial class NancyHost : IDisposable
    {
        private readonly HostConfiguration _configuracao;
        private readonly Uri[] _baseUris;
        private HttpListener _listener;
        private List<RotaDoModulo> _rotas;

        private sealed class RotaDoModulo
        {
            public Type Modulo;
            public int Indice;
            public string Metodo;
            public Regex Padrao;
            public int Literais;
        }

        public NancyHost(HostConfiguration configuration, params Uri[] baseUris)
        {
            _configuracao = configuration ?? new HostConfiguration();
            _baseUris = baseUris;
        }

        public NancyHost(params Uri[] baseUris) : this(new HostConfiguration(), baseUris)
        {
        }

        public void Start()
        {
            _rotas = DescobrirRotas();
            _listener = new HttpListener();
            foreach (var uri in _baseUris)
            {
                var prefixo = uri.ToString();
                _listener.Prefixes.Add(prefixo.EndsWith("/") ? prefixo : prefixo + "/");
            }
            _listener.Start();
            _listener.BeginGetContext(AoReceber, _listener);
        }

        public void Stop()
        {
            var listener = _listener;
            _listener = null;
            if (listener == null) return;
            try { listener.Stop(); listener.Close(); } catch (ObjectDisposedException) { }
        }

        public void Dispose() => Stop();

        private List<RotaDoModulo> DescobrirRotas()
        {
            var rotas = new List<RotaDoModulo>();
            // Only types with a public parameterless constructor become modules here, so modules
            // that take constructor dependencies are skipped, while Nancy builds modules through
            // its container.
            var tipos = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); } })
                .Where(t => typeof(NancyModule).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null);
            foreach (var tipo in tipos)
            {
                NancyModule modulo;
                try
                {
                    modulo = (NancyModule)Activator.CreateInstance(tipo);
                }
                catch (Exception e)
                {
                    _configuracao.UnhandledExceptionCallback?.Invoke(e.InnerException ?? e);
                    continue;
                }
                for (var i = 0; i < modulo.Routes.Count; i++)
                {
                    var rota = modulo.Routes[i];
                    var segmentos = rota.Path.Trim('/').Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                    var padrao = "^/" + string.Join("/", segmentos.Select(s =>
                        Regex.Replace(Regex.Escape(s).Replace(@"\{", "{"), @"\{(\w+)}", m => $"(?<{m.Groups[1].Value}>[^/]+?)"))) + "/?$";
                    rotas.Add(new RotaDoModulo
                    {
                        Modulo = tipo,
                        Indice = i,
                        Metodo = rota.Method,
                        Padrao = new Regex(padrao, RegexOptions.IgnoreCase),
                        Literais = segmentos.Count(s => !s.Contains("{"))
                    });
                }
            }
            return rotas;
        }

        private void AoReceber(IAsyncResult resultado)
        {
            var listener = (HttpListener)resultado.AsyncState;
            HttpListenerContext contexto;
            try
            {
                contexto = listener.EndGetContext(resultado);
            }
            catch (Exception e) when (e is ObjectDisposedException || e is HttpListenerException || e is InvalidOperationException)
            {
                return;
            }
            if (_listener != null) listener.BeginGetContext(AoReceber, listener);
            ThreadPool.QueueUserWorkItem(_ => Atender(contexto));
        }

        private void Atender(HttpListenerContext http)
        {
            try
            {
                var nancyContext = CriarContexto(http.Request);
                nancyContext.Response = Processar(nancyContext);
                Escrever(nancyContext.Response, http.Response);
            }
            catch (Exception e)
            {
                _configuracao.UnhandledExceptionCallback?.Invoke(e);
                try { http.Response.StatusCode = 500; http.Response.Close(); } catch (Exception) { }
            }
        }

        private NancyContext CriarContexto(HttpListenerRequest requisicao)
        {
            var corpo = new MemoryStream();
            if (requisicao.HasEntityBody) requisicao.InputStream.CopyTo(corpo);
            corpo.Position = 0;
            var cabecalhos = requisicao.Headers.AllKeys.ToDictionary(k => k, k => (IEnumerable<string>)requisicao.Headers.GetValues(k), StringComparer.OrdinalIgnoreCase);
            var query = new DynamicDictionary();
            foreach (var chave in requisicao.QueryString.AllKeys.Where(k => k != null))
                query.Add(chave, requisicao.QueryString[chave]);
            var url = new Url
            {
                Scheme = requisicao.Url.Scheme,
                HostName = requisicao.Url.Host,
                Port = requisicao.Url.Port,
                Path = Uri.UnescapeDataString(requisicao.Url.AbsolutePath),
                Query = requisicao.Url.Query
            };
            return new NancyContext { Request = new Request(requisicao.HttpMethod, url, corpo, cabecalhos, query) };
        }

        private Response Processar(NancyContext contexto)
        {
            var metodo = contexto.Request.Method.ToUpperInvariant() == "HEAD" ? "GET" : contexto.Request.Method.ToUpperInvariant();
            var candidatas = _rotas
                .Select(r => new { Rota = r, Match = r.Padrao.Match(contexto.Request.Path) })
                .Where(x => x.Match.Success)
                .ToList();
            if (candidatas.Count == 0) return HttpStatusCode.NotFound;
            var escolhida = candidatas.Where(x => x.Rota.Metodo == metodo).OrderByDescending(x => x.Rota.Literais).FirstOrDefault();
            if (escolhida == null) return HttpStatusCode.MethodNotAllowed;

            var modulo = (NancyModule)Activator.CreateInstance(escolhida.Rota.Modulo);
            modulo.Context = contexto;
            var parametros = new DynamicDictionary();
            foreach (var nome in escolhida.Rota.Padrao.GetGroupNames().Where(n => !int.TryParse(n, out _)))
                parametros.Add(nome, escolhida.Match.Groups[nome].Value);

            var resposta = modulo.Before.Invoke(contexto);
            if (resposta == null)
            {
                var retorno = modulo.Routes[escolhida.Rota.Indice].Action(parametros);
                // Any other return value always becomes JSON here, with none of the content
                // negotiation on the Accept header that Nancy applies to returned models.
                resposta = retorno switch
                {
                    null => new Response { StatusCode = HttpStatusCode.OK },
                    Response r => r,
                    HttpStatusCode s => s,
                    string s => s,
                    int s => s,
                    _ => FormatterExtensions.AsJson(modulo.Response, retorno)
                };
            }
            contexto.Response = resposta;
            modulo.After.Invoke(contexto);
            return contexto.Response;
        }

        private static void Escrever(Response resposta, HttpListenerResponse http)
        {
            http.StatusCode = (int)resposta.StatusCode;
            if (!string.IsNullOrEmpty(resposta.ReasonPhrase)) http.StatusDescription = resposta.ReasonPhrase;
            if (!string.IsNullOrEmpty(resposta.ContentType)) http.ContentType = resposta.ContentType;
            foreach (var cabecalho in resposta.Headers) http.Headers[cabecalho.Key] = cabecalho.Value;
            // The whole body is always buffered so Content-Length can be set; Nancy's self host
            // streams it chunked when chunked encoding is allowed, which is its default.
            using (var corpo = new MemoryStream())
            {
                resposta.Contents?.Invoke(corpo);
                http.ContentLength64 = corpo.Length;
                corpo.Position = 0;
                corpo.CopyTo(http.OutputStream);
            }
            http.Close();
        }
    }
}
