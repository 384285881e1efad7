/*
 * Enumerations that choose where interest, discount, due-date interest and advancement-discount
 * settings come from, and how a closed installment is handled.
 */
namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    public enum InterestBoeModeEnum
    {
        None = 0,
        Contract = 1,
        Partner = 2,
        PayTerm = 3,
        DocumentField = 4,
        InstallField = 5,
        WhenCreate = 6
    }

    public enum DiscountBoeModeEnum
    {
        None = 0,
        Fixed = 1,
        Partner = 2,
        PayTerm = 3,
        DocumentField = 4,
        InstallField = 5,
        WhenCreate = 6
    }

    public enum InstallmentClosedBehaviorEnum
    {
        /// <summary>
        /// Zero is ThrowException, so an unset value selects this behavior.
        /// </summary>
        ThrowException = 0,
        CreditForClient = 1,
        UserDetermineInReturn = 2,
        AdvanceForClient = 3,
        DoNotGenerateCredit = 4
    }
    public enum AdvancementDiscountBoeEnum
    {
        None = 0,
        PercentualFixed = 1,
        PortionUser = 2
    }
    public enum LowReturnCodeType
    {
        None = 0,
        DownReturn = 1,
        DontDownDontReturn = 2,
        CanceDeadlineDownReturn = 3,
        /// <summary>
        /// Empty is an alias of None: both are 0 and compare equal.
        /// </summary>
        Empty = None
    }

    public enum DueDateInterestBoeModeEnum
    {
        NotInformed = 0,
        DateOfCreateBoe = 1,
        InstallField = 2,
        WhenCreate = 3
    }
}
