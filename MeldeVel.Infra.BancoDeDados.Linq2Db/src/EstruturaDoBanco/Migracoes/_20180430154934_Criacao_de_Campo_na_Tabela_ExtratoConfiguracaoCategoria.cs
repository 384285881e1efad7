/*
 * Adds the nullable integer column TransacaoIdentificada to the ExtratoConfiguracaoCategoria table
 * and drops it on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180430154934, "Criação do Campo [TransacaoIdentificada] na Tabela ExtratoConfiguracaoCategoria")]
    public class _20180430154934_Criacao_de_Campo_na_Tabela_ExtratoConfiguracaoCategoria : Migration
    {
        public override void Up()
        {
            // Nullable with no default, so each existing row gets null; migration 20180430155752
            // adds a column with the same name to ExtratoProcessamentoLinha.
            Create
                .Column("TransacaoIdentificada")
                .OnTable(_nomeDaTabela)
                .AsInt32()
                .Nullable();
        }

        public override void Down()
        {
            // Values held in the column are lost on rollback.
            Delete
                .Column("TransacaoIdentificada")
                .FromTable(_nomeDaTabela);
        }

        #region[Atributos]

        /// <summary>
        /// Nome da Tabela ExtratoConfiguracaoCategoria
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoConfiguracaoCategoria");
        #endregion
    }
}
