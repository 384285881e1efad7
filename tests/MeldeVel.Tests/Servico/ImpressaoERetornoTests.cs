using System;
using System.IO;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Tests.BancoDeDados;
using Xunit;

namespace MeldeVel.Tests.Servico
{
    /// <summary>
    /// `--mult-impressao-cobranca` and `--mult-retorno-cobranca` on the seeded company (EmpresaDosServicos), run by the
    /// program itself: both find their databases through the older app.config layer, ServiceConfig, which the test host
    /// has none of.
    /// </summary>
    [Collection("ObberelDI")]
    public class ImpressaoERetornoTests
    {
        /// <summary>
        /// `mono MeldeVel.Service.exe --mult-impressao-cobranca` prints the company's boletos on the company's printer 'Impressora', which the machine's CUPS holds (.ci/run);
        /// the DevExpress.Pdf stand-in writes each print job as a PDF into PdfPrintFolder.
        /// </summary>
        [Fact]
        public void Impressao_de_cobranca_imprime_os_boletos_na_impressora_da_empresa()
        {
            var conexao = EmpresaDosServicos.Nova("SBOIMPRESSAO");
            var pasta = EmpresaDosServicos.Pasta("impressao");
            var servico = EmpresaDosServicos.Registrar(conexao, "--mult-impressao-cobranca", pasta);
            var impressos = Directory.CreateDirectory(Path.Combine(pasta, "impressora")).FullName;
            EmpresaDosServicos.ExecutarPrograma(conexao, servico, pasta, impressos);
            Assert.Equal(2, Directory.GetFiles(impressos, "*.pdf").Length);
            Assert.Equal(2L, Convert.ToInt64(BancoDeTeste.Escalar(conexao, conexao.CompanyDb, "SELECT COUNT(*) FROM \"IV_IB_BillOfExchange\" WHERE \"NumberOfPrints\" = 1")));
        }

        /// <summary>
        /// BankPlusProcessamentoDeRetornoDeCobranca: after the remittance and the return import, each contract's return is
        /// validated and processed: its occurrences 06 (configured as Liquidado) settle their boletos in the add-on and in SAP.
        /// </summary>
        [Fact]
        public void Retorno_de_cobranca_liquida_os_boletos_das_ocorrencias()
        {
            var conexao = EmpresaDosServicos.Nova("SBOBAIXA");
            var pasta = EmpresaDosServicos.Pasta("retorno");
            BancoDeTeste.Executar(conexao, conexao.CompanyDb, $"UPDATE \"IV_IB_ContractBank\" SET \"DirectoryPathOfRemittance\" = '{pasta}', \"DirectoryPathOfReturn\" = '{pasta}' WHERE \"ID\" = 1");
            EmpresaDosServicos.Executar(EmpresaDosServicos.Registrar(conexao, "--mult-geracao-remessa-cobranca", pasta));
            // The bank's answer comes the day the boletos were sent (the file's dates, 14/12/26, are today's).
            File.WriteAllText(Path.Combine(pasta, "CB141201.RET"), File.ReadAllText(Path.Combine(BancoDeTeste.Dados, "RetornoItau400.RET")).Replace("141226", DateTime.Today.ToString("ddMMyy")));
            EmpresaDosServicos.Executar(EmpresaDosServicos.Registrar(conexao, "--mult-importacao-retorno-cobranca", pasta));
            EmpresaDosServicos.ExecutarPrograma(conexao, EmpresaDosServicos.Registrar(conexao, "--mult-retorno-cobranca", pasta), pasta);

            Assert.Equal($"1;{(int)StatusDeBoletoEnum.Liquidado}|2;{(int)StatusDeBoletoEnum.Liquidado}", BancoDeTeste.Escalar(conexao, conexao.CompanyDb,
                "SELECT GROUP_CONCAT(\"ID\" || ';' || \"Status\" ORDER BY \"ID\" SEPARATOR '|') FROM \"IV_IB_BillOfExchange\""));
            Assert.Equal(2L, Convert.ToInt64(BancoDeTeste.Escalar(conexao, conexao.CompanyDb, "SELECT COUNT(*) FROM \"IV_IB_ReturnBankOcurrence\" WHERE \"IsProcessed\" = 1")));
            // Settled in SAP: an incoming payment per boleto pays its invoice's instalment, and the return's credit
            // moves from the contract's write-off account to its bank account.
            Assert.Equal("101;150.000000|102;275.500000", BancoDeTeste.Escalar(conexao, conexao.CompanyDb,
                "SELECT GROUP_CONCAT(R.\"DocEntry\" || ';' || P.\"PaidToDate\" ORDER BY R.\"DocEntry\" SEPARATOR '|') FROM RCT2 R JOIN INV6 P ON P.\"DocEntry\" = R.\"DocEntry\" AND P.\"InstlmntID\" = R.\"InstId\""));
            Assert.Equal("1.1.1.01;425.500000", BancoDeTeste.Escalar(conexao, conexao.CompanyDb, "SELECT \"Account\" || ';' || \"Debit\" FROM JDT1 WHERE \"Debit\" > 0"));
        }
    }
}
