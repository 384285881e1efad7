/*
 * Renames the occurrence table on upgrade, from the name built from its first base name to the
 * name built from the shorter one, and renames it back on rollback. Both names go through the same
 * prefix helper, so they differ only in the base passed in.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    [Migration(20230622132401, "Renomeando Tabela de AdministracaoCreditoScoreOcorrencia")]
    public class _20230622132401_Alteracao_Nome_Da_Tabela_AdministracaoCreditoScoreOcorrencia : Migration
    {
        private readonly string _antigoNomeDaTabela = PrefixoDaCobranca("IV_IB_AdministracaoCreditoScoreOcorrencia");

        private readonly string _novoNomeDaTabela = PrefixoDaCobranca("AdministracaoCreditoScoreOcorrencia");
        
        public override void Up()
        {
            // Rows and columns move with the table, including the ScoreCodigo column added
            // earlier. Any later code must use the new name.
            Rename
                .Table(_antigoNomeDaTabela)
                .To(_novoNomeDaTabela);
        }

        public override void Down()
        {
            Rename
                .Table(_novoNomeDaTabela)
                .To(_antigoNomeDaTabela);
        }
    }
}
