/*
 * Adds the nullable boolean column FiltrarContratosPorProjetoProvisaoPagamento to the prefixed
 * Parametro table, and drops it on rollback.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{

    [Migration(20191108091733, "Criação de campo [FiltrarContratosPorProjetoProvisaoPagamento] na Tabela [Parametro] Modulo De Pagamentos")]
    public class _20191108091733_Ateracao_Tabela_Paramentos_Pagamentos_Criacao_Campo : Migration
    {
        /// <summary>
        /// Built once through PrefixoDeTabela, so Up and Down name the same table.
        /// </summary>
        private readonly string _nomeDaTabelaParametro = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Parametro");

        public override void Up()
        {
            // Nullable, so existing rows take the column without a value and hold null until it is
            // set.
            Create.Column("FiltrarContratosPorProjetoProvisaoPagamento")
            .OnTable(_nomeDaTabelaParametro)
            .AsBoolean()
            .Nullable();
        }

        public override void Down()
        {
            Delete.Column("FiltrarContratosPorProjetoProvisaoPagamento")
                .FromTable(_nomeDaTabelaParametro);
        }
    }
}
