/*
 * Adds two nullable decimal columns to the renegotiation-installment table in FluentMigrator's Up
 * step, and Down drops the same two columns so the change can be rolled back.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes {
    [Migration(20191107083122, "Criação campos [ValorTotalParcela], [ValorImpostoRetido] na tabela de [RenegociacaoParcela]")]
    public class _20191107083122_Criacao_Campo_Na_Tabela_De_Renegociacao_Parcela : Migration {

        private const string _nomeDaTabelaNaoPrefixada = "RenegociacaoParcela";
        /// <summary>
        /// Computed once per instance from the unprefixed name, so Up and Down target the same
        /// table.
        /// </summary>
        public readonly string _nomeDaTabela = _nomeDaTabelaNaoPrefixada.PrefixoDaCobranca();

        public override void Up() {
            // Nullable lets rows already in the table go without a value for the new columns.
            Alter.Table(_nomeDaTabela).AddColumn("ValorTotalParcela").AsDecimal().Nullable();
            Alter.Table(_nomeDaTabela).AddColumn("ValorImpostoRetido").AsDecimal().Nullable();
        }

        public override void Down() {
            Delete.Column("ValorTotalParcela").FromTable(_nomeDaTabela);
            Delete.Column("ValorImpostoRetido").FromTable(_nomeDaTabela);
        }
    }
}
