/*
 * Adds a nullable boolean column, PermitirRiscoSacado, to the payment order table. Its default is
 * false, written as a raw literal on HANA and as 0 elsewhere. Down drops the column.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221213102529, "Criação de campo [PermitirRiscoSacado] na Tabela OrdemDePagamento")]
    public class _20221213102529_Criacao_Campo_Na_Tabela_OrdemDePagamento : Migration
    {

        #region Campos
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OrdemDePagamento");
        #endregion

        #region Métodos
        public override void Up()
        {
            // Resolving the connection type during Up decides which default literal is used.
            var tipoConexao = DefaultKernelBaseForDb.Resolve<ITiposDeConexaoComBancoDeDados>(this);

            // The cast to object lets both branches share one type. RawSql keeps false unquoted in
            // the DDL sent to HANA.
            var valorPadrao = tipoConexao.EhHana ? RawSql.Insert("false") : (object)0;

            Create.Column("PermitirRiscoSacado")
                  .OnTable(_nomeDaTabela)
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
