/*
 * Adds three boolean columns to ContratoDePagamento with a false default, and drops them again on
 * rollback. The default depends on the database: when the resolved connection type reports HANA it
 * is the raw SQL literal false, otherwise the number 0.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes {
    [Migration(20211021122532, "Criação de Campos [EnviarComprovanteProcessamentoRetorno, AnexarComprovanteContaAPaga,  AnexarComprovanteDocumentos] no Contrato de Pagamento")]
    public class _20211021122532_Criacao_Campo_ContratoDePagamento : Migration {
        private readonly string _nomeDaTabelaDeContratoDePagamento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");


        public override void Up() {
            var isHana = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this).EhHana;
            // RawSql.Insert makes FluentMigrator emit false unquoted. The cast to object gives
            // both branches of the conditional one common type, so the same variable serves all
            // three columns.
            var valorPadraoDoCampo = isHana ? RawSql.Insert("false") : (object)0;
            Alter
                .Table(_nomeDaTabelaDeContratoDePagamento)
                .AddColumn("EnviarComprovanteProcessamentoRetorno")
                .AsBoolean()
                .WithDefaultValue(valorPadraoDoCampo)
                .AddColumn("AnexarComprovanteContaAPaga")
                .AsBoolean()
                .WithDefaultValue(valorPadraoDoCampo)
                .AddColumn("AnexarComprovanteDocumentos")
                .AsBoolean()
                .WithDefaultValue(valorPadraoDoCampo);

        }

        public override void Down() {
            // Each column is dropped in its own statement, in the order Up added them; the table
            // name comes from the same field Up uses.
            Delete.Column("EnviarComprovanteProcessamentoRetorno").FromTable(_nomeDaTabelaDeContratoDePagamento);
            Delete.Column("AnexarComprovanteContaAPaga").FromTable(_nomeDaTabelaDeContratoDePagamento);
            Delete.Column("AnexarComprovanteDocumentos").FromTable(_nomeDaTabelaDeContratoDePagamento);
        }
    }
}
