using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Tests.BancoDeDados;
using WebHookRelay;
using Xunit;

namespace MeldeVel.Tests.Servico
{
    /// <summary>
    /// `--mult-webhook-api` as Program runs it, on the seeded company (EmpresaDosServicos), its collection contract
    /// reading the Itaú Pix web hook. The relay's address is the one the code holds (https://webhook.servico.example/api); this machine points
    /// it at the relay stand-in through the framework's proxy setting, with the relay's certificate from a local CA
    /// that Mono trusts (stubs/WebHookRelay/certificado.sh).
    /// </summary>
    [Collection("ObberelDI")]
    public class WebHookTests
    {
        private static readonly string Certificados = Path.Combine(Path.GetTempPath(), "meldevel-relay-cert");

        /// <summary>Itaú's Pix notice: 148.00 paid for TXIDPIX0001, whose original amount is 150.00.</summary>
        private const string MensagemPix =
            "{\"pix\":[{\"endToEndId\":\"E60701190202612141000\",\"txid\":\"TXIDPIX0001\",\"valor\":\"148.00\",\"horario\":\"2026-12-14T10:00:00-03:00\"," +
                "\"componentesValor\":{\"original\":{\"valor\":\"150.00\"}}}]}";

        /// <summary>
        /// Makes the relay's certificate (stubs/WebHookRelay/certificado.sh) and, under pasta, the relay's folder of web
        /// hook id holding the message msg-1.json; returns that folder.
        /// </summary>
        private static string MensagemNoRelay(string pasta, string id, string json)
        {
            var script = Path.Combine(Path.GetDirectoryName(typeof(WebHookRelayStandIn).Assembly.Location), "..", "..", "..", "..", "stubs", "WebHookRelay", "certificado.sh");
            using (var processo = Process.Start(new ProcessStartInfo("sh", $"\"{script}\" \"{Certificados}\"") { UseShellExecute = false }))
                processo.WaitForExit();
            var mensagens = Directory.CreateDirectory(Path.Combine(pasta, "relay", id)).FullName;
            File.WriteAllText(Path.Combine(mensagens, "msg-1.json"), json);
            return mensagens;
        }

        /// <summary>
        /// The seeded company, its collection contract reading web hook id in version versao, and its boletos confirmed
        /// with the txid prefixo followed by their ID.
        /// </summary>
        private static DbConnectionString EmpresaComWebHook(string companhia, string versao, string id, string prefixo)
        {
            var conexao = EmpresaDosServicos.Nova(companhia);
            BancoDeTeste.Executar(conexao, conexao.CompanyDb,
                $"UPDATE \"IV_IB_ContractBank\" SET \"RegistrarCyroNorApi\" = 1, \"HabilitarWebHook\" = 1, \"VersaoWebHook\" = '{versao}', \"TipoAmbienteApi\" = 0 WHERE \"ID\" = 1",
                $"INSERT INTO \"IV_IB_ParametrosApi\" (\"Codigo\", \"ContratoId\", \"Nome\", \"Valor\") VALUES (1, 1, 'ID DO WEBHOOK', '{id}')",
                $"UPDATE \"IV_IB_BillOfExchange\" SET \"Status\" = {(int)StatusDeBoletoEnum.Confirmado}, \"TxIdPix\" = CONCAT('{prefixo}', \"ID\")");
            return conexao;
        }

        /// <summary>Runs acao with the relay stand-in serving pasta's relay, behind the framework's proxy setting.</summary>
        private static void PeloRelay(string pasta, Action acao)
        {
            var proxy = WebRequest.DefaultWebProxy;
            using (new WebHookRelayStandIn(Path.Combine(pasta, "relay"), Path.Combine(Certificados, "relay.pfx"), 18085))
                try
                {
                    WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:18085");
                    acao();
                }
                finally
                {
                    WebRequest.DefaultWebProxy = proxy;
                }
        }

        [Fact]
        public void Os_pix_das_mensagens_nao_lidas_liquidam_seus_boletos_e_as_mensagens_ficam_lidas()
        {
            var pasta = EmpresaDosServicos.Pasta("webhook");
            var mensagens = MensagemNoRelay(pasta, "wh-itau-1", MensagemPix);
            var conexao = EmpresaComWebHook("SBOWEBHOOK", "341_PIX_V1.0", "wh-itau-1", "TXIDPIX000");

            PeloRelay(pasta, () => EmpresaDosServicos.Executar(EmpresaDosServicos.Registrar(conexao, "--mult-webhook-api", pasta)));

            Assert.Equal((int)StatusDeBoletoEnum.Baixado, Convert.ToInt32(BancoDeTeste.Escalar(conexao, conexao.CompanyDb, "SELECT \"Status\" FROM \"IV_IB_BillOfExchange\" WHERE \"ID\" = 1")));
            Assert.Equal((int)StatusDeBoletoEnum.Confirmado, Convert.ToInt32(BancoDeTeste.Escalar(conexao, conexao.CompanyDb, "SELECT \"Status\" FROM \"IV_IB_BillOfExchange\" WHERE \"ID\" = 2")));
            Assert.True(File.Exists(Path.Combine(mensagens, "lidas", "msg-1.json")));
        }

        [Fact]
        public void Uma_mensagem_ilegivel_deixa_as_outras_nao_lidas_e_o_pix_liquida_na_leitura_seguinte()
        {
            var pasta = EmpresaDosServicos.Pasta("webhook");
            var mensagens = MensagemNoRelay(pasta, "wh-itau-1", MensagemPix);
            // A second message the relay lists after the first, with no pix list.
            File.WriteAllText(Path.Combine(mensagens, "msg-2.json"), "{}");
            File.SetLastWriteTime(Path.Combine(mensagens, "msg-1.json"), DateTime.Now.AddMinutes(-2));
            File.SetLastWriteTime(Path.Combine(mensagens, "msg-2.json"), DateTime.Now.AddMinutes(-1));

            var conexao = EmpresaComWebHook("SBOWEBHOOKLIDAS", "341_PIX_V1.0", "wh-itau-1", "TXIDPIX000");

            PeloRelay(pasta, () =>
            {
                // The first reading stops at the unreadable message, and no message is marked read.
                Assert.ThrowsAny<Exception>(() => EmpresaDosServicos.Executar(EmpresaDosServicos.Registrar(conexao, "--mult-webhook-api", pasta)));
                Assert.False(File.Exists(Path.Combine(mensagens, "lidas", "msg-1.json")));

                File.Delete(Path.Combine(mensagens, "msg-2.json"));
                EmpresaDosServicos.Executar(EmpresaDosServicos.Registrar(conexao, "--mult-webhook-api", pasta));
            });

            Assert.Equal((int)StatusDeBoletoEnum.Baixado, Convert.ToInt32(BancoDeTeste.Escalar(conexao, conexao.CompanyDb, "SELECT \"Status\" FROM \"IV_IB_BillOfExchange\" WHERE \"ID\" = 1")));
            Assert.True(File.Exists(Path.Combine(mensagens, "lidas", "msg-1.json")));
        }

        [Fact]
        public void O_boleto_fitbank_pago_com_centavos_e_liquidado_e_a_mensagem_fica_lida()
        {
            var pasta = EmpresaDosServicos.Pasta("webhook");
            var mensagens = MensagemNoRelay(pasta, "wh-fitbank-1",
                "{\"DocumentNumber\":\"FB0001\",\"Status\":\"Paid\",\"TotalValue\":150.50,\"PaidValue\":\"150.50\",\"InterestValue\":0,\"FineInterest\":0," +
                "\"DiscountValue\":0,\"CreditDate\":\"2026-12-14T10:00:00\",\"OccurrenceDate\":\"2026-12-14T10:00:00\",\"DueDate\":\"15122026\",\"Products\":[{\"Reference\":\"Pedido 1\"}]}");
            var conexao = EmpresaComWebHook("SBOWEBHOOKFB", "450_V1.0", "wh-fitbank-1", "FB000");

            PeloRelay(pasta, () => EmpresaDosServicos.Executar(EmpresaDosServicos.Registrar(conexao, "--mult-webhook-api", pasta)));

            // A total with cents is read as it is: boleto 1 settled, boleto 2 left as it was, the message read.
            Assert.Equal((int)StatusDeBoletoEnum.Baixado, Convert.ToInt32(BancoDeTeste.Escalar(conexao, conexao.CompanyDb, "SELECT \"Status\" FROM \"IV_IB_BillOfExchange\" WHERE \"ID\" = 1")));
            Assert.Equal((int)StatusDeBoletoEnum.Confirmado, Convert.ToInt32(BancoDeTeste.Escalar(conexao, conexao.CompanyDb, "SELECT \"Status\" FROM \"IV_IB_BillOfExchange\" WHERE \"ID\" = 2")));
            Assert.True(File.Exists(Path.Combine(mensagens, "lidas", "msg-1.json")));
        }
    }
}
