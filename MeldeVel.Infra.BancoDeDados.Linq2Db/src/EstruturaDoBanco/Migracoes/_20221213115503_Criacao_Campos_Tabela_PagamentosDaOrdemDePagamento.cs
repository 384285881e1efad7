/*
 * Adds a nullable boolean column, PermitirRiscoSacado, to the table of payments within a payment
 * order. Its default is false, chosen per provider as in the sibling migrations. Down drops the
 * column.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221213115503, "Criação do Campo [PermitirRiscoSacado] na tabela PagamentosDaOrdemDePagamento")]
    public class _20221213115503_Criacao_Campos_Tabela_PagamentosDaOrdemDePagamento : Migration
    {
        #region Campos
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PagamentosDaOrdemDePagamento");
        #endregion
        #region Métodos

        public override void Up()
        {
            // The connection type is looked up at run time to choose between the HANA and non-HANA
            // default.
            var tipoConexao = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);

            var valorPadrao = tipoConexao.EhHana ? RawSql.Insert("false") : (object)0;
            
            // Alter.Table with AddColumn creates the same column that Create.Column would. The
            // default is raw false on HANA and 0 otherwise.
            Alter.Table(_nomeDaTabela)
                .AddColumn("PermitirRiscoSacado")
                .AsBoolean()
                .WithDefaultValue(valorPadrao)
                .Nullable();
        }

        public override void Down()
        {
            Delete.Column("PermitirRiscoSacado").FromTable(_nomeDaTabela);
        }
        #endregion

    }
}
