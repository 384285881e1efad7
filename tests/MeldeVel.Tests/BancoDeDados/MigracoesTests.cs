using System;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco._00PreMigrations;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco._00PreMigrations.PreMigrations;
using Xunit;

namespace MeldeVel.Tests.BancoDeDados
{
    public class MigracoesTests
    {
        class Ambiente : ITipoDeAmbiente
        {
            public bool AmbienteCloud { get; set; }
            public string ObterPrefixoDeTabelaCobranca(string nomeDaTabela) => "IV_IB_" + nomeDaTabela;
            public string ObterPrefixoDaMigrationCobranca(string objectName) => AmbienteCloud ? "IV_IB_" + objectName : objectName;
        }

        static long Contar(MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.DbConnectionString conexao, string tabela) =>
            Convert.ToInt64(BancoDeTeste.Escalar(conexao, "", $"SELECT COUNT(*) FROM information_schema.TABLES WHERE TABLE_SCHEMA = '{conexao.BancoDoAddon}' AND TABLE_NAME = '{tabela}'"));

        /// <summary>
        /// The collection module's pre-migrations, on MariaDB in the HANA mode, take an older add-on database to their
        /// newest version: its tables under the old names get the add-on's prefix, the others stay as they are.
        /// </summary>
        [Fact]
        public void As_pre_migracoes_poem_o_prefixo_nas_tabelas_antigas_e_chegam_a_versao_mais_nova()
        {
            var conexao = BancoDeTeste.NovaConexao("SBOPREMIGRACAO", "PREMIGRACAOADDON");
            BancoDeTeste.Executar(conexao, conexao.BancoDoAddon,
                "CREATE TABLE \"BillOfExchange\" (\"ID\" INT PRIMARY KEY, \"OurNumber\" VARCHAR(20))",
                "INSERT INTO \"BillOfExchange\" VALUES (1, '000123')",
                "CREATE TABLE \"IV_IB_LogCadastro\" (\"Id\" INT PRIMARY KEY)");

            new BankPlusCobrancaPreMigrationRunner(conexao, new Ambiente()).MigrateUpAll();

            Assert.Equal(0, Contar(conexao, "billofexchange"));
            Assert.Equal(1, Contar(conexao, "iv_ib_billofexchange"));
            Assert.Equal("000123", BancoDeTeste.Escalar(conexao, conexao.BancoDoAddon, "SELECT \"OurNumber\" FROM \"IV_IB_BillOfExchange\" WHERE \"ID\" = 1"));
            Assert.Equal(1, Contar(conexao, "iv_ib_logcadastro"));
            Assert.Equal(20210930093001L, Convert.ToInt64(BancoDeTeste.Escalar(conexao, conexao.BancoDoAddon, $"SELECT MAX(\"Version\") FROM \"{new VersionTableCobrancaPreMigrations().TableName}\"")));
        }
    }
}
