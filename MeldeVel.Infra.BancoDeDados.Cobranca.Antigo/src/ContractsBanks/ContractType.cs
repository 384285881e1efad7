/*
 * Lookup domain keyed by ContractTypeEnum. The constructor subscribes to OnBeforeLoadValues, and
 * the handler supplies three seed rows, None, Collection and Payment, each with a Portuguese
 * description, as InicialValues.
 */
using Obberel.DI;
using System.Collections.Generic;
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    public class ContractType : TableAdapterDomain<ContractTypeEnum>
    {
        public ContractType() : base(Definition.TableName) => OnBeforeLoadValues += ContractType_OnBeforeLoadValues;
        
        /// <summary>
        /// A new list of new instances is built each time the event is raised, and each of those
        /// instances subscribes its own handler in its constructor.
        /// </summary>
        private void ContractType_OnBeforeLoadValues(object Sender, TableAdapterEventArgs e) =>
            InicialValues = new List<TableAdapter>
            {
                new ContractType() { ID = ContractTypeEnum.None, Description = "Não Informado" },
                new ContractType() { ID = ContractTypeEnum.Collection, Description = "Cobrança" },
                new ContractType() { ID = ContractTypeEnum.Payment, Description = "Pagamento" }
            };
        
        public struct Definition
        {
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("ContractType");
        }
    }
}
