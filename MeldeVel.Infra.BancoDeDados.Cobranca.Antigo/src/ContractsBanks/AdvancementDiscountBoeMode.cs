/*
 * Lookup table for how the discount used to correct a BOE is obtained, with rows keyed by
 * AdvancementDiscountBoeEnum. The constructor subscribes a handler to OnBeforeLoadValues, and that
 * handler supplies the fixed rows the base TableAdapterDomain loads, so the subscription has to
 * exist before any load happens.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using Obberel.DI;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    /// <summary>
    /// Modo de como o desconto para correção do BOE será buscado
    /// </summary>
    public class AdvancementDiscountBoeMode : TableAdapterDomain<AdvancementDiscountBoeEnum>
    {
        /// <summary>
        /// <see cref="TableAdapterDomain{TDomainEnum}"/>
        /// </summary>
        public AdvancementDiscountBoeMode() : base(Definition.TableName)
        {

            OnBeforeLoadValues += AdvancementDiscountBoeMode_OnBeforeLoadValues;
        }

        private void AdvancementDiscountBoeMode_OnBeforeLoadValues(object sender, TableAdapterEventArgs args)
        {
            // Assigns a new list rather than appending, so each load starts from exactly these
            // three rows; an enum member with no row here has no description.
            InicialValues = new List<TableAdapter>
            {
                new AdvancementDiscountBoeMode {ID = AdvancementDiscountBoeEnum.None, Description = "Não definido"},
                new AdvancementDiscountBoeMode {ID = AdvancementDiscountBoeEnum.PercentualFixed, Description = "Percentual fixo"},
                new AdvancementDiscountBoeMode {ID = AdvancementDiscountBoeEnum.PortionUser, Description = "Campo de usuário da parcela"},
            };
        }

        /// <summary>
        /// Definição
        /// </summary>
        public struct Definition
        {
            /// <see cref="TableAdapter.TableName"/>
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("AdvancementDiscountBoe");
        }
    }
}
