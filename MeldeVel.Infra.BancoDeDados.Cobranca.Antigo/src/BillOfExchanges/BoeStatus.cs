/*
 * Supplies the fixed list of boleto statuses as a TableAdapterDomain keyed by BoeStatusEnum, built
 * the same way as BoeMode and BoeDocType. The constructor subscribes a handler to
 * OnBeforeLoadValues. Each time that event fires, the handler replaces InicialValues with sixteen
 * fresh BoeStatus rows, each pairing an enum member with a Portuguese label.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using Obberel.DI;
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.BillOfExchanges
{
    #region Summary
    /// <summary>
    /// Boe Package
    /// </summary> 
    ///<Description>BoeStatus</Description> 
    #endregion 
    public class BoeStatus : TableAdapterDomain<BoeStatusEnum>
    {
        #region TableDefinition
        public struct Definition
        {
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("BoeStatus");
        }
        #endregion
        #region Construtors
        public BoeStatus() : base(Definition.TableName)
        {
            OnBeforeLoadValues += BoeStatus_OnBeforeLoadValues;
        }
        #endregion

        /// <summary>
        /// These entries label the values that BoeManager.Status stores as integers. Because that
        /// property casts without a range check, a stored status with no entry here still reads
        /// back as an enum value but finds no label in this list. Each row is a new BoeStatus whose
        /// constructor only subscribes its own handler, so building the list does not run this
        /// handler again. The list is rebuilt on every event, so edits made to an earlier
        /// InicialValues list do not carry over.
        /// </summary>
        private void BoeStatus_OnBeforeLoadValues(Object Sender, TableAdapterEventArgs e)
        {
            InicialValues = new List<TableAdapter>()
            {
                new BoeStatus() { ID = BoeStatusEnum.None, Description = "Não Informado"},
                new BoeStatus() { ID = BoeStatusEnum.Generated, Description = "Gerado"},
                new BoeStatus() { ID = BoeStatusEnum.Remittance, Description = "Remessa"},
                new BoeStatus() { ID = BoeStatusEnum.Confirmed, Description = "Confirmado"},
                new BoeStatus() { ID = BoeStatusEnum.Downloaded, Description = "Baixado"},
                new BoeStatus() { ID = BoeStatusEnum.Canceled, Description = "Cancelado"},
                new BoeStatus() { ID = BoeStatusEnum.Rejected, Description = "Rejeitado"},
                new BoeStatus() { ID = BoeStatusEnum.Discounting, Description = "Descontado"},
                new BoeStatus() { ID = BoeStatusEnum.DiscountDown, Description = "Baixa Descontado"},
                new BoeStatus() { ID = BoeStatusEnum.DiscountDebit, Description = "Debito Descontado"},
                new BoeStatus() { ID = BoeStatusEnum.NotChanged, Description = "Não Alterar"},
                new BoeStatus() { ID = BoeStatusEnum.LowOnRegistry, Description = "Baixa Em Cartório"},
                new BoeStatus() { ID = BoeStatusEnum.AwaitingCancellation, Description = "Aguardando Cancelamento"},
                new BoeStatus() { ID = BoeStatusEnum.DespesaCartorio, Description = "Despesa com Cartório"},
                new BoeStatus() { ID = BoeStatusEnum.BaixaNoCartao, Description = "Liquidado no Cartão"},
                new BoeStatus() { ID = BoeStatusEnum.AguardandoAlteracaoVencimento, Description = "Aguardando Alteração de Vencimento"}                
            };
        }
    }
}
