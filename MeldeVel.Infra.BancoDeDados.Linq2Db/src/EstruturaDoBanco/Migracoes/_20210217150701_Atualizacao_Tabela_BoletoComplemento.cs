/*
 * Copies payment data from OBOE into the matching BoletoComplemento rows, filling the columns
 * added by migration 20210217134301, which must run first. Up builds one UPDATE statement and
 * hands it to FluentMigrator for SQL Server and for HANA; on any other provider no SQL runs. Down
 * leaves the copied values in place.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// Version 20210217150701 sorts after 20210217134301, which is what guarantees the target
    /// columns exist when this UPDATE executes.
    /// </summary>
    [Migration(20210217150701, "Atualização da Tabela  [BoletoComplemento] para Pagamento")]
    public class _20210217150701_Atualizacao_Tabela_BoletoComplemento : Migration
    {
        private readonly string _nomeDaTabelaBoletoComplemento = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("BoletoComplemento");
        public override void Up()
        {
            var query = ObterQuery();
            
            // IfDatabase only applies the expression when the runner's provider matches the given
            // constant, so at most one of these two lines takes effect per run; the same query
            // string is passed to both.
            IfDatabase(BancoDeDados.ConstantesDoBancoDados.SqlServerForMigration).Execute.Sql(query);
            IfDatabase(BancoDeDados.ConstantesDoBancoDados.HanaForMigration).Execute.Sql(query);
        }

        private string ObterQuery()
        {
            // The WHERE clause joins OBOE.BoeKey to BoletoId, so only rows with a matching OBOE
            // record change, and each listed column is overwritten by its U_ field even when that
            // field is NULL. For example, a row with BoletoId 42 takes U_TipoBoleto, U_Vencimento
            // and the rest from the OBOE row whose BoeKey is 42; a row with no match keeps the
            // NULLs it got from 20210217134301.
            var query = @"UPDATE     ""IV_IB_BoletoComplemento""  SET     ""IV_IB_BoletoComplemento"".""TipoMeioPagamento"" = OBOE.""U_TipoMeioPagamento"" ,    ""IV_IB_BoletoComplemento"".""TipoTransf""        = OBOE.""U_TipoTransf""        ,    ""IV_IB_BoletoComplemento"".""CodigoBanco""       = OBOE.""U_CodigoBanco""       ,    ""IV_IB_BoletoComplemento"".""TipoBoleto""        = OBOE.""U_TipoBoleto""        ,    ""IV_IB_BoletoComplemento"".""NumeroDoDocumento"" = OBOE.""U_NumeroDoDocumento"" ,    ""IV_IB_BoletoComplemento"".""Vencimento""        = OBOE.""U_Vencimento""        ,    ""IV_IB_BoletoComplemento"".""ValorDoBoleto""     = OBOE.""U_ValorDoBoleto""     ,    ""IV_IB_BoletoComplemento"".""VlDescAntecip1""    = OBOE.""U_VlDescAntecip1""    ,    ""IV_IB_BoletoComplemento"".""PrcDescAntecip1""   = OBOE.""U_PrcDescAntecip1""   ,    ""IV_IB_BoletoComplemento"".""VlDescAntecip2""    = OBOE.""U_VlDescAntecip2""    ,    ""IV_IB_BoletoComplemento"".""PrcDescAntecip2""   = OBOE.""U_PrcDescAntecip2""   ,    ""IV_IB_BoletoComplemento"".""CodigoContaDoForn"" = OBOE.""U_CodigoContaDoForn"" ,    ""IV_IB_BoletoComplemento"".""NumeroDaConta""     = OBOE.""U_NumeroDaConta""     ,    ""IV_IB_BoletoComplemento"".""NumeroDaAgencia""   = OBOE.""U_NumeroDaAgencia""   ,    ""IV_IB_BoletoComplemento"".""Finalidade""        = OBOE.""U_Finalidade""        ,    ""IV_IB_BoletoComplemento"".""VlDaTransferencia"" = OBOE.""U_VlDaTransferencia"" ,    ""IV_IB_BoletoComplemento"".""FormaPagtoBanco""   = OBOE.""U_FormaPagtoBanco""   ,    ""IV_IB_BoletoComplemento"".""SegmentoDoBoleto""  = OBOE.""U_SegmentoDoBoleto""  ,    ""IV_IB_BoletoComplemento"".""CodigoDaReceita""   = OBOE.""U_CodigoDaReceita""   ,    ""IV_IB_BoletoComplemento"".""IdentificadorFgts"" = OBOE.""U_IdentificadorFgts"" ,    ""IV_IB_BoletoComplemento"".""TipoDePagamento""   = OBOE.""U_TipoDePagamento""   ,    ""IV_IB_BoletoComplemento"".""VlrPrincipDarf""    = OBOE.""U_VlrPrincipDarf""    ,    ""IV_IB_BoletoComplemento"".""VlrMultaDarf""      = OBOE.""U_VlrMultaDarf""      ,    ""IV_IB_BoletoComplemento"".""VlrJuroDarf""       = OBOE.""U_VlrJuroDarf""       ,    ""IV_IB_BoletoComplemento"".""DtReferenciaDarf""  = OBOE.""U_DtReferenciaDarf""  ,    ""IV_IB_BoletoComplemento"".""ItemDeFormulario""  = OBOE.""U_ItemDeFormulario""  ,    ""IV_IB_BoletoComplemento"".""BeneficPag""        = OBOE.""U_BeneficPag""        ,    ""IV_IB_BoletoComplemento"".""CnpjContribuinte""  = OBOE.""U_CnpjContribuinte""  ,    ""IV_IB_BoletoComplemento"".""BoletoMultaJuros""  = OBOE.""U_BoletoMultaJuros""    FROM        OBOE,     ""IV_IB_BoletoComplemento""  WHERE OBOE.""BoeKey"" =""IV_IB_BoletoComplemento"".""BoletoId""";
            return query;
        }

        /// <summary>
        /// Runs no SQL; the copied values disappear only when the Down of 20210217134301 drops
        /// their columns.
        /// </summary>
        public override void Down()
        {
            
        }
    }
}
