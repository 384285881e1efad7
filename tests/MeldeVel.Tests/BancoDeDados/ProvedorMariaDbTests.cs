using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.InstrucoesDeProtesto;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.PropriedadeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.InstrucoesDeProtesto;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.PropriedadeDados;
using Ninject;
using Xunit;

namespace MeldeVel.Tests.BancoDeDados
{
    public class ProvedorMariaDbTests
    {
        /// <summary>
        /// What the HANA mode's mappings and given SQL take from HANA, on MariaDB through the repositories: a key mapped
        /// already in double quotes (the protest instructions' "\"Id\"") is written, read and updated by it; the schema
        /// list the service's jobs start from (HANA's SCHEMAS) names the company's database and drops one that doesn't exist;
        /// the user's data-ownership query, whose comments HANA takes without a space ("--- Par"), reaches the user's peers.
        /// </summary>
        [Fact]
        public void O_MariaDB_le_a_chave_ja_entre_aspas_e_a_lista_de_schemas_como_a_HANA()
        {
            var kernel = RepositoriosNoBancoTests.Kernel("SBOPROVEDORMARIADB");
            var conexao = (DbConnectionString)kernel.Get<IDbConnectionString>();
            BancoDeTeste.Executar(conexao, conexao.BancoDoAddon,
                "CREATE TABLE \"IV_IB_InstructionProtest\" (\"Id\" INT NOT NULL AUTO_INCREMENT PRIMARY KEY, \"Description\" VARCHAR(60), \"Days\" INT, \"ProtestInBusinessDays\" BOOLEAN, \"MessageProtest\" BOOLEAN, \"NaoProtesta\" BOOLEAN)");
            kernel.Bind<ITipoDeAmbiente>().ToConstant(new TipoDeAmbiente());
            kernel.Bind<ITodasAsInstrucaoDeProtesto>().To<TodasAsInstrucaoDeProtesto>();
            kernel.Bind<ITodasAsVersaoDoBancoDeDados>().To<TodasAsVersaoDoBancoDeDados>();
            var instrucoes = kernel.Get<ITodasAsInstrucaoDeProtesto>();

            instrucoes.Incluir(new List<InstrucaoDeProtesto> { new InstrucaoDeProtesto { Descricao = "Cinco dias", Dias = 5, ProtestarEmDiaUtil = true } });
            var lida = instrucoes.ObterPor(Assert.Single(instrucoes.ObterTodas()).Codigo);
            Assert.Equal(("Cinco dias", 5, true), (lida.Descricao, lida.Dias, lida.ProtestarEmDiaUtil));
            lida.Dias = 10;
            instrucoes.Atualizar(new List<InstrucaoDeProtesto> { lida });
            Assert.Equal(10, instrucoes.ObterPor(lida.Codigo).Dias);

            Assert.Equal(new List<string> { conexao.CompanyDb },
                kernel.Get<ITodasAsVersaoDoBancoDeDados>().ObterSeExistirPor(new List<string> { conexao.CompanyDb, "SBONAOINSTALADO" }));

            BancoDeTeste.Executar(conexao, conexao.CompanyDb,
                "INSERT INTO OUSR (\"USERID\", \"USER_CODE\") VALUES (1, 'manager')",
                "INSERT INTO OHEM (\"empID\", \"userId\", \"manager\") VALUES (1, 1, 9), (2, NULL, 9), (3, NULL, 8)",
                "INSERT INTO HEM5 (\"empID\", \"Object\", \"Peer\") VALUES (1, 2, 'Y')");
            kernel.Bind<ITodasAsPropriedadeDadoUsuario>().To<TodasAsPropriedadeDadoUsuario>();
            Assert.Equal(new[] { (2, 1), (2, 2) }, kernel.Get<ITodasAsPropriedadeDadoUsuario>().ObterPor("manager").Select(p => (p.TipoObjeto, p.DonoTitular)).OrderBy(p => p));
        }
    }
}
