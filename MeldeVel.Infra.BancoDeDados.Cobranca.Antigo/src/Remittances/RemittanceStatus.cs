/*
 * Describes the remittance status lookup table, keyed by RemittanceStatusType, in the prefixed
 * RemittanceStatus table. Its seed rows are supplied through the OnBeforeLoadValues event, which
 * the constructor subscribes to.
 */
using Obberel.DI;
using System.Collections.Generic;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Remittances
{
    public class RemittanceStatus : TableAdapterDomain<RemittanceStatusType>
    {
        public struct Definition
        {
            public static readonly string TableName =
               DataBaseConstants.PrefixoDeTabela("RemittanceStatus");
        }
        public RemittanceStatus() : base(Definition.TableName)
        {
            OnBeforeLoadValues += RemittanceStatus_OnBeforeLoadValues;
        }

        /// <summary>
        /// Replaces InicialValues with one row for each of the four statuses (None, Open, Cancel,
        /// Processed), each with a Portuguese description. Any list assigned earlier is discarded.
        /// </summary>
        void RemittanceStatus_OnBeforeLoadValues(object Sender, TableAdapterEventArgs e)
        {
            InicialValues = new List<TableAdapter>()
            {
                 new RemittanceStatus() { ID = RemittanceStatusType.None, Description = "Não Informado" },
                 new RemittanceStatus() { ID = RemittanceStatusType.Open, Description = "Em Aberto" },
                 new RemittanceStatus() { ID = RemittanceStatusType.Cancel, Description = "Cancelada" },
                 new RemittanceStatus() { ID = RemittanceStatusType.Processed, Description = "Processada" }
            };
        }
    }
}
