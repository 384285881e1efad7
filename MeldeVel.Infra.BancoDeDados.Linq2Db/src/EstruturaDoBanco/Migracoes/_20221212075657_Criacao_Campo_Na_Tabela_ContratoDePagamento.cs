/*
 * Adds a nullable boolean column, SugerirRiscoSacadoPadraoNaPrevisaoPagamento, to the payment
 * contract table. Its default means false and is written in a form chosen by database provider.
 * Down drops the column.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221212075657, "Criação do Campo [SugerirRiscoSacadoPadraoNaPrevisaoPagamento] na Tabela ContratoDePagamento")]
    public class _20221212075657_Criacao_Campo_Na_Tabela_ContratoDePagamento : Migration
    {

        #region Campos
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");
        #endregion

        #region Métodos
        public override void Up()
        {
            // The connection kind is resolved while the migration runs, because the default
            // literal depends on it.
            var tipoConexao = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);

            // On HANA the default is the raw literal false. Otherwise it is the number 0, which a
            // SQL Server bit column stores as false.
            var valorPadrao = tipoConexao.EhHana ? RawSql.Insert("false") : (object)0;

            Create.Column("SugerirRiscoSacadoPadraoNaPrevisaoPagamento")
                  .OnTable(_nomeDaTabela)
                  .AsBoolean()
                  .WithDefaultValue(valorPadrao)
                  .Nullable();
        }

        public override void Down()
        {
            Delete.Column("SugerirRiscoSacadoPadraoNaPrevisaoPagamento").FromTable(_nomeDaTabela);
        }

        #endregion
    }
    
}
