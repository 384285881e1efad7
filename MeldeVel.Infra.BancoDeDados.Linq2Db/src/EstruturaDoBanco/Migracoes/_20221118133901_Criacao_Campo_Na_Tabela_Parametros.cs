/*
 * Adds a nullable boolean column, ExecutarValidacaoGeracaoPrevisaoPagamento, to the prefixed
 * parameter table. Down drops that same column, so running Up and then Down leaves the table as it
 * was.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221118133901, "Criação do campo [ExecutarValidacaoGeracaoPrevisaoPagamento] Tabela [Parametro] Modulo De Pagamentos")]
    public class _20221118133901_Criacao_Campo_Na_Tabela_Parametros : Migration
    {
        #region Campos
        private readonly string _nomeDaTabelaParametro    = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Parametro");
        #endregion
        
        #region Métodos

        public override void Up()
        {
            // No default is set, so every existing row gets NULL for the new flag.
            Create.Column("ExecutarValidacaoGeracaoPrevisaoPagamento")
                  .OnTable(_nomeDaTabelaParametro)
                  .AsBoolean()
                  .Nullable();
        }

        public override void Down()
        {            
            Delete.Column("ExecutarValidacaoGeracaoPrevisaoPagamento").FromTable(_nomeDaTabelaParametro);
        }
        #endregion
    }
    
}
