/*
 * Adds the slip situation "Vinculado OP" with Id 7 to the BoletoSituacao table. On SQL Server it
 * then marks as situation 7 every OBOE slip with BoeStatus 'G' that a payment of an open order
 * (Status 1) references. Down removes only the inserted situation row, not the OBOE updates.
 */
using System.Collections.Generic;

using FluentMigrator;

using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20160914171130, "Criação da Nova Situação [Vinculado] de Boleto de Pagamento")]
    public class _20160914171130_Criacao_Nova_Situacao_Boleto_Pagamento : Migration
    {
        /// <summary>
        /// These table names are internal static, so other code in the assembly can read them. They
        /// are built with PrefixoDeTabela and later placed after "dbo." in the SQL.
        /// </summary>
        internal static readonly string TabelaDeBoletoSituacao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("BoletoSituacao");
        internal static readonly string TabelaDeOrdemDePagamento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("OrdemDePagamento");
        internal static readonly string TabelaPagamentoDaOrdemDePagamento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PagamentosDaOrdemDePagamento");
        /// <summary>
        /// Each entry becomes one row with key as Id and value as Descricao; Down deletes by
        /// the same pairs.
        /// </summary>
        private readonly Dictionary<int, string> _situacoes = new Dictionary<int, string>() { { 7, "Vinculado OP" } };
        /// <summary>
        /// This is the order Status that counts as open in the EXISTS filter.
        /// </summary>
        const int StatusOrdemPagamentoAberto = 1;
        /// <summary>
        /// This matches the dictionary key 7, so the value written into U_SituacaoDoBoleto is the
        /// Id of the row Up inserts.
        /// </summary>
        const int SituacaoBoletoVinculadoOp = 7;


        public override void Up()
        {
            // Each dictionary pair becomes one row. With the single entry, Up inserts Id 7 with
            // Descricao "Vinculado OP".
            foreach (var item in _situacoes)
            {
                Insert.IntoTable(TabelaDeBoletoSituacao).Row(new { Id = item.Key, Descricao = item.Value });
            }

            // The update runs only on SQL Server. A slip is changed only if EXISTS finds at least
            // one payment row whose ChaveBoleto equals its BoeKey and whose order has Status 1.
            // Several matching payments still set the same value once.
            IfDatabase(ConstantesDoBancoDados.SqlServerForMigration)
            .Execute
            .Sql(
                $@"UPDATE 
                                                                                      dbo.OBOE
                                                                                    SET
                                                                                      U_SituacaoDoBoleto = {SituacaoBoletoVinculadoOp}
                                                                                    WHERE EXISTS(SELECT
                                                                                                   1
                                                                                                 FROM
                                                                                                   dbo.{TabelaPagamentoDaOrdemDePagamento} PAG,
                                                                                                   dbo.{TabelaDeOrdemDePagamento} OP
                                                                                                 WHERE PAG.ChaveBoleto = BoeKey
                                                                                    AND OP.Codigo = PAG.CodigoDaOrdemDePagamento
                                                                                    AND OP.Status ={StatusOrdemPagamentoAberto})
                                                                                    AND BoeStatus ='G'
                                                                                 ");// Gerado
        }

        /// <summary>
        /// This deletes by the same Id and Descricao pairs inserted in Up. Slips already set to 7
        /// keep that value.
        /// </summary>
        public override void Down()
        {
            foreach (var item in _situacoes)
            {
                Delete.FromTable(TabelaDeBoletoSituacao).Row(new { Id = item.Key, Descricao = item.Value });
            }
        }
    }
}
