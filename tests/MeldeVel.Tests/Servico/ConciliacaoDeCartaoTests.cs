using System;
using System.IO;
using MeldeVel.Tests.BancoDeDados;
using Stripe;
using Xunit;

namespace MeldeVel.Tests.Servico
{
    /// <summary>
    /// Card reconciliation as the service runs it on a migrated, seeded company (EmpresaDosServicos): the movements
    /// imported from an acquirer's web service (the Stripe stand-in) and from a card file, and the automatic
    /// reconciliation of the imported sales with SAP's card receipts.
    /// </summary>
    [Collection("ObberelDI")]
    public class ConciliacaoDeCartaoTests
    {
        [Fact]
        public void Importacao_pelo_web_service_grava_as_vendas_e_os_pagamentos_da_Stripe()
        {
            var conexao = EmpresaDosServicos.Nova("SBOSTRIPE");
            var pasta = EmpresaDosServicos.Pasta("stripe");
            // Yesterday's invoice (a sale due in 30 days) and payout, as Stripe lists them: times in seconds since 1970.
            var ontem = new DateTimeOffset(DateTime.Today.AddDays(-1).AddHours(10));
            var vencimento = ontem.AddDays(30);
            Directory.CreateDirectory(Path.Combine(pasta, "invoices"));
            Directory.CreateDirectory(Path.Combine(pasta, "payouts"));
            File.WriteAllText(Path.Combine(pasta, "invoices", "in_1.json"),
                $"{{\"id\":\"in_1\",\"object\":\"invoice\",\"customer\":\"cus_1\",\"status\":\"open\",\"created\":{ontem.ToUnixTimeSeconds()},\"due_date\":{vencimento.ToUnixTimeSeconds()},\"total\":\"12500\",\"total_excluding_tax\":\"12500\",\"default_payment_method\":\"card\",\"lines\":{{\"data\":[]}}}}");
            File.WriteAllText(Path.Combine(pasta, "payouts", "po_1.json"),
                $"{{\"id\":\"po_1\",\"object\":\"payout\",\"amount\":9800,\"created\":{ontem.ToUnixTimeSeconds()},\"status\":\"paid\",\"destination\":\"ba_1\",\"source_type\":\"card\"}}");
            using var stripe = new StripeStandIn(pasta, "sk_test_meldevel", ApiRestTests.PortaLivre());
            BancoDeTeste.Executar(conexao, conexao.CompanyDb,
                "UPDATE \"IV_IB_ConsolidadorDeCartao\" SET \"ImportacaoPeloServico\" = CASE WHEN \"Codigo\" = '025' THEN 1 ELSE 0 END",
                $"UPDATE \"IV_IB_ContratosDeCartaoDeCredito\" SET \"WsUrl\" = '{stripe.Url}' WHERE \"Codigo\" = 2");

            EmpresaDosServicos.Executar(EmpresaDosServicos.Registrar(conexao, "--mult-importacao-retorno-cartao", pasta));

            // The sale (origin 1, due in 30 days) and the payment (origin 2), on the day they were made, with their amounts.
            Assert.Equal($"in_1:125.00:{ontem:yyyy-MM-dd}:{vencimento:yyyy-MM-dd}:1 po_1:98.00:{ontem:yyyy-MM-dd}:-:2", BancoDeTeste.Escalar(conexao, conexao.CompanyDb,
                "SELECT GROUP_CONCAT(CONCAT(\"NumeroDoComprovante\", ':', FORMAT(\"ValorDaParcela\", 2), ':', DATE_FORMAT(\"DataDaTransacao\", '%Y-%m-%d'), ':', " +
                "IFNULL(DATE_FORMAT(\"DataDeVencimento\", '%Y-%m-%d'), '-'), ':', \"Origem\") ORDER BY \"NumeroDoComprovante\" SEPARATOR ' ') FROM \"IV_IB_MovimentosDeCartao\" WHERE \"ContratoCodigo\" = 2"));
        }

        [Fact]
        public void Venda_importada_do_arquivo_e_conciliada_com_o_comprovante_do_SAP()
        {
            var conexao = EmpresaDosServicos.Nova("SBOCONCCARTAO");
            var pasta = EmpresaDosServicos.Pasta("conccartao");
            var entrada = Path.Combine(pasta, "entrada");
            Directory.CreateDirectory(entrada);
            // GetNet's file with the sale made today (the job reconciles the last days' sales).
            var hoje = DateTime.Today;
            var dados = Path.Combine(Path.GetDirectoryName(typeof(ConciliacaoDeCartaoTests).Assembly.Location), "Conciliacao", "Dados");
            File.WriteAllText(Path.Combine(entrada, "GetNetV10.txt"), File.ReadAllText(Path.Combine(dados, "GetNetV10.txt")).Replace("15012024", hoje.ToString("ddMMyyyy")));
            // The sale's card receipt in SAP: the customer's incoming payment by card, voucher 000000987654, one instalment.
            BancoDeTeste.Executar(conexao, conexao.CompanyDb,
                $"UPDATE \"IV_IB_ConsolidadorDeCartao\" SET \"DiretorioParaRetorno\" = '{entrada}', \"ConciliarPeloServico\" = 1 WHERE \"Codigo\" = '007'",
                "INSERT INTO OCRC (\"CreditCard\", \"CardName\") VALUES (1, 'GetNet Crédito')",
                $"INSERT INTO ORCT (\"DocEntry\", \"DocNum\", \"CardCode\", \"CardName\", \"DocDate\", \"Canceled\", \"BPLId\") VALUES (81, 181, 'C001', 'Cliente Um Ltda', '{hoje:yyyy-MM-dd}', 'N', 1)",
                "INSERT INTO RCT3 (\"DocNum\", \"LineID\", \"CreditCard\", \"CreditAcct\", \"VoucherNum\", \"CrTypeCode\", \"NumOfPmnts\") VALUES (81, 0, 1, '1.1.3.01', '000000987654', 1, 1)",
                $"INSERT INTO OCRH (\"AbsId\", \"RctAbs\", \"RctLine\", \"InstNum\", \"InstSum\", \"DueDate\", \"Deposited\") VALUES (1, 81, 0, 1, 200.00, '2024-02-14', 'N')");

            EmpresaDosServicos.Executar(EmpresaDosServicos.Registrar(conexao, "--mult-importacao-retorno-cartao", pasta));
            EmpresaDosServicos.Executar(EmpresaDosServicos.Registrar(conexao, "--mult-conciliacao-automatica-cartao", pasta));

            // The sale is reconciled (status 2) with the receipt, which is recognised as the sale's.
            Assert.Equal("000000987654:2:1:C001", BancoDeTeste.Escalar(conexao, conexao.CompanyDb,
                "SELECT CONCAT(m.\"NumeroDoComprovante\", ':', m.\"Status\", ':', m.\"ComprovanteDeCartaoLinhaId\", ':', m.\"CodigoDoParceiro\") FROM \"IV_IB_MovimentosDeCartao\" m WHERE m.\"Origem\" = 1"));
            Assert.Equal(1L, Convert.ToInt64(BancoDeTeste.Escalar(conexao, conexao.CompanyDb,
                "SELECT COUNT(*) FROM \"IV_IB_ComprovanteDeCartao\" c JOIN \"IV_IB_MovimentosDeCartao\" m ON m.\"Id\" = c.\"MovimentoVendaId\" WHERE c.\"ComprovanteId\" = 1")));
        }
    }
}
