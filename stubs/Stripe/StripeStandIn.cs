// Stand-in for the three list routes of the Stripe API that 006's RetornoStripeV10 calls (the card contract's WsUrl is
// their base): GET invoices, transfers and payouts, each with created[gte] and created[lte] in seconds since 1970 and
// "Authorization: Bearer <key>". The transactions are the JSON objects placed in <folder>/invoices, <folder>/transfers
// and <folder>/payouts (one object per .json file, as Stripe gives it: id, created, amount or total in cents, status,
// ...); a route answers Stripe's list object ({"object":"list","data":[...],"has_more":false,"url":...}) with the
// objects of its folder whose created falls in the range, oldest first. A missing or wrong key is refused with 401 and
// Stripe's error object; any other route or method with 404. Loopback only.
// Run: mono Stripe.exe <folder> <secret key> [port, 18025]; the contract's WsUrl is http://127.0.0.1:<port>/v1/
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Stripe
{
    public class StripeStandIn : IDisposable
    {
        private static readonly string[] Rotas = { "invoices", "transfers", "payouts" };
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _pasta;
        private readonly string _chave;

        /// <summary>The base the contract's WsUrl takes.</summary>
        public string Url { get; }

        public StripeStandIn(string pasta, string chave, int porta)
        {
            _pasta = pasta;
            _chave = chave;
            foreach (var rota in Rotas) Directory.CreateDirectory(Path.Combine(pasta, rota));
            Url = "http://127.0.0.1:" + porta + "/v1/";
            _listener.Prefixes.Add(Url);
            _listener.Start();
            new Thread(Atender) { IsBackground = true }.Start();
        }

        public static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("uso: mono Stripe.exe <pasta> <chave> [porta]");
                Environment.Exit(2);
            }
            using (var stripe = new StripeStandIn(Path.GetFullPath(args[0]), args[1], args.Length > 2 ? int.Parse(args[2]) : 18025))
            {
                Console.WriteLine("Stripe em " + stripe.Url + ", transações em " + args[0]);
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
                try
                {
                    var pedido = contexto.Request;
                    var rota = pedido.Url.AbsolutePath.Substring("/v1/".Length).TrimEnd('/');
                    if (pedido.HttpMethod != "GET" || !Rotas.Contains(rota))
                    {
                        Escrever(contexto.Response, 404, Erro("invalid_request_error", "Unrecognized request URL (" + pedido.HttpMethod + ": " + pedido.Url.AbsolutePath + ")."));
                        continue;
                    }
                    if (pedido.Headers["Authorization"] != "Bearer " + _chave)
                    {
                        Escrever(contexto.Response, 401, Erro("invalid_request_error", "Invalid API Key provided."));
                        continue;
                    }
                    if (!long.TryParse(pedido.QueryString["created[gte]"] ?? long.MinValue.ToString(), out var inicio) ||
                        !long.TryParse(pedido.QueryString["created[lte]"] ?? long.MaxValue.ToString(), out var fim))
                    {
                        Escrever(contexto.Response, 400, Erro("invalid_request_error", "Invalid integer: created."));
                        continue;
                    }
                    var dados = Directory.GetFiles(Path.Combine(_pasta, rota), "*.json")
                        .Select(arquivo => JObject.Parse(File.ReadAllText(arquivo)))
                        .Where(objeto => (long)objeto["created"] >= inicio && (long)objeto["created"] <= fim)
                        .OrderBy(objeto => (long)objeto["created"]);
                    Escrever(contexto.Response, 200, new JObject
                    {
                        ["object"] = "list",
                        ["data"] = new JArray(dados),
                        ["has_more"] = false,
                        ["url"] = "/v1/" + rota
                    });
                }
                catch (Exception e)
                {
                    Escrever(contexto.Response, 500, Erro("api_error", e.Message));
                }
            }
        }

        private static JObject Erro(string tipo, string mensagem) => new JObject
        {
            ["error"] = new JObject { ["type"] = tipo, ["message"] = mensagem }
        };

        private static void Escrever(HttpListenerResponse resposta, int status, JToken corpo)
        {
            var bytes = Encoding.UTF8.GetBytes(corpo.ToString(Formatting.None));
            resposta.StatusCode = status;
            resposta.ContentType = "application/json; charset=utf-8";
            resposta.OutputStream.Write(bytes, 0, bytes.Length);
            resposta.Close();
        }

        public void Dispose() => _listener.Close();
    }
}
