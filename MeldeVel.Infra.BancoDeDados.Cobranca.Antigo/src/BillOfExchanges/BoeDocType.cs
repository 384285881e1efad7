/*
 * Supplies the fixed list of boleto document types as a TableAdapterDomain keyed by
 * BoeDocTypeEnum, each entry pairing an enum value with a Portuguese label. The constructor only
 * subscribes a handler to OnBeforeLoadValues. The list itself is built each time that event fires,
 * and it replaces InicialValues with five fresh BoeDocType rows.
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
    ///<Description>Classe para exibição de dominio de tipos de documentos.</Description> 
    #endregion 
    public class BoeDocType : TableAdapterDomain<BoeDocTypeEnum>
    {
        #region TableDefinition
        public struct Definition
        {
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("BoeDocType");
        }
        #endregion

        #region Construtors
        public BoeDocType() : base(Definition.TableName)
        {          
            OnBeforeLoadValues += BoeDocType_OnOnBeforeLoadValues;
        }
        #endregion

        /// <summary>
        /// Each entry is a new BoeDocType whose constructor only subscribes its own handler, so
        /// building the list does not run this handler again. Replacing the list on every event
        /// means changes made to an earlier InicialValues list do not carry over.
        /// </summary>
        private void BoeDocType_OnOnBeforeLoadValues(Object Sender, TableAdapterEventArgs e)
        {
            InicialValues = new List<TableAdapter>()
            {
                new BoeDocType() { ID = BoeDocTypeEnum.None, Description = "Não Definido"},
                new BoeDocType() { ID = BoeDocTypeEnum.Invoice, Description = "Nota Fiscal de Saída"},
                new BoeDocType() { ID = BoeDocTypeEnum.DownPayments, Description = "Adiantamento de Cliente"},
                new BoeDocType() { ID = BoeDocTypeEnum.Boe, Description = "Boleto"},
                new BoeDocType() { ID = BoeDocTypeEnum.ManualAccountingRelease, Description = "Lançamento Contábil Manual"}
            };
        }
    }
}
