/*
 * Adds the boolean column GravarNrComprovanteLcmDeposito to ContratosDeCartaoDeCredito, and drops
 * it on rollback.
 */
using FluentMigrator;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes {
    [Migration(20211129165401, "Criação do Campo [GravarNrComprovanteLcmDeposito] na Tabela ContratosDeCartaoDeCredito")]
    public class _20211129165401_Criacao_de_Campo_na_Tabela_ContratosDeCartaoDeCredito: Migration {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratosDeCartaoDeCredito");


        public override void Up() {
            var isHana = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this).EhHana;
            // On HANA the default is the raw literal false, and on other databases it is 0.
            var valorPadraoDoCampo = isHana ? RawSql.Insert("false") : (object)0;
            // This uses Create.Column instead of Alter.Table. The column is both nullable and
            // defaulted, so inserts that omit it get false while NULL is still allowed.
            Create.Column("GravarNrComprovanteLcmDeposito").OnTable(_nomeDaTabela).AsBoolean().WithDefaultValue(valorPadraoDoCampo).Nullable();
        }

        public override void Down() {
            Delete.Column("GravarNrComprovanteLcmDeposito").FromTable(_nomeDaTabela);
        }
    }
}
