/*
 * Defines the status domain for bank returns as a fixed list of four entries, None, Open,
 * Validated and Processed, each with a Portuguese label. The constructor hooks a handler to the
 * before-load-values event, and that handler replaces InicialValues with the list, so the seed
 * entries are rebuilt each time the event fires.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using System.Collections.Generic;
using Obberel.DI;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ReturnsOfBank
{
    public class ReturnBankStatus : TableAdapterDomain<ReturnBankStatusType>
    {
        public struct Definition
        {
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela(nameof(ReturnBankStatus));
        }
        
        public ReturnBankStatus() : base(Definition.TableName)
        {
            OnBeforeLoadValues += ReturnBankStatus_OnBeforeLoadValues;
        }

        void ReturnBankStatus_OnBeforeLoadValues(object Sender, TableAdapterEventArgs e)
        {
            // Each entry is a new ReturnBankStatus whose own constructor hooks the handler too,
            // but nothing runs until that instance raises the event.
            InicialValues = new List<TableAdapter>
            {
                new ReturnBankStatus
                {
                    ID = ReturnBankStatusType.None, 
                    Description = "Não Informado"
                }
                ,
                new ReturnBankStatus
                {
                    ID = ReturnBankStatusType.Open, 
                    Description = "Em Aberto"
                }
                ,
                new ReturnBankStatus
                {
                    ID = ReturnBankStatusType.Validated, 
                    Description = "Validado"
                }
                ,
                new ReturnBankStatus
                {
                    ID = ReturnBankStatusType.Processed, 
                    Description = "Processado"
                }
            };
        }
    }
}
