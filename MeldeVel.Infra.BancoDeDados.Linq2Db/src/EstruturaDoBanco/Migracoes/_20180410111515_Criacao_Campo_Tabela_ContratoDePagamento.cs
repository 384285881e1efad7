/*
 * Adds the nullable 20-character text column ParametroTransmissao to the ContratoDePagamento table
 * and drops it again on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180410111515, "Criação do campo [ParametroTransmissao] na Tabela ContratoDePagamento")]
    public class _20180410111515_Criacao_Campo_Tabela_ContratoDePagamento : Migration
    {
        public override void Up()
        {
            // Nullable with no default, so rows already in the table get null here.
            Create
                .Column("ParametroTransmissao")
                .OnTable(_nomeDaTabela)
                .AsString(20)
                .Nullable();
        }

        public override void Down()
        {
            // Dropping the column discards any values stored in it.
            Delete
                .Column("ParametroTransmissao")
                .FromTable(_nomeDaTabela);
        }

        #region[Atributos]

        /// <summary>
        /// Nome da Tabela ContratoDePagamento
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");
        #endregion
    }
}
