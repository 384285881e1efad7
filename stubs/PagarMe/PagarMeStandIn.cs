// Stand-in for the Pagar.me transactions API that 005's Bradesco PagarMe V1 registration calls
// (RemessaRegistroBoletoBradescoPagarMeV1: POST <URL de Emissão> with the boleto's JSON, api_key in the body).
// It registers a boleto from the request: the amount, due date, payer and split rules come from the body; the
// slip recipient's Bradesco account comes from <folder>/recebedores.txt (lines "recipient_id;agencia;carteira;conta");
// the nosso número is the next of its own sequence; it answers the transaction (status waiting_payment, tid, the
// digitable line in boleto_barcode worked out by the FEBRABAN rules) and keeps it as <folder>/transacoes/<tid>.json.
// A malformed request is refused as Pagar.me does: 401 for a wrong api_key, 400 with an "errors" list (type,
// parameter_name, message) for a missing/invalid field, a CPF/CNPJ with wrong check digits, split rules that don't
// add up to the amount or an unknown recipient. Loopback only.
// Run: mono PagarMe.exe <folder> <api_key> [port, 18083]; the contract's "URL de Emissão" is http://127.0.0.1:<port>/1/transactions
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

namespace PagarMe
{
    public class PagarMeStandIn : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _pasta;
        private readonly string _apiKey;
        private readonly object _trava = new object();

        public string Url { get; }

        public PagarMeStandIn(string pasta, string apiKey, int porta)
        {
            _pasta = pasta;
            _apiKey = apiKey;
            Directory.CreateDirectory(Path.Combine(pasta, "transacoes"));
            Url = "http://127.0.0.1:" + porta + "/1/transactions";
            _listener.Prefixes.Add("http://127.0.0.1:" + porta + "/1/");
            _listener.Start();
            new Thread(Atender) { IsBackground = true }.Start();
        }

        public static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("uso: mono PagarMe.exe <pasta> <api_key> [porta]");
                Environment.Exit(2);
            }
            using (var banco = new PagarMeStandIn(Path.GetFullPath(args[0]), args[1], args.Length > 2 ? int.Parse(args[2]) : 18083))
            {
                Console.WriteLine("Pagar.me em " + banco.Url + ", recebedores e transações em " + args[0]);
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
                    // Only POST /1/transactions is served here; Pagar.me also answers other
                    // routes, such as GET /1/transactions/<id>, which this stub turns away with a
                    // 404 errors body.
                    if (contexto.Request.HttpMethod != "POST" || contexto.Request.Url.AbsolutePath.TrimEnd('/') != "/1/transactions")
                    {
                        Escrever(contexto.Response, 404, Erros(("not_found", "", "Rota não encontrada")));
                        continue;
                    }
                    string texto;
                    using (var leitor = new StreamReader(contexto.Request.InputStream, Encoding.UTF8)) texto = leitor.ReadToEnd();
                    JObject corpo;
                    try { corpo = JObject.Parse(texto); }
                    catch (JsonException) { Escrever(contexto.Response, 400, Erros(("invalid_parameter", "body", "JSON inválido"))); continue; }
                    if ((string)corpo["api_key"] != _apiKey)
                    {
                        Escrever(contexto.Response, 401, Erros(("action_forbidden", "api_key", "api_key inválida")));
                        continue;
                    }
                    lock (_trava)
                    {
                        var status = Registrar(corpo, out var resposta);
                        Escrever(contexto.Response, status, resposta);
                    }
                }
                catch (Exception e)
                {
                    Escrever(contexto.Response, 500, Erros(("internal_error", "", e.Message)));
                }
            }
        }

        private int Registrar(JObject corpo, out JObject resposta)
        {
            var erros = new List<(string, string, string)>();
            void Exigir(bool condicao, string parametro, string mensagem) { if (!condicao) erros.Add(("invalid_parameter", parametro, mensagem)); }

            var valor = (string)corpo["amount"] ?? "";
            // Only boleto is accepted here, while Pagar.me also takes other payment methods such
            // as credit_card; this stub refuses those with 400.
            Exigir((string)corpo["payment_method"] == "boleto", "payment_method", "payment_method deve ser boleto");
            Exigir(valor.Length > 0 && valor.Length <= 10 && valor.All(char.IsDigit) && long.Parse(valor) > 0, "amount", "amount deve ser um inteiro positivo em centavos");
            Exigir(DateTime.TryParseExact((string)corpo["boleto_expiration_date"], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var vencimento),
                "boleto_expiration_date", "boleto_expiration_date deve estar no formato yyyy-MM-dd");
            var documento = corpo.SelectToken("customer.documents[0]");
            Exigir(documento != null && DocumentoValido((string)documento["type"], (string)documento["number"]), "customer[documents][0][number]", "CPF/CNPJ inválido");
            Exigir(!string.IsNullOrWhiteSpace((string)corpo.SelectToken("customer.name")), "customer[name]", "customer[name] é obrigatório");
            Exigir(((string)corpo.SelectToken("billing.address.zipcode") ?? "").Length == 8, "billing[address][zipcode]", "CEP deve ter 8 dígitos");

            var regras = corpo["split_rules"] as JArray ?? new JArray();
            var recebedores = Recebedores();
            // split_rules are required here, while Pagar.me registers a transaction that has none.
            Exigir(regras.Count > 0 && regras.All(r => ((string)r["amount"] ?? "").All(char.IsDigit) && ((string)r["amount"] ?? "") != ""), "split_rules", "split_rules com valores em centavos são obrigatórias");
            if (erros.Count == 0)
                Exigir(regras.Sum(r => long.Parse((string)r["amount"])) == long.Parse(valor), "split_rules", "A soma das split_rules deve ser igual ao amount");
            foreach (var regra in regras)
                Exigir(recebedores.ContainsKey((string)regra["recipient_id"] ?? ""), "split_rules[recipient_id]", "Recebedor não encontrado: " + regra["recipient_id"]);
            if (erros.Count > 0)
            {
                resposta = Erros(erros.ToArray());
                return 400;
            }

            // The slip belongs to the recipient that doesn't bear the processing fee (the code's second rule).
            var conta = recebedores[(string)(regras.FirstOrDefault(r => !(bool)r["charge_processing_fee"]) ?? regras.Last())["recipient_id"]];
            var pastaTransacoes = Path.Combine(_pasta, "transacoes");
            var numero = Directory.GetFiles(pastaTransacoes, "*.json").Length + 1;
            var nossoNumero = numero.ToString().PadLeft(11, '0');
            var agora = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
            var tid = (100000 + numero).ToString();
            // The status is fixed at waiting_payment and paid_amount at 0, and any postback_url in
            // the body is ignored: this stub never settles a transaction or reports a change,
            // unlike Pagar.me, which moves a paid boleto on and notifies that URL. The boleto_url
            // it gives lies outside the listener's /1/ prefix, so no slip is served there, unlike
            // Pagar.me's boleto_url, which opens the printable slip.
            resposta = new JObject
            {
                ["object"] = "transaction",
                ["status"] = "waiting_payment",
                ["tid"] = tid,
                ["id"] = tid,
                ["nsu"] = tid,
                ["date_created"] = agora,
                ["date_updated"] = agora,
                ["amount"] = valor,
                ["authorized_amount"] = valor,
                ["paid_amount"] = "0",
                ["refunded_amount"] = "0",
                ["installments"] = "1",
                ["payment_method"] = "boleto",
                ["soft_descriptor"] = corpo["soft_descriptor"],
                ["boleto_url"] = "http://127.0.0.1:" + new Uri(Url).Port + "/boleto/" + tid,
                ["boleto_barcode"] = LinhaDigitavel(vencimento, long.Parse(valor), conta.agencia + conta.carteira + nossoNumero + conta.conta + "0"),
                ["boleto_expiration_date"] = vencimento.ToString("yyyy-MM-ddT03:00:00.000Z"),
                ["customer"] = corpo["customer"],
                ["billing"] = corpo["billing"],
                ["split_rules"] = new JArray(regras.Select((r, i) =>
                {
                    var regra = (JObject)r.DeepClone();
                    regra["object"] = "split_rule";
                    regra["id"] = "sr_" + tid + "_" + i;
                    return regra;
                })),
            };
            File.WriteAllText(Path.Combine(pastaTransacoes, tid + ".json"), resposta.ToString());
            return 200;
        }

        /// <summary>recebedores.txt: "recipient_id;agencia;carteira;conta", Bradesco's free field widths (4, 2, 7).</summary>
        private Dictionary<string, (string agencia, string carteira, string conta)> Recebedores()
        {
            var arquivo = Path.Combine(_pasta, "recebedores.txt");
            return !File.Exists(arquivo) ? new Dictionary<string, (string, string, string)>() : File.ReadAllLines(arquivo)
                .Select(l => l.Split(';')).Where(p => p.Length >= 4)
                .ToDictionary(p => p[0].Trim(), p => (Digitos(p[1], 4), Digitos(p[2], 2), Digitos(p[3], 7)));
        }

        private static string Digitos(string texto, int tamanho)
        {
            var d = new string(texto.Split('-')[0].Where(char.IsDigit).ToArray());
            return d.PadLeft(tamanho, '0').Substring(Math.Max(0, d.Length - tamanho));
        }

        /// <summary>The digitable line of a Bradesco (237) slip: due factor from 1997-10-07 (restarting at 1000 past 9999),
        /// value in cents, the 25-digit free field, modulo 10 field digits and the bar code's modulo 11 digit.</summary>
        internal static string LinhaDigitavel(DateTime vencimento, long centavos, string campoLivre)
        {
            var fator = (vencimento.Date - new DateTime(1997, 10, 7)).Days;
            while (fator > 9999) fator -= 9000;
            var semDv = "2379" + fator.ToString("0000") + centavos.ToString().PadLeft(10, '0') + campoLivre;
            var soma = 0;
            for (int i = semDv.Length - 1, peso = 2; i >= 0; i--, peso = peso == 9 ? 2 : peso + 1) soma += (semDv[i] - '0') * peso;
            var dv = 11 - soma % 11;
            if (dv == 0 || dv == 1 || dv > 9) dv = 1;
            string Campo(string s)
            {
                var total = 0;
                for (int i = s.Length - 1, peso = 2; i >= 0; i--, peso = 3 - peso)
                {
                    var p = (s[i] - '0') * peso;
                    total += p / 10 + p % 10;
                }
                var c = s + (10 - total % 10) % 10;
                return c.Substring(0, 5) + "." + c.Substring(5);
            }
            return Campo("2379" + campoLivre.Substring(0, 5)) + " " + Campo(campoLivre.Substring(5, 10)) + " " + Campo(campoLivre.Substring(15, 10))
                   + " " + dv + " " + semDv.Substring(4, 14);
        }

        private static bool DocumentoValido(string tipo, string numero)
        {
            if (numero == null || !numero.All(char.IsDigit)) return false;
            int[] Pesos(int n, bool cnpj) => cnpj ? Enumerable.Range(0, n).Select(i => (n - 1 - i) % 8 + 2).ToArray() : Enumerable.Range(0, n).Select(i => n + 1 - i).ToArray();
            bool Confere(bool cnpj, int tamanho)
            {
                if (numero.Length != tamanho || numero.Distinct().Count() == 1) return false;
                for (var n = tamanho - 2; n < tamanho; n++)
                {
                    var pesos = Pesos(n, cnpj);
                    var resto = Enumerable.Range(0, n).Sum(i => (numero[i] - '0') * pesos[i]) % 11;
                    if (numero[n] - '0' != (resto < 2 ? 0 : 11 - resto)) return false;
                }
                return true;
            }
            return tipo == "cnpj" ? Confere(true, 14) : tipo == "cpf" && Confere(false, 11);
        }

        private static JObject Erros(params (string tipo, string parametro, string mensagem)[] erros) => new JObject
        {
            ["errors"] = new JArray(erros.Select(e => new JObject { ["type"] = e.tipo, ["parameter_name"] = e.parametro, ["message"] = e.mensagem })),
            ["url"] = "/transactions",
            ["method"] = "post",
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
