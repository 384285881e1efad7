// Stand-in for the web-hook relay that 005's ProcessamentoWebHookPixItauV1 reads (its address is fixed in
// IntegracaoWebHookPixItauApiV1: https://webhook.servico.example/api, -stg for the test environment).
// Routes: GET <base>/receive/<id>/messages/nao_lidas answers the messages placed for that web-hook id (each file
// <folder>/<id>/<message>.json is one message: id "<id>/<message>", body the file's text); PUT
// <base>/receive/<id>/messages/nao_lidas/<message> marks one read (moves it to <folder>/<id>/lidas). An unknown id or
// message is 404 with the relay's error list.
// The program reaches it through the proxy setting the framework reads (http_proxy=http://127.0.0.1:<port>): it
// takes CONNECT <host>:443, answers 200 and speaks TLS with the certificate given (a .pfx for the relay's host,
// signed by a local CA that Mono trusts: see certificado.sh); plain HTTP requests (direct or proxied) are answered
// too. Loopback only; nothing is forwarded anywhere.
// Run: mono WebHookRelay.exe <folder> <certificate.pfx> [port, 18082]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebHookRelay
{
    public class WebHookRelayStandIn : IDisposable
    {
        private readonly TcpListener _listener;
        private readonly string _pasta;
        private readonly X509Certificate2 _certificado;

        public WebHookRelayStandIn(string pasta, string certificadoPfx, int porta)
        {
            _pasta = pasta;
            _certificado = new X509Certificate2(certificadoPfx, "");
            _listener = new TcpListener(IPAddress.Loopback, porta);
            _listener.Start();
            new Thread(Atender) { IsBackground = true }.Start();
        }

        public static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("uso: mono WebHookRelay.exe <pasta> <certificado.pfx> [porta]");
                Environment.Exit(2);
            }
            var porta = args.Length > 2 ? int.Parse(args[2]) : 18082;
            using (new WebHookRelayStandIn(Path.GetFullPath(args[0]), args[1], porta))
            {
                Console.WriteLine("Relay de WebHook em 127.0.0.1:" + porta + " servindo " + args[0]);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        private void Atender()
        {
            while (true)
            {
                TcpClient cliente;
                try { cliente = _listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                new Thread(() => Conexao(cliente)) { IsBackground = true }.Start();
            }
        }

        private void Conexao(TcpClient cliente)
        {
            using (cliente)
            {
                try
                {
                    Stream fluxo = cliente.GetStream();
                    var pedido = LerPedido(fluxo);
                    if (pedido == null) return;
                    if (pedido.Item1 == "CONNECT")
                    {
                        var resposta = Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n");
                        fluxo.Write(resposta, 0, resposta.Length);
                        var tls = new SslStream(fluxo);
                        tls.AuthenticateAsServer(_certificado, false, SslProtocols.Tls12, false);
                        fluxo = tls;
                        pedido = LerPedido(fluxo);
                        if (pedido == null) return;
                    }
                    var caminho = pedido.Item2.StartsWith("http") ? new Uri(pedido.Item2).AbsolutePath : pedido.Item2.Split('?')[0];
                    var status = Responder(pedido.Item1, Uri.UnescapeDataString(caminho), out var corpo);
                    var bytes = Encoding.UTF8.GetBytes(corpo.ToString(Formatting.None));
                    var cabecalho = Encoding.ASCII.GetBytes($"HTTP/1.1 {status} {(HttpStatusCode)status}\r\nContent-Type: application/json; charset=utf-8\r\nContent-Length: {bytes.Length}\r\nConnection: close\r\n\r\n");
                    fluxo.Write(cabecalho, 0, cabecalho.Length);
                    fluxo.Write(bytes, 0, bytes.Length);
                    fluxo.Flush();
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("relay: " + e.Message);
                }
            }
        }

        /// <summary>Reads one HTTP request head (and skips its body): method and target.</summary>
        private static Tuple<string, string> LerPedido(Stream fluxo)
        {
            var linhas = new List<string>();
            var linha = new StringBuilder();
            int b;
            while ((b = fluxo.ReadByte()) != -1)
            {
                if (b == '\n')
                {
                    var texto = linha.ToString().TrimEnd('\r');
                    linha.Clear();
                    if (texto == "") break;
                    linhas.Add(texto);
                }
                else linha.Append((char)b);
            }
            if (linhas.Count == 0) return null;
            var tamanho = linhas.Where(l => l.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                .Select(l => int.Parse(l.Substring(15).Trim())).FirstOrDefault();
            for (var i = 0; i < tamanho && fluxo.ReadByte() != -1; i++) { }
            var partes = linhas[0].Split(' ');
            return Tuple.Create(partes[0], partes[1]);
        }

        private int Responder(string metodo, string caminho, out JToken corpo)
        {
            var partes = caminho.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            var inicio = partes.IndexOf("receive");
            var valido = inicio >= 0 && partes.Count > inicio + 3 && partes[inicio + 2] == "messages" && partes[inicio + 3] == "nao_lidas";
            var id = valido ? partes[inicio + 1] : "";
            var pastaDoId = Path.Combine(_pasta, Path.GetFileName(id));
            if (!valido || id == "" || !Directory.Exists(pastaDoId))
            {
                corpo = Erro(404, "WebHook não encontrado", caminho);
                return 404;
            }

            if (metodo == "GET" && partes.Count == inicio + 4)
            {
                corpo = new JArray(new DirectoryInfo(pastaDoId).GetFiles("*.json").OrderBy(f => f.LastWriteTime).ThenBy(f => f.Name)
                    .Select(f => new JObject
                    {
                        ["id"] = id + "/" + Path.GetFileNameWithoutExtension(f.Name),
                        ["serviceId"] = id,
                        ["body"] = File.ReadAllText(f.FullName),
                        ["dataRecebimento"] = f.LastWriteTime.ToString("yyyy-MM-ddTHH:mm:ss"),
                        ["lido"] = "false",
                    }));
                return 200;
            }

            if (metodo == "PUT" && partes.Count == inicio + 5)
            {
                var mensagem = Path.Combine(pastaDoId, Path.GetFileName(partes[inicio + 4]) + ".json");
                if (!File.Exists(mensagem))
                {
                    // Marked already (a message that carries several payments is marked once for each).
                    var jaLida = File.Exists(Path.Combine(pastaDoId, "lidas", Path.GetFileName(mensagem)));
                    corpo = jaLida ? (JToken)new JObject { ["id"] = id + "/" + partes[inicio + 4], ["lido"] = "true" } : Erro(404, "Mensagem não encontrada", caminho);
                    return jaLida ? 200 : 404;
                }
                Directory.CreateDirectory(Path.Combine(pastaDoId, "lidas"));
                File.Move(mensagem, Path.Combine(pastaDoId, "lidas", Path.GetFileName(mensagem)));
                corpo = new JObject { ["id"] = id + "/" + partes[inicio + 4], ["lido"] = "true" };
                return 200;
            }

            corpo = Erro(405, "Método não permitido", caminho);
            return 405;
        }

        private static JArray Erro(int status, string titulo, string caminho) =>
            new JArray(new JObject { ["title"] = titulo, ["status"] = status.ToString(), ["detail"] = titulo + ": " + caminho, ["instance"] = caminho });

        public void Dispose()
        {
            _listener.Stop();
            _certificado.Dispose();
        }
    }
}
