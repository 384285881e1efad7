/*
 * Copies slip type, means, transfer type, segment and bank payment form from OBOE into the
 * matching payment rows of payment orders whose Status is 1. A null source value is written as 0.
 */
using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20160825091630, "Atualização dos Campos[SegmentoDoBoleto, FormaDePagamentoBanco] na Tabela IV_IB_PagamentosDaOrdemDePagamento")]
    public class _20160825091630_Atualizacao_Campos_Tabela_PagamentosDaOrdemDePagamento : Migration
    {
        /// <summary>
        /// string.Format substitutes this value into {0} in the join condition.
        /// </summary>
        private const int _STATUS_DA_ORDEM_DEPAGAMENTO_ABERTA = 1;
        public override void Up()
        {
            // Rows are matched by ChaveBoleto = BoeKey. Payments whose order has any Status other
            // than 1 are left unchanged. Example: a slip with U_TipoTransf null gives TipoTransf
            // 0.
            Execute.Sql(string.Format(@"Update Pag SET
                    PAG.""TipoDeBoleto"" = case  when BOL.""U_TipoBoleto"" is null then 0 else BOL.""U_TipoBoleto"" end,
                    PAG.""TipoMeioPagamento"" = case  when BOL.""U_TipoMeioPagamento"" is null then 0 else BOL.""U_TipoMeioPagamento"" end,
                    PAG.""TipoTransf"" = case  when BOL.""U_TipoTransf"" is null then 0 else BOL.""U_TipoTransf"" end,
                    PAG.""SegmentoDoBoleto"" = case  when BOL.""U_SegmentoDoBoleto"" is null then 0 else BOL.""U_SegmentoDoBoleto"" end,
                    PAG.""FormaDePagamentoBanco"" = case  when BOL.""U_FormaPagtoBanco"" is null then 0 else BOL.""U_FormaPagtoBanco"" end
                FROM OBOE BOL
                INNER JOIN ""IV_IB_PagamentosDaOrdemDePagamento""  PAG ON PAG.""ChaveBoleto"" = BOL.""BoeKey""
                INNER JOIN ""IV_IB_OrdemDePagamento"" OP ON  OP.""Codigo"" = PAG.""CodigoDaOrdemDePagamento"" AND OP.""Status"" ={0}",_STATUS_DA_ORDEM_DEPAGAMENTO_ABERTA));
        }

        /// <summary>
        /// Down is empty, so rolling back leaves the copied values in place.
        /// </summary>
        public override void Down()
        {
            
        }
    }
}
