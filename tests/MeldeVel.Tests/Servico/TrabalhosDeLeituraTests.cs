/*
 * Runs each file-reading job of the service on a freshly migrated company. The input file is
 * copied into an entrada folder, and the company's configuration row is pointed at that folder
 * with an UPDATE. The job is then registered and run through EmpresaDosServicos. Each test checks
 * that the file was moved under Importados/yyyy/MM/dd for today. It also reads back, as one
 * concatenated string, the rows the job wrote.
 */
using System;
using System.IO;
using MeldeVel.Tests.BancoDeDados;
using Xunit;

namespace MeldeVel.Tests.Servico
{
    /// <summary>
    /// The jobs that read bank and card files (statement, payment return, DDA return, card movements), each run as
    /// `MeldeVel.Service.exe --mult-...` runs it, on a migrated and seeded company (EmpresaDosServicos), the file put
    /// where the company's configuration has the job look for it.
    /// </summary>
    [Collection("ObberelDI")]
    public class TrabalhosDeLeituraTests
    {
        /// <summary>
        /// Creates the folder, copies the file into it from origem or, by default, from
        /// Dados/Arquivos, and returns the folder, not the file path. File.Copy does not overwrite,
        /// so the folder must not already hold the file.
        /// </summary>
        static string ArquivoNaPasta(string arquivo, string pasta, string origem = null)
        {
            Directory.CreateDirectory(pasta);
            File.Copy(Path.Combine(origem ?? Path.Combine(BancoDeTeste.Dados, "Arquivos"), arquivo), Path.Combine(pasta, arquivo));
            return pasta;
        }

        [Fact]
        public void Leitura_de_extrato_grava_as_linhas_e_as_lanca_no_extrato_do_SAP()
        {
            var conexao = EmpresaDosServicos.Nova("SBOEXTRATO");
            var pasta = EmpresaDosServicos.Pasta("extrato");
            var entrada = ArquivoNaPasta("extrato-001.ofx", Path.Combine(pasta, "entrada"));
            // The folder path is written straight into the SQL text as a quoted literal.
            BancoDeTeste.Executar(conexao, conexao.CompanyDb, $"UPDATE \"IV_IB_ExtratoConfiguracao\" SET \"DiretorioRetorno\" = '{entrada}' WHERE \"Id\" = 1");

            EmpresaDosServicos.Executar(EmpresaDosServicos.Registrar(conexao, "--mult-extrato-leitura", pasta));

            // The processed file is moved under Importados into a yyyy/MM/dd subfolder built from
            // today's date.
            Assert.True(File.Exists(Path.Combine(entrada, "Importados", DateTime.Today.ToString("yyyy"), DateTime.Today.ToString("MM"), DateTime.Today.ToString("dd"), "extrato-001.ofx")));
            // The single processing row must end with Status 2. Convert.ToInt64 accepts whichever
            // integer type the driver returns.
            Assert.Equal(2L, Convert.ToInt64(BancoDeTeste.Escalar(conexao, conexao.CompanyDb, "SELECT \"Status\" FROM \"IV_IB_ExtratoProcessamento\"")));
            // One "credit/debit" pair per statement line, in Sequence order: a credit of 150.75,
            // then a debit of 42.10, both posted to account 1.1.1.01.
            Assert.Equal("150.75/0.00 0.00/42.10", BancoDeTeste.Escalar(conexao, conexao.CompanyDb,
                "SELECT GROUP_CONCAT(CONCAT(FORMAT(\"CredAmnt\", 2), '/', FORMAT(\"DebAmount\", 2)) ORDER BY \"Sequence\" SEPARATOR ' ') FROM OBNK WHERE \"AcctCode\" = '1.1.1.01'"));
        }

        /// <summary>
        /// Builds the same dated Importados path as above.
        /// </summary>
        static string Importado(string pasta, string arquivo) =>
            Path.Combine(pasta, "Importados", DateTime.Today.ToString("yyyy"), DateTime.Today.ToString("MM"), DateTime.Today.ToString("dd"), arquivo);

        [Fact]
        public void Leitura_de_retorno_de_pagamento_grava_valida_e_baixa_os_pagamentos()
        {
            var conexao = EmpresaDosServicos.Nova("SBORETPAG");
            var pasta = EmpresaDosServicos.Pasta("retpag");
            var entrada = ArquivoNaPasta("pagamento-001.ret", Path.Combine(pasta, "entrada"));
            // Only contract 1 gets the return folder; the asserts then filter or join on that
            // contract's data.
            BancoDeTeste.Executar(conexao, conexao.CompanyDb, $"UPDATE \"IV_IB_ContratoDePagamento\" SET \"DiretorioPadraoDoDeRetorno\" = '{entrada}' WHERE \"Codigo\" = 1");

            EmpresaDosServicos.Executar(EmpresaDosServicos.Registrar(conexao, "--mult-retorno-pag-leitura", pasta));

            Assert.True(File.Exists(Importado(entrada, "pagamento-001.ret")));
            // Each payment the bank returns as paid (occurrence 00) is identified with its scheduled payment and validated as paid.
            Assert.Equal("1:987.65:00:1:1 2:120.00:00:1:1", BancoDeTeste.Escalar(conexao, conexao.CompanyDb,
                "SELECT GROUP_CONCAT(CONCAT(o.\"Documento\", ':', FORMAT(o.\"ValorPago\", 2), ':', o.\"Ocorrencia\", ':', o.\"Validado\", ':', o.\"Pago\") ORDER BY o.\"Documento\" SEPARATOR ' ') " +
                "FROM \"IV_IB_OcorrenciaDoRetornoDeOrdemDePagamento\" o JOIN \"IV_IB_RetornoDeOrdemDePagamento\" r ON r.\"Codigo\" = o.\"RetornoPagamento_Id\" WHERE r.\"CodigoDoContrato\" = 1"));
            // Each is settled: an outgoing payment to the supplier from the contract's account (the company's default house
            // bank account) paying its invoice, linked to the payment and to the occurrence, and the settlement's entry.
            Assert.Equal("1:F001:1.1.1.01:987.65:71:1:1 2:F002:1.1.1.01:120.00:72:1:1", BancoDeTeste.Escalar(conexao, conexao.CompanyDb,
                "SELECT GROUP_CONCAT(CONCAT(p.\"BoletoId\", ':', v.\"CardCode\", ':', v.\"TrsfrAcct\", ':', FORMAT(v.\"TrsfrSum\", 2), ':', l.\"DocEntry\", ':', o.\"CodigoContasAPagar\" = v.\"DocEntry\", ':', " +
                "(SELECT COUNT(*) FROM \"IV_IB_LancamentoPagamento\" e WHERE e.\"NumeroPagamento\" = p.\"BoletoId\" AND e.\"CodigoParcela\" = l.\"DocEntry\")) ORDER BY p.\"BoletoId\" SEPARATOR ' ') " +
                "FROM \"IV_IB_Pagamento\" p JOIN OVPM v ON v.\"DocEntry\" = p.\"ContaPagarId\" JOIN VPM2 l ON l.\"DocNum\" = v.\"DocEntry\" " +
                "JOIN \"IV_IB_OcorrenciaDoRetornoDeOrdemDePagamento\" o ON o.\"Boleto\" = p.\"BoletoId\""));
        }

        [Fact]
        public void Leitura_de_retorno_de_dda_grava_os_titulos_do_arquivo()
        {
            var conexao = EmpresaDosServicos.Nova("SBORETDDA");
            var pasta = EmpresaDosServicos.Pasta("retdda");
            var entrada = ArquivoNaPasta("dda-341.ret", Path.Combine(pasta, "entrada"));
            // The DDA folder is set on contract 2, and the titles are read back for that contract.
            BancoDeTeste.Executar(conexao, conexao.CompanyDb, $"UPDATE \"IV_IB_ContratoDePagamento\" SET \"DiretorioPadraoDeDda\" = '{entrada}' WHERE \"Codigo\" = 2");

            EmpresaDosServicos.Executar(EmpresaDosServicos.Registrar(conexao, "--mult-retorno-dda-leitura", pasta));

            Assert.True(File.Exists(Importado(entrada, "dda-341.ret")));
            // One CNPJ:value:due-date triple per title, ordered by Codigo, two titles in all.
            Assert.Equal("33.444.555/0001-66:150.00:2024-05-20 44.555.666/0001-77:275.50:2024-05-25", BancoDeTeste.Escalar(conexao, conexao.CompanyDb,
                "SELECT GROUP_CONCAT(CONCAT(\"CedenteNumeroInscricao\", ':', FORMAT(\"ValorNominalTitulo\", 2), ':', DATE_FORMAT(\"VencimentoTitulo\", '%Y-%m-%d')) ORDER BY \"Codigo\" SEPARATOR ' ') FROM \"IV_IB_DDA\" WHERE \"CodigoDoContrato\" = 2"));
        }

        [Fact]
        public void Importacao_de_retorno_de_cartao_grava_e_aprova_os_movimentos_do_arquivo()
        {
            var conexao = EmpresaDosServicos.Nova("SBORETCARTAO");
            var pasta = EmpresaDosServicos.Pasta("retcartao");
            // Card files come from Conciliacao/Dados beside the test assembly, not from
            // Dados/Arquivos, so that folder is passed as origem.
            var dadosDeCartao = Path.Combine(Path.GetDirectoryName(typeof(TrabalhosDeLeituraTests).Assembly.Location), "Conciliacao", "Dados");
            var entrada = ArquivoNaPasta("GetNetV10.txt", Path.Combine(pasta, "entrada"), dadosDeCartao);
            // The consolidator's Codigo is matched as the text '007', leading zeros included.
            BancoDeTeste.Executar(conexao, conexao.CompanyDb, $"UPDATE \"IV_IB_ConsolidadorDeCartao\" SET \"DiretorioParaRetorno\" = '{entrada}' WHERE \"Codigo\" = '007'");

            EmpresaDosServicos.Executar(EmpresaDosServicos.Registrar(conexao, "--mult-importacao-retorno-cartao", pasta));

            Assert.True(File.Exists(Importado(entrada, "GetNetV10.txt")));
            // The file yields one movement, for contract 1, with an instalment of 196.00.
            Assert.Equal("1:000000987654:196.00:2024-02-14", BancoDeTeste.Escalar(conexao, conexao.CompanyDb,
                "SELECT GROUP_CONCAT(CONCAT(\"ContratoCodigo\", ':', \"NumeroDoComprovante\", ':', FORMAT(\"ValorDaParcela\", 2), ':', DATE_FORMAT(\"DataDeVencimento\", '%Y-%m-%d')) SEPARATOR ' ') FROM \"IV_IB_MovimentosDeCartao\""));
        }
    }
}
