/*
 * Lookup table, keyed by DueDateInterestBoeModeEnum, of where the date used to compute interest on
 * an overdue BOE comes from. The choices are not informed, the boleto generation date, a user
 * field on the installment, or a choice made when the overdue boleto is generated. The constructor
 * hooks the handler that supplies these rows before values load.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using Obberel.DI;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    /// <summary>
    /// Modo de como a data para cálculo dos juros do BOE vencido será buscada
    /// </summary>
    public class DueDateInterestBoeMode : TableAdapterDomain<DueDateInterestBoeModeEnum>
    {
        /// <summary>
        /// <see cref="DueDateInterestBoeMode"/>
        /// </summary>
        public DueDateInterestBoeMode() : base(Definition.TableName)
        {
            OnBeforeLoadValues += BoeDueDateInterestMode_OnBeforeLoadValues;
        }

        private void BoeDueDateInterestMode_OnBeforeLoadValues(object Sender, TableAdapterEventArgs e)
        {
            // Assigning a fresh list means every load yields exactly these four rows, with
            // NotInformed first.
            InicialValues = new List<TableAdapter>
            {
                new DueDateInterestBoeMode {ID = DueDateInterestBoeModeEnum.NotInformed, Description = "Nao Informado"},
                new DueDateInterestBoeMode {ID = DueDateInterestBoeModeEnum.DateOfCreateBoe, Description = "Considerar a data de geração do boleto" },
                new DueDateInterestBoeMode {ID = DueDateInterestBoeModeEnum.InstallField, Description = "Considerar um campo de usuário na parcela"},
                new DueDateInterestBoeMode {ID = DueDateInterestBoeModeEnum.WhenCreate, Description = "Decidir na geração do boleto atrasado"}
            };
        }

        /// <summary>
        /// Definição
        /// </summary>
        public struct Definition
        {
            /// <see cref="TableAdapter.TableName"/>
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("DueDateInterestBoeMode");
        }
    }
}
