/*
 * Defines the lookup domain for where a project code comes from, backed by a prefixed table.
 * Before values load, it supplies three fixed entries that pair each PrjCodeSourceEnum member with
 * a Portuguese label, so the domain's starting values come from code.
 */
using Obberel.DI;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Settings
{
    public class PrjCodeSource : TableAdapterDomain<PrjCodeSourceEnum>
    {
        /// <summary>
        /// The table name comes from Definition, so the prefixing rule lives in one place.
        /// </summary>
        public PrjCodeSource() : base(Definition.TableName)
        {
            OnBeforeLoadValues += PrjCodeSource_OnBeforeLoadValues;
        }

        private void PrjCodeSource_OnBeforeLoadValues(object Sender, TableAdapterEventArgs e)
        {
            // This replaces InicialValues with a new three-entry list on each raise of the event,
            // so entries are not appended twice.
            InicialValues = new List<TableAdapter>()
            {
            new PrjCodeSource { ID = PrjCodeSourceEnum.None, Description = "Não definido"},
            new PrjCodeSource { ID = PrjCodeSourceEnum.Contract, Description = "Através do Contrato"},
            new PrjCodeSource { ID = PrjCodeSourceEnum.Install, Description = "Através da Parcela"}
            };
        }

        public struct Definition
        {
            public static readonly string TableName = Common.DataBaseConstants.PrefixoDeTabela("PrjCodeSource");
        }
    }
}
