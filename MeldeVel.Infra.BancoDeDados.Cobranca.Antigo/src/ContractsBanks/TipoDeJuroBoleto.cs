/*
 * Describes where the interest and fine percentages for a boleto come from. InterestBoeMode is a
 * lookup table whose OnBeforeLoadValues handler puts seven fixed rows into InicialValues. Two
 * static classes add extension predicates, one over DueDateInterestBoeModeEnum and one over
 * InterestBoeModeEnum. The InterestBoeModeEnum predicates also group the modes that read a
 * percentage field and the one that takes its percentage from the contract.
 */
using MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.Common;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    /// <summary>
    /// Each method compares against a single DueDateInterestBoeModeEnum value. A value outside
    /// these three makes all of them return false.
    /// </summary>
    public static class DueDateInterestBoeExtention
    {
        public static bool IsDateOfCreateBoe(this DueDateInterestBoeModeEnum dueDateBoeMode) =>
            dueDateBoeMode == DueDateInterestBoeModeEnum.DateOfCreateBoe;

        public static bool IsInstallField(this DueDateInterestBoeModeEnum dueDateBoeMode) =>
            dueDateBoeMode == DueDateInterestBoeModeEnum.InstallField;

        /// <summary>
        /// Shares its name with InterestBoeExtetion.WhenCreate. The compiler chooses between them
        /// by the receiver's enum type, so value.WhenCreate() works for both enums.
        /// </summary>
        public static bool WhenCreate(this DueDateInterestBoeModeEnum dueDateBoeMode) =>
            dueDateBoeMode == DueDateInterestBoeModeEnum.WhenCreate;
    }
    public class InterestBoeMode : Obberel.DI.TableAdapterDomain<InterestBoeModeEnum>
    {

        public struct Definition
        {
            public static readonly string TableName = DataBaseConstants.PrefixoDeTabela("InterestBoeMode");
        }

        public InterestBoeMode() : base(Definition.TableName)
        {
            this.OnBeforeLoadValues += BoeInterestMode_OnBeforeLoadValues;
        }
        private void BoeInterestMode_OnBeforeLoadValues(object sender, Obberel.DI.TableAdapterEventArgs e)
        {
            // There is one row per mode: the contract's fine and late-payment percentages, the
            // partner's interest with the contract's fine, the payment condition, a percentage
            // field on the document header or on the installment, or a choice made when the boleto
            // is generated.
            this.InicialValues = new List<Obberel.DI.TableAdapter>()
            {
                new InterestBoeMode() {ID = InterestBoeModeEnum.None, Description = "Não Definido"},
                new InterestBoeMode() {ID = InterestBoeModeEnum.Contract, Description = "Do percentual da multa/mora definidos no contrato"},
                new InterestBoeMode() {ID = InterestBoeModeEnum.Partner, Description = "Do percentual do juros do parceiro e do percentual da multa do contrato"},
                new InterestBoeMode() {ID = InterestBoeModeEnum.PayTerm, Description = "Do percentual da multa/mora atribuídos na condição de pagamento"},
                new InterestBoeMode() {ID = InterestBoeModeEnum.DocumentField, Description = "De um campo de multa/mora do tipo percentual no cabeçalho do documento"},
                new InterestBoeMode() {ID = InterestBoeModeEnum.InstallField, Description = "De um campo de multa/mora do tipo percentual na parcela"},
                new InterestBoeMode() {ID = InterestBoeModeEnum.WhenCreate, Description = "Decidir o percentual do juros/multa na geração do boleto"}

            };
        }
    }

    public static class InterestBoeExtetion
    {
        public static bool IsNone(this InterestBoeModeEnum interestBoeMode) =>
            interestBoeMode == InterestBoeModeEnum.None;

        public static bool IsContract(this InterestBoeModeEnum interestBoeMode) =>
            interestBoeMode == InterestBoeModeEnum.Contract;

        public static bool IsFromPartner(this InterestBoeModeEnum interestBoeMode) =>
            interestBoeMode == InterestBoeModeEnum.Partner;

        public static bool IsPayTerm(this InterestBoeModeEnum interestBoeMode) =>
            interestBoeMode == InterestBoeModeEnum.PayTerm;

        public static bool IsFromDocumentField(this InterestBoeModeEnum interestBoeMode) =>
            interestBoeMode == InterestBoeModeEnum.DocumentField;

        public static bool IsFromInsatellmentField(this InterestBoeModeEnum interestBoeMode) =>
            interestBoeMode == InterestBoeModeEnum.InstallField;

        /// <summary>
        /// True for the two field-based modes. For InstallField, IsFromDocumentField is false and
        /// IsFromInsatellmentField is true, so the result is true. For Contract both checks are
        /// false.
        /// </summary>
        public static bool HaveToFieldName(this InterestBoeModeEnum interestBoeMode) =>
            IsFromDocumentField(interestBoeMode) || 
            IsFromInsatellmentField(interestBoeMode);

        /// <summary>
        /// True only for Contract. Partner also uses the contract's fine but still returns false
        /// here.
        /// </summary>
        public static bool HaveToPercent(this InterestBoeModeEnum interestBoeMode) =>
            IsContract(interestBoeMode);

       public static bool WhenCreate(this InterestBoeModeEnum interestBoeMode) =>
            interestBoeMode == InterestBoeModeEnum.WhenCreate;
    }
}
