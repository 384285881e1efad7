/*
 * Adds the nullable integer column TransacaoIdentificada to the ExtratoProcessamentoLinha table
 * and drops it on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// This version follows 20180430154934, which adds a column of the same name and type to
    /// ExtratoConfiguracaoCategoria.
    /// </summary>
    [Migration(20180430155752, "Criação do Campo [TransacaoIdentificada] na Tabela ExtratoProcessamentoLinha")]
    public class _20180430155752_Criacao_de_Campo_na_Tabela_ExtratoProcessamentoLinha : Migration
    {
        public override void Up()
        {
            // Existing rows get null because no default is set.
            Create
                .Column("TransacaoIdentificada")
                .OnTable(_nomeDaTabela)
                .AsInt32()
                .Nullable();
        }

        public override void Down()
        {
            // Rollback discards whatever was written to the column.
            Delete
                .Column("TransacaoIdentificada")
                .FromTable(_nomeDaTabela);
        }
        #region[Atributos]
        /// <summary>
        /// Nome da Tabela ExtratoProcessamentoLinha
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoProcessamentoLinha");
        #endregion
    }
}
