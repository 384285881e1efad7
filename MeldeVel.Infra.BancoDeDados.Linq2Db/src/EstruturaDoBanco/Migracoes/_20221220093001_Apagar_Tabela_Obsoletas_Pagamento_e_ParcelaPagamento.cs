/*
 * Drops the prefixed Pagamento and ParcelasDoPagamento tables. Each drop is guarded by a schema
 * existence check, so Up does not fail on a database where either table is already absent.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221220093001, "Apagar as tabelas Obsoletas [Pagamento] e [ParcelaPagamento]")]
    public class _20221220093001_Apagar_Tabela_Obsoletas_Pagamento_e_ParcelaPagamento : Migration
    {
        readonly private string _nomeDaTabelaPagamento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("Pagamento");
        readonly private string _nomeDaTabelaParcelaPagamento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ParcelasDoPagamento");

        public override void Up()
        {
            if (Schema.Table(_nomeDaTabelaPagamento).Exists())
            { 
                // Removing Pagamento here frees that name for the next migration, which renames
                // BoletoComplemento to Pagamento.
                Delete.Table(_nomeDaTabelaPagamento);
            }
            if (Schema.Table(_nomeDaTabelaParcelaPagamento).Exists())
            { 
                Delete.Table(_nomeDaTabelaParcelaPagamento);
            }
        }
        /// <summary>
        /// Down is empty, so a rollback leaves both tables gone and restores neither their
        /// structure nor their data.
        /// </summary>
        public override void Down()
        {
        }
    }
}
