using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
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
        [Fact]
        public void Os_pix_das_mensagens_nao_lidas_liquidam_seus_boletos_e_as_mensagens_ficam_lidas()
        {
            var pasta = Path.Combine(Path.GetTempPath(), "meldevel-webhook-" + Guid.NewGuid().ToString("N"));
            var certificados = Path.Combine(Path.GetTempPath(), "meldevel-relay-cert");
            var script = Path.Combine(Path.GetDirectoryName(typeof(WebHookRelayStandIn).Assembly.Location), "..", "..", "..", "..", "stubs", "WebHookRelay", "certificado.sh");
            using (var processo = Process.Start(new ProcessStartInfo("sh", $"\"{script}\" \"{certificados}\"") { UseShellExecute = false }))
                processo.WaitForExit();
            var mensagens = Directory.CreateDirectory(Path.Combine(pasta, "relay", "wh-itau-1")).FullName;
            File.WriteAllText(Path.Combine(mensagens, "msg-1.json"),
                "{\"pix\":[{\"endToEndId\":\"E60701190202612141000\",\"txid\":\"TXIDPIX0001\",\"valor\":\"148.00\",\"horario\":\"2026-12-14T10:00:00-03:00\"," +
                "\"componentesValor\":{\"original\":{\"valor\":\"150.00\"}}}]}");

            var conexao = EmpresaDosServicos.Nova("SBOWEBHOOK");
            BancoDeTeste.Executar(conexao, conexao.CompanyDb,
                "UPDATE \"IV_IB_ContractBank\" SET \"RegistrarCyroNorApi\" = 1, \"HabilitarWebHook\" = 1, \"VersaoWebHook\" = '341_PIX_V1.0', \"TipoAmbienteApi\" = 0 WHERE \"ID\" = 1",
                "INSERT INTO \"IV_IB_ParametrosApi\" (\"Codigo\", \"ContratoId\", \"Nome\", \"Valor\") VALUES (1, 1, 'ID DO WEBHOOK', 'wh-itau-1')",
                $"UPDATE \"IV_IB_BillOfExchange\" SET \"Status\" = {(int)StatusDeBoletoEnum.Confirmado}, \"TxIdPix\" = CONCAT('TXIDPIX000', \"ID\")");

            var proxy = WebRequest.DefaultWebProxy;
            using (new WebHookRelayStandIn(Path.Combine(pasta, "relay"), Path.Combine(certificados, "relay.pfx"), 18085))
                try
                {
                    WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:18085");
                    EmpresaDosServicos.Executar(EmpresaDosServicos.Registrar(conexao, "--mult-webhook-api", pasta));
                }
                finally
                {
                    WebRequest.DefaultWebProxy = proxy;
                }

            Assert.Equal((int)StatusDeBoletoEnum.Baixado, Convert.ToInt32(BancoDeTeste.Escalar(conexao, conexao.CompanyDb, "SELECT \"Status\" FROM \"IV_IB_BillOfExchange\" WHERE \"ID\" = 1")));
            Assert.Equal((int)StatusDeBoletoEnum.Confirmado, Convert.ToInt32(BancoDeTeste.Escalar(conexao, conexao.CompanyDb, "SELECT \"Status\" FROM \"IV_IB_BillOfExchange\" WHERE \"ID\" = 2")));
            Assert.True(File.Exists(Path.Combine(mensagens, "lidas", "msg-1.json")));
        }

        [Fact]
        public void Uma_mensagem_ilegivel_deixa_as_outras_nao_lidas_e_o_pix_liquida_na_leitura_seguinte()
        {
            var pasta = Path.Combine(Path.GetTempPath(), "meldevel-webhook-" + Guid.NewGuid().ToString("N"));
            var certificados = Path.Combine(Path.GetTempPath(), "meldevel-relay-cert");
            var script = Path.Combine(Path.GetDirectoryName(typeof(WebHookRelayStandIn).Assembly.Location), "..", "..", "..", "..", "stubs", "WebHookRelay", "certificado.sh");
            using (var processo = Process.Start(new ProcessStartInfo("sh", $"\"{script}\" \"{certificados}\"") { UseShellExecute = false }))
                processo.WaitForExit();
            var mensagens = Directory.CreateDirectory(Path.Combine(pasta, "relay", "wh-itau-1")).FullName;
            File.WriteAllText(Path.Combine(mensagens, "msg-1.json"),
                "{\"pix\":[{\"endToEndId\":\"E60701190202612141000\",\"txid\":\"TXIDPIX0001\",\"valor\":\"148.00\",\"horario\":\"2026-12-14T10:00:00-03:00\"," +
                "\"componentesValor\":{\"original\":{\"valor\":\"150.00\"}}}]}");
            // A second message the relay lists after the first, with no pix list.
            File.WriteAllText(Path.Combine(mensagens, "msg-2.json"), "{}");
            File.SetLastWriteTime(Path.Combine(mensagens, "msg-1.json"), DateTime.Now.AddMinutes(-2));
            File.SetLastWriteTime(Path.Combine(mensagens, "msg-2.json"), DateTime.Now.AddMinutes(-1));

            var conexao = EmpresaDosServicos.Nova("SBOWEBHOOKLIDAS");
            BancoDeTeste.Executar(conexao, conexao.CompanyDb,
                "UPDATE \"IV_IB_ContractBank\" SET \"RegistrarCyroNorApi\" = 1, \"HabilitarWebHook\" = 1, \"VersaoWebHook\" = '341_PIX_V1.0', \"TipoAmbienteApi\" = 0 WHERE \"ID\" = 1",
                "INSERT INTO \"IV_IB_ParametrosApi\" (\"Codigo\", \"ContratoId\", \"Nome\", \"Valor\") VALUES (1, 1, 'ID DO WEBHOOK', 'wh-itau-1')",
                $"UPDATE \"IV_IB_BillOfExchange\" SET \"Status\" = {(int)StatusDeBoletoEnum.Confirmado}, \"TxIdPix\" = CONCAT('TXIDPIX000', \"ID\")");

            var proxy = WebRequest.DefaultWebProxy;
            using (new WebHookRelayStandIn(Path.Combine(pasta, "relay"), Path.Combine(certificados, "relay.pfx"), 18085))
                try
                {
                    WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:18085");
                    // The first reading stops at the unreadable message, and no message is marked read.
                    Assert.ThrowsAny<Exception>(() => EmpresaDosServicos.Executar(EmpresaDosServicos.Registrar(conexao, "--mult-webhook-api", pasta)));
                    Assert.False(File.Exists(Path.Combine(mensagens, "lidas", "msg-1.json")));

                    File.Delete(Path.Combine(mensagens, "msg-2.json"));
                    EmpresaDosServicos.Executar(EmpresaDosServicos.Registrar(conexao, "--mult-webhook-api", pasta));
                }
                finally
                {
                    WebRequest.DefaultWebProxy = proxy;
                }

            Assert.Equal((int)StatusDeBoletoEnum.Baixado, Convert.ToInt32(BancoDeTeste.Escalar(conexao, conexao.CompanyDb, "SELECT \"Status\" FROM \"IV_IB_BillOfExchange\" WHERE \"ID\" = 1")));
            Assert.True(File.Exists(Path.Combine(mensagens, "lidas", "msg-1.json")));
        }

        [Fact]
        public void O_boleto_fitbank_pago_com_centavos_e_liquidado_e_a_mensagem_fica_lida()
        {
            var pasta = Path.Combine(Path.GetTempPath(), "meldevel-webhook-" + Guid.NewGuid().ToString("N"));
            var certificados = Path.Combine(Path.GetTempPath(), "meldevel-relay-cert");
            var script = Path.Combine(Path.GetDirectoryName(typeof(WebHookRelayStandIn).Assembly.Location), "..", "..", "..", "..", "stubs", "WebHookRelay", "certificado.sh");
            using (var processo = Process.Start(new ProcessStartInfo("sh", $"\"{script}\" \"{certificados}\"") { UseShellExecute = false }))
                processo.WaitForExit();
            var mensagens = Directory.CreateDirectory(Path.Combine(pasta, "relay", "wh-fitbank-1")).FullName;
            File.WriteAllText(Path.Combine(mensagens, "msg-1.json"),
                "{\"DocumentNumber\":\"FB0001\",\"Status\":\"Paid\",\"TotalValue\":150.50,\"PaidValue\":\"150.50\",\"InterestValue\":0,\"FineInterest\":0," +
                "\"DiscountValue\":0,\"CreditDate\":\"2026-12-14T10:00:00\",\"OccurrenceDate\":\"2026-12-14T10:00:00\",\"DueDate\":\"15122026\",\"Products\":[{\"Reference\":\"Pedido 1\"}]}");

            var conexao = EmpresaDosServicos.Nova("SBOWEBHOOKFB");
            BancoDeTeste.Executar(conexao, conexao.CompanyDb,
                "UPDATE \"IV_IB_ContractBank\" SET \"RegistrarCyroNorApi\" = 1, \"HabilitarWebHook\" = 1, \"VersaoWebHook\" = '450_V1.0', \"TipoAmbienteApi\" = 0 WHERE \"ID\" = 1",
                "INSERT INTO \"IV_IB_ParametrosApi\" (\"Codigo\", \"ContratoId\", \"Nome\", \"Valor\") VALUES (1, 1, 'ID DO WEBHOOK', 'wh-fitbank-1')",
                $"UPDATE \"IV_IB_BillOfExchange\" SET \"Status\" = {(int)StatusDeBoletoEnum.Confirmado}, \"TxIdPix\" = CONCAT('FB000', \"ID\")");

            var proxy = WebRequest.DefaultWebProxy;
            using (new WebHookRelayStandIn(Path.Combine(pasta, "relay"), Path.Combine(certificados, "relay.pfx"), 18085))
                try
                {
                    WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:18085");
                    EmpresaDosServicos.Executar(EmpresaDosServicos.Registrar(conexao, "--mult-webhook-api", pasta));
                }
                finally
                {
                    WebRequest.DefaultWebProxy = proxy;
                }

            // A total with cents is read as it is: boleto 1 settled, boleto 2 left as it was, the message read.
            Assert.Equal((int)StatusDeBoletoEnum.Baixado, Convert.ToInt32(BancoDeTeste.Escalar(conexao, conexao.CompanyDb, "SELECT \"Status\" FROM \"IV_IB_BillOfExchange\" WHERE \"ID\" = 1")));
            Assert.Equal((int)StatusDeBoletoEnum.Confirmado, Convert.ToInt32(BancoDeTeste.Escalar(conexao, conexao.CompanyDb, "SELECT \"Status\" FROM \"IV_IB_BillOfExchange\" WHERE \"ID\" = 2")));
            Assert.True(File.Exists(Path.Combine(mensagens, "lidas", "msg-1.json")));
        }
    }
}
