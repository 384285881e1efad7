/*
 * Adds the nullable boolean column ErroDeProcessamento to the RetornoDeOrdemDePagamento table, and
 * removes it on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180419165019, "Criaçào do Campo [ErroDeProcessamento] na Tabela RetornoDeOrdemDePagamento")]
    public class _20180419165019_Criacao_Campo_Tabela_RetornoDeOrdemDePagamento : Migration
    {
        public override void Up()
        {
            // No default is given, so existing rows hold null, and readers must treat null as a
            // third state apart from true and false.
            Create
                .Column("ErroDeProcessamento")
                .OnTable(_nomeDaTabela)
                .AsBoolean()
                .Nullable();
        }

        public override void Down()
        {
            // Rollback deletes the column together with any flags stored in it.
            Delete
                .Column("ErroDeProcessamento")
                .FromTable(_nomeDaTabela);
        }

        #region[Atributos]
        /// <summary>
        /// Nome da Tabela RetornoDeOrdemDePagamento
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("RetornoDeOrdemDePagamento");
        #endregion
    }
}
