/*
 * Renames the prefixed BoletoComplemento table to Pagamento on Up and back again on Down. Each
 * direction returns early when its source table is missing, so a rerun or a schema without that
 * table does not fail.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221220095701, "Alteração no Nome da Tabela [BoletoComplemento] para [Pagamento]")]
    public class _20221220095701_Alteracao_Nome_Tabela_BoletoComplemento_Para_Pagamento : Migration
    {
        readonly private string _nomeDaTabelaAnterior = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("BoletoComplemento");
        readonly private string _nomeDaTabelaNovaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Pagamento");

        public override void Up()
        {
            if(!Schema.Table(_nomeDaTabelaAnterior).Exists()) return;

            // Each IfDatabase line is applied only when the migrator runs against the provider
            // named by ConstantesDoBancoDados.SqlServerForMigration or HanaForMigration. On any
            // other provider neither rename is issued, and the table keeps its old name.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Rename.Table(_nomeDaTabelaAnterior).To(_nomeDaTabelaNovaTabela);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Rename.Table(_nomeDaTabelaAnterior).To(_nomeDaTabelaNovaTabela);
        }
        public override void Down()
        {
            if (!Schema.Table(_nomeDaTabelaNovaTabela).Exists()) return;

            // This mirrors Up with the source and target names swapped, again limited to the same
            // two providers.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).Rename.Table(_nomeDaTabelaNovaTabela).To(_nomeDaTabelaAnterior);
            IfDatabase(ConstantesDoBancoDados.HanaForMigration).Rename.Table(_nomeDaTabelaNovaTabela).To(_nomeDaTabelaAnterior);
        }
    }
}
