/*
 * Lookup domain keyed by IdentifyBoeByType. Its OnBeforeLoadValues handler sets InicialValues to
 * three seed rows: None, ControlNumber ("Número de Controle") and OurNumber ("Nosso Número").
 */
using Obberel.DI;
using System.Collections.Generic;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;


namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    public class IdentifyBoeBy : TableAdapterDomain<IdentifyBoeByType>
    {
        public IdentifyBoeBy() : base(Definition.TableName) => OnBeforeLoadValues += IdentifyBoeBy_OnBeforeLoadValues;

        /// <summary>
        /// The list is rebuilt on every raise of the event, and the ID of each row is set from the
        /// enum member.
        /// </summary>
        private void IdentifyBoeBy_OnBeforeLoadValues(object Sender, TableAdapterEventArgs e) =>
            InicialValues = new List<TableAdapter>
            {
                new IdentifyBoeBy() { ID = IdentifyBoeByType.None, Description = "Não Informado" },
                new IdentifyBoeBy() { ID = IdentifyBoeByType.ControlNumber, Description = "Número de Controle" },
                new IdentifyBoeBy() { ID = IdentifyBoeByType.OurNumber, Description = "Nosso Número" }
            };

        public struct Definition
        {
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("IdentifyBoeBy");

        }
    }
}
