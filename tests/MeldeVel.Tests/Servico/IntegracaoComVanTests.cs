using System;
using System.IO;
using System.Linq;
using MeldeVel.Tests.BancoDeDados;
using NexxeraSkyline;
using Xunit;

namespace MeldeVel.Tests.Servico
{
    /// <summary>
    /// `--mult-integracao-van-api` as Program runs it, on the seeded company (EmpresaDosServicos), its collection contract taking its
    /// returns from the Nexxera Skyline VAN (the row's URL points at the stand-in): the files the VAN holds for the contract's
    /// bank, agency and account in the date range are downloaded into the contract's return folder and recorded.
    /// </summary>
    [Collection("ObberelDI")]
    public class IntegracaoComVanTests
    {
        [Fact]
        public void Baixa_da_VAN_os_retornos_do_contrato_no_periodo_e_os_registra()
        {
            var pasta = Path.Combine(Path.GetTempPath(), "meldevel-van-" + Guid.NewGuid().ToString("N"));
            var caixa = Directory.CreateDirectory(Path.Combine(pasta, "van")).FullName;
            var retornos = Directory.CreateDirectory(Path.Combine(pasta, "retornos")).FullName;
            File.WriteAllText(Path.Combine(caixa, "COB_341_1234_56789_0001.RET"), "02RETORNO01COBRANCA\r\n9\r\n");
            File.WriteAllText(Path.Combine(caixa, "COB_341_9999_99999_0002.RET"), "outra conta\r\n");
            File.WriteAllText(Path.Combine(caixa, "COB_341_1234_56789_0003.RET"), "antigo\r\n");
            File.SetLastWriteTime(Path.Combine(caixa, "COB_341_1234_56789_0003.RET"), DateTime.Today.AddDays(-10));

            var conexao = EmpresaDosServicos.Nova("SBOVANAPI");
            using var van = new VanSkylineStandIn(caixa, "token-da-van", 18084);
            BancoDeTeste.Executar(conexao, conexao.CompanyDb,
                $"INSERT INTO \"IV_IB_VanOnlineApi\" (\"Id\", \"VersaoApi\", \"DescricaoApi\", \"Inativo\", \"TipoAmbienteApi\", \"ChaveAutenticacao1Api\", \"ChaveAutenticacao2Api\", \"UrlProcessoApi\") VALUES (1, 'VAN_Skyline_V1.0', 'Nexxera', 0, 0, 'token-da-van', 'CAIXA1', '{van.Url}')",
                $"UPDATE \"IV_IB_ContractBank\" SET \"DirectoryPathOfReturn\" = '{retornos}', \"IntegracaoVanApi\" = 1, \"VanApiCodigo\" = 1 WHERE \"ID\" = 1");

            EmpresaDosServicos.Executar(EmpresaDosServicos.Registrar(conexao, "--mult-integracao-van-api", pasta));

            Assert.Equal("02RETORNO01COBRANCA\r\n9\r\n", File.ReadAllText(Path.Combine(retornos, "COB_341_1234_56789_0001.RET")));
            Assert.Equal(new[] { "COB_341_1234_56789_0001.RET" }, Directory.GetFiles(retornos).Select(Path.GetFileName));
            Assert.True(File.Exists(Path.Combine(caixa, "baixados", "COB_341_1234_56789_0001.RET")));
            Assert.Equal("COB_341_1234_56789_0001.RET", BancoDeTeste.Escalar(conexao, conexao.CompanyDb, "SELECT \"NomeDoArquivo\" FROM \"IV_IB_HistoricoIntegracaoVanApi\""));
        }
    }
}
