/*
 * Fills due dates for generated slips in OBOE and copies them into the payment rows of open
 * orders. It then drops the DataDaTransf column from the PagamentosDaOrdemDePagamento table, using
 * a separate path for SQL Server and for HANA. The order of the two updates matters, because the
 * second reads U_Vencimento, which the first has just set.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20160922105501, "Atualizacao de Campos do Usuario no SAP")]
    public class _20160922105501_Atualizacao_Campo_Usuario_SAP : Migration
    {
        private const int _STATUS_DA_ORDEM_DEPAGAMENTO_ABERTA = 1;

        public override void Up()
        {
            // This means value and the status "G" below are interpolated into the first update's
            // WHERE clause.
            int meioPagamentoBoleto = 2;
            string boletoGerado = "G";

            // For generated slips with U_TipoMeioPagamento 2, U_Vencimento gets a copy of DueDate.
            // Other slips keep whatever U_Vencimento they had.
            Execute.Sql($@"UPDATE 
                                                    OBOE 
                                                    SET 
                                                        OBOE.""U_Vencimento"" = OBOE.""DueDate""
                                                    WHERE OBOE.""U_TipoMeioPagamento""={meioPagamentoBoleto}
                                                    AND   OBOE.""BoeStatus"" ='{boletoGerado}'");
            
            // Vencimento comes from U_Vencimento, and DataDePagamento comes from DueDate, for
            // payments whose order has Status 1. Slips outside the first update's filter pass on
            // their existing U_Vencimento, possibly null.
            Execute.Sql($@"Update 
                                                     Pag 
                                                   SET
                                                     PAG.""Vencimento"" = BOL.""U_Vencimento"",
                                                     PAG.""DataDePagamento""=BOL.""DueDate""
                                                   FROM 
                                                      OBOE BOL                
                                                   INNER JOIN 
                        ""IV_IB_PagamentosDaOrdemDePagamento""
                         PAG ON PAG.""ChaveBoleto"" = BOL.""BoeKey""
                                                   INNER JOIN 
                        ""IV_IB_OrdemDePagamento""
                         OP ON  OP.""Codigo"" = PAG.""CodigoDaOrdemDePagamento"" AND OP.""Status"" ={_STATUS_DA_ORDEM_DEPAGAMENTO_ABERTA} ");

            // On SQL Server the column is dropped only if INFORMATION_SCHEMA shows it in schema
            // dbo. Because of this check, the statement can run when the column is already absent.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration).
                Execute.Sql(@"if exists(select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = '" + ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PagamentosDaOrdemDePagamento") + @"' 
                                                and table_schema = 'dbo'
                                                and COLUMN_NAME = 'DataDaTransf')
                                                    BEGIN alter table dbo." + ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PagamentosDaOrdemDePagamento") + " drop column DataDaTransf END");

            // On HANA, FluentMigrator's Delete.Column runs without any existence check.
            IfDatabase(ConstantesDoBancoDados.HanaForMigration)
            .Delete
            .Column("DataDaTransf")
            .FromTable(ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PagamentosDaOrdemDePagamento"));

        }

        /// <summary>
        /// Down is empty, so the dropped column and its data are not restored.
        /// </summary>
        public override void Down()
        {

        }
    }
}
