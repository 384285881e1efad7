// Stand-in for the Nexxera Skyline V1.0 VAN API (the routes 005's ProcessamentoVanOnlineNexxeraV1 calls to fetch
// returns): GET <base>api/v1/files?initial_date=dd-MM-yyyy&final_date=dd-MM-yyyy lists the files placed in its
// folder whose date (last write) falls in the range, in_mailbox while not yet downloaded; POST <base>api/v1/requests/download
// {"filename"} authorizes one download and answers the URL to fetch it from; GET on that URL serves the file's bytes
// and moves it to the folder's "baixados" subfolder (listed afterwards with in_mailbox false). Every route checks
// the service-token header (401 otherwise); an unknown file is 404. Loopback only.
// Run: mono NexxeraSkyline.exe <folder> <service-token> [port, 18081]; the VAN row's URL is http://127.0.0.1:<port>/skyline/
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NexxeraSkyline
{
    public class VanSkylineStandIn : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, string> _autorizacoes = new Dictionary<string, string>();
        private readonly string _pasta;
        private readonly string _token;

        public string Url { get; }

        public VanSkylineStandIn(string pasta, string token, int porta)
        {
            _pasta = pasta;
            _token = token;
            Directory.CreateDirectory(Path.Combine(pasta, "baixados"));
            Url = "http://127.0.0.1:" + porta + "/skyline/";
            _listener.Prefixes.Add(Url);
            _listener.Start();
            new Thread(Atender) { IsBackground = true }.Start();
        }

        public static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("uso: mono NexxeraSkyline.exe <pasta> <service-token> [porta]");
                Environment.Exit(2);
            }
            using (var van = new VanSkylineStandIn(Path.GetFullPath(args[0]), args[1], args.Length > 2 ? int.Parse(args[2]) : 18081))
            {
                Console.WriteLine("VAN Skyline em " + van.Url + " servindo " + args[0]);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        private void Atender()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext contexto;
                try { contexto = _listener.GetContext(); }
                catch (Exception) { return; }
                try { Responder(contexto); }
                catch (Exception e) { Escrever(contexto.Response, 500, Erro(e.Message)); }
            }
        }

        private void Responder(HttpListenerContext contexto)
        {
            var pedido = contexto.Request;
            var caminho = pedido.Url.AbsolutePath;
            if (pedido.Headers["service-token"] != _token)
            {
                Escrever(contexto.Response, 401, Erro("Invalid service-token"));
                return;
            }

            if (pedido.HttpMethod == "GET" && caminho.EndsWith("/api/v1/files"))
            {
                var inicio = DateTime.ParseExact(pedido.QueryString["initial_date"], "dd-MM-yyyy", CultureInfo.InvariantCulture);
                var fim = DateTime.ParseExact(pedido.QueryString["final_date"], "dd-MM-yyyy", CultureInfo.InvariantCulture);
                var arquivos = Arquivos(_pasta, true).Concat(Arquivos(Path.Combine(_pasta, "baixados"), false))
                    .Where(a => ((DateTime)a["date_time"]).Date >= inicio && ((DateTime)a["date_time"]).Date <= fim);
                Escrever(contexto.Response, 200, new JObject { ["result"] = new JArray(arquivos) });
                return;
            }

            if (pedido.HttpMethod == "POST" && caminho.EndsWith("/api/v1/requests/download"))
            {
                string corpo;
                using (var leitor = new StreamReader(pedido.InputStream, Encoding.UTF8)) corpo = leitor.ReadToEnd();
                var nome = Path.GetFileName((string)JObject.Parse(corpo)["filename"] ?? "");
                if (nome == "" || !File.Exists(Path.Combine(_pasta, nome)))
                {
                    Escrever(contexto.Response, 404, Erro("File not found: " + nome));
                    return;
                }
                var chave = Guid.NewGuid().ToString("N");
                lock (_autorizacoes) _autorizacoes[chave] = nome;
                Escrever(contexto.Response, 201, new JObject { ["url"] = Url + "downloads/" + chave, ["method"] = "GET", ["expires"] = 300, ["limit"] = 1 });
                return;
            }

            if (pedido.HttpMethod == "GET" && caminho.StartsWith(new Uri(Url).AbsolutePath + "downloads/"))
            {
                string nome;
                lock (_autorizacoes)
                    if (!_autorizacoes.TryGetValue(caminho.Substring(caminho.LastIndexOf('/') + 1), out nome) || !File.Exists(Path.Combine(_pasta, nome)))
                        nome = null;
                    else
                        _autorizacoes.Remove(caminho.Substring(caminho.LastIndexOf('/') + 1));
                if (nome == null)
                {
                    Escrever(contexto.Response, 404, Erro("Download request not found or already used"));
                    return;
                }
                var bytes = File.ReadAllBytes(Path.Combine(_pasta, nome));
                var baixado = Path.Combine(_pasta, "baixados", nome);
                File.Delete(baixado);
                File.Move(Path.Combine(_pasta, nome), baixado);
                contexto.Response.StatusCode = 200;
                contexto.Response.ContentType = "application/octet-stream";
                contexto.Response.OutputStream.Write(bytes, 0, bytes.Length);
                contexto.Response.Close();
                return;
            }

            Escrever(contexto.Response, 404, Erro("Route not found: " + pedido.HttpMethod + " " + caminho));
        }

        private static IEnumerable<JObject> Arquivos(string pasta, bool naCaixaPostal) =>
            new DirectoryInfo(pasta).GetFiles().OrderBy(f => f.Name).Select(f => new JObject
            {
                ["filename"] = f.Name,
                ["date_time"] = f.LastWriteTime,
                ["in_mailbox"] = naCaixaPostal,
                ["sender"] = "SKYLINE",
                ["size"] = f.Length,
            });

        private static JObject Erro(string mensagem) => new JObject { ["message"] = mensagem };

        private static void Escrever(HttpListenerResponse resposta, int status, JToken corpo)
        {
            var bytes = Encoding.UTF8.GetBytes(corpo.ToString(Formatting.None));
            resposta.StatusCode = status;
            resposta.ContentType = "application/json";
            resposta.OutputStream.Write(bytes, 0, bytes.Length);
            resposta.Close();
        }

        public void Dispose() => _listener.Close();
    }
}
