using System;
using System.IO;
using System.Linq;
using MeldeVel.Tests.BancoDeDados;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.Sbo.ContasContabils;
using NexxeraSkyline;
using Xunit;

namespace MeldeVel.Tests.Servico
{
    /// <summary>
    /// `--mult-integracao-van-api` as Program runs it, on a migrated company whose collection contract takes its returns
    /// from the Nexxera Skyline VAN (the row's URL points at the stand-in): the files the VAN holds for the contract's
    /// bank, agency and account in the date range are downloaded into the contract's return folder and recorded.
    /// </summary>
    [Collection("ObberelDI")]
    public class IntegracaoComVanTests
    {
        /// <summary>The SAP tables a collection contract's lines read (banks, accounts, payment methods, branches' state registrations), with the bank 237 as key 1.</summary>
        internal static void TabelasDoSapDoContrato(MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.DbConnectionString conexao) =>
            BancoDeTeste.Executar(conexao, conexao.CompanyDb,
                BancoDeTeste.Ddl(typeof(Banco), "IF NOT EXISTS ODSC"), BancoDeTeste.Ddl(typeof(ContaContabilDoSap), "IF NOT EXISTS OACT"),
                BancoDeTeste.Ddl(typeof(FormaDePagamento), "IF NOT EXISTS OPYM"),
                "CREATE TABLE IF NOT EXISTS BPL1 (\"BPLId\" INT, \"DstState\" VARCHAR(3), \"IENumber\" VARCHAR(32))", "INSERT IGNORE INTO ODSC (\"AbsEntry\", \"BankCode\", \"BankName\") VALUES (1, '237', 'Bradesco')");

        [Fact]
        public void Baixa_da_VAN_os_retornos_do_contrato_no_periodo_e_os_registra()
        {
            var pasta = Path.Combine(Path.GetTempPath(), "meldevel-van-" + Guid.NewGuid().ToString("N"));
            var caixa = Directory.CreateDirectory(Path.Combine(pasta, "van")).FullName;
            var retornos = Directory.CreateDirectory(Path.Combine(pasta, "retornos")).FullName;
            File.WriteAllText(Path.Combine(caixa, "COB_237_1234_12345_0001.RET"), "02RETORNO01COBRANCA\r\n9\r\n");
            File.WriteAllText(Path.Combine(caixa, "COB_237_9999_99999_0002.RET"), "outra conta\r\n");
            File.WriteAllText(Path.Combine(caixa, "COB_237_1234_12345_0003.RET"), "antigo\r\n");
            File.SetLastWriteTime(Path.Combine(caixa, "COB_237_1234_12345_0003.RET"), DateTime.Today.AddDays(-10));

            var conexao = EmpresaDosServicos.Nova("SBOVANAPI");
            using var van = new VanSkylineStandIn(caixa, "token-da-van", 18084);
            TabelasDoSapDoContrato(conexao);
            BancoDeTeste.Executar(conexao, conexao.CompanyDb,
                $"INSERT INTO \"IV_IB_VanOnlineApi\" (\"Id\", \"VersaoApi\", \"DescricaoApi\", \"Inativo\", \"TipoAmbienteApi\", \"ChaveAutenticacao1Api\", \"ChaveAutenticacao2Api\", \"UrlProcessoApi\") VALUES (1, 'VAN_Skyline_V1.0', 'Nexxera', 0, 0, 'token-da-van', 'CAIXA1', '{van.Url}')",
                $"INSERT INTO \"IV_IB_ContractBank\" (\"ID\", \"Description\", \"BankKey\", \"Branch\", \"Account\", \"DirectoryPathOfReturn\", \"IntegracaoVanApi\", \"VanApiCodigo\") VALUES (1, 'Bradesco VAN', 1, '1234', '12345', '{retornos}', 1, 1)",
                "INSERT INTO \"IV_IB_ContractBankLicense\" (\"ID\", \"ContractBankId\", \"BankCode\") VALUES (1, 1, '237')");

            EmpresaDosServicos.Executar(EmpresaDosServicos.Registrar(conexao, "--mult-integracao-van-api", pasta));

            Assert.Equal("02RETORNO01COBRANCA\r\n9\r\n", File.ReadAllText(Path.Combine(retornos, "COB_237_1234_12345_0001.RET")));
            Assert.Equal(new[] { "COB_237_1234_12345_0001.RET" }, Directory.GetFiles(retornos).Select(Path.GetFileName));
            Assert.True(File.Exists(Path.Combine(caixa, "baixados", "COB_237_1234_12345_0001.RET")));
            Assert.Equal("COB_237_1234_12345_0001.RET", BancoDeTeste.Escalar(conexao, conexao.CompanyDb, "SELECT \"NomeDoArquivo\" FROM \"IV_IB_HistoricoIntegracaoVanApi\""));
        }
    }
}
