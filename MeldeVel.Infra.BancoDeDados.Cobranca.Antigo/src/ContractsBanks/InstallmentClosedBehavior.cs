/*
 * Defines the lookup table of choices for what happens when an installment is already closed:
 * refusing to proceed, generating an advance or a credit for the client, not generating a credit,
 * or deciding on return. The table name comes from DataBaseConstants.PrefixoDeTabela. The
 * constructor hooks a handler to the base class's OnBeforeLoadValues event, and that handler fills
 * InicialValues with five fixed rows, each pairing an enum value with a Portuguese description.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using Obberel.DI;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    public class InstallmentClosedBehavior : TableAdapterDomain<InstallmentClosedBehaviorEnum>
    {
        public struct Definition
        {
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("InstallmentClosedBehavior");
        }

        public InstallmentClosedBehavior() : base(Definition.TableName)
        {
            this.OnBeforeLoadValues += new TableAdapterEventHandler(InstallmentClosedBehavior_OnBeforeLoadValues);
        }

        void InstallmentClosedBehavior_OnBeforeLoadValues(object Sender, TableAdapterEventArgs e)
        {
            // Each row is a new InstallmentClosedBehavior, so each row's constructor also
            // subscribes its own handler. Only the instance that raised the event has its
            // InicialValues replaced.
            this.InicialValues = new List<TableAdapter>()
            {
                 new InstallmentClosedBehavior() {ID = InstallmentClosedBehaviorEnum.ThrowException, Description = "Não permitir prosseguir"},
                 new InstallmentClosedBehavior() {ID = InstallmentClosedBehaviorEnum.AdvanceForClient, Description = "Gerar adiantamento para o cliente"},
                 new InstallmentClosedBehavior() {ID = InstallmentClosedBehaviorEnum.CreditForClient, Description = "Gerar crédito para o cliente"},
                 new InstallmentClosedBehavior() {ID = InstallmentClosedBehaviorEnum.UserDetermineInReturn, Description = "Determinar no retorno"},
                 new InstallmentClosedBehavior() {ID = InstallmentClosedBehaviorEnum.DoNotGenerateCredit, Description = "Não Gerar crédito para o cliente"}
            };
        }
    }
}
