/*
 * Lookup table of the seven ways the BOE discount percentage is found, keyed by
 * DiscountBoeModeEnum. The constructor subscribes a handler that fills InicialValues before values
 * load. DiscountBoeExtetion reads the same enum: DocumentField and InstallField need a field name,
 * Fixed needs a percentage, and WhenCreate leaves the choice to boleto generation.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using Obberel.DI;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    /// <summary>
    /// Modo de como o desconto para correção do BOE será buscado
    /// </summary>
    public class DiscountBoeMode : TableAdapterDomain<DiscountBoeModeEnum>
    {
        /// <summary>
        /// <see cref="TableAdapterDomain{TDomainEnum}"/>
        /// </summary>
        public DiscountBoeMode() : base(Definition.TableName)
        {

            OnBeforeLoadValues += BoeDiscountMode_OnBeforeLoadValues;
        }

        private void BoeDiscountMode_OnBeforeLoadValues(object Sender, TableAdapterEventArgs e)
        {
            // A new list replaces any earlier one, so the table gets exactly these seven rows. A
            // mode left out here has no row and no description, even if the extension methods test
            // for it.
            InicialValues = new List<TableAdapter>
            {
                new DiscountBoeMode {ID = DiscountBoeModeEnum.None, Description = "Não Definido"},
                new DiscountBoeMode {ID = DiscountBoeModeEnum.Fixed, Description = "Percentual fixo para todos" },
                new DiscountBoeMode {ID = DiscountBoeModeEnum.Partner, Description = "Do percentual do desconto atribuído no parceiro"},
                new DiscountBoeMode {ID = DiscountBoeModeEnum.PayTerm, Description = "Do percentual do desconto atribuído na condição de pagamento"},
                new DiscountBoeMode {ID = DiscountBoeModeEnum.DocumentField, Description = "De um campo do tipo percentual no cabeçalho do documento"},
                new DiscountBoeMode {ID = DiscountBoeModeEnum.InstallField, Description = "De um campo do tipo percentual na parcela"},
                new DiscountBoeMode {ID = DiscountBoeModeEnum.WhenCreate, Description = "Decidir o percentual do desconto na geração do boleto"},
            };
        }

        /// <summary>
        /// Definição
        /// </summary>
        public struct Definition
        {
            /// <see cref="TableAdapter.TableName"/>
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("DiscountBoeMode");
        }
    }
}
