/*
 * Supplies the fixed list of boleto collection modes as a TableAdapterDomain keyed by BoeModeEnum.
 * The constructor subscribes a handler to OnBeforeLoadValues. Each time that event fires, the
 * handler fills InicialValues with seven fresh BoeMode rows, each pairing an enum value with a
 * Portuguese label, and replaces any earlier list.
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
    ///<Description>BoeMode</Description> 
    #endregion 
    public class BoeMode : TableAdapterDomain<BoeModeEnum>
    {
        #region TableDefinition
        public struct Definition
        {
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("BoeMode");
        }
        #endregion
        #region Construtors
        public BoeMode() : base(Definition.TableName)
        {
            OnBeforeLoadValues += BoeMode_OnOnBeforeLoadValues;
        }
        #endregion
        /// <summary>
        /// BoeManager.ModeId stores these same enum values as integers, so a new BoeModeEnum member
        /// needs an entry here to have a label in this list. Each new BoeMode only subscribes its
        /// own handler, so building the list does not run this handler again.
        /// </summary>
        private void BoeMode_OnOnBeforeLoadValues(Object Sender, TableAdapterEventArgs e)
        {
            InicialValues = new List<TableAdapter>()
            {
                new BoeMode() { ID = BoeModeEnum.None, Description = "Não definido"},
                new BoeMode() { ID = BoeModeEnum.Normal, Description = "Normal"},
                new BoeMode() { ID = BoeModeEnum.Discounting, Description = "Descontado"},
                new BoeMode() { ID = BoeModeEnum.Linked, Description = "Vinculado"},
                new BoeMode() { ID = BoeModeEnum.Warranty, Description = "Garantia"},
                new BoeMode() { ID = BoeModeEnum.NotChanged, Description = "Não Alterar"},
                new BoeMode() { ID = BoeModeEnum.DebitAutomatic, Description = "Débito Automático"}
                
            };
        }
    }
}
