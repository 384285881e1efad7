/*
 * Adds a nullable integer column CondicaoPagamento to the prefixed RenegociacaoParametro table.
 * Down drops it again, so the migration can be applied and reverted.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes {
    /// <summary>
    /// Classe de migração de banco
    /// Realiza inclusão de campo em tabela de renegociação parametro 
    /// </summary>
    [Migration(20200602101335, "Criação do campo [CondicaoPagamento] tabela de [RenegociacaoParametro]")]
    public class _20200602101335_Criacao_De_Campo_Tabela_De_Renegociacao_Parametro : Migration {
        public readonly string _nomeDaTabela =
            ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca("RenegociacaoParametro");

        public override void Up() {
            // Nullable lets rows already in the table take the new column without a default value.
            Alter.Table(_nomeDaTabela)
                .AddColumn("CondicaoPagamento").AsInt32().Nullable();
        }

        public override void Down() {
            // Dropping the column discards any values stored in it since Up ran.
            Delete.Column("CondicaoPagamento")
                .FromTable(_nomeDaTabela);
        }
    }
}
