/*
 * Corresponding-bank choices for contracts, each with an explicit number.
 */
namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    public enum ECorrespondingBank
    {
        None = 0,
        SifraCorrespondingBank237 = 1,
        FDicCorrespondingBank237 = 2,
        LsInterBankCorrespondingBank237 = 3,
        NaFomentCorrespondingBank237 = 4,
        IxmevikCorrespondingBank237 = 5,
        DaycovalCorrespondingBank237 = 6,
        ObmelorCorrespondingBank237 = 7,
        BanParaCorrespondingBank237 = 8,
        BanPaulistaCorrespondingBank237 = 9,
        /// <summary>
        /// Others is 99 and sits among lower values, and the members after it continue from 10. A
        /// new member must take an unused number, not simply the next one in line.
        /// </summary>
        OthersCorrespondingBank237 = 99,

        DaycovalCorrespondingBank341 = 10,
        BankAbcCorrespondingBank341 = 11,
        BankPineCorrespondingBank237 = 12,
        BankTokioMtbCorrespondingBank237 = 13,
        BankUniPrimeCorrespondingBank237 = 14,

        IxmevikCorrespondingBank033 = 15,
        RnxFdicCorrespondingBank237 = 16,
        BankBbmCorrespondingBank237 = 17,
        BankApoioSecuritizadoraCorrespondingBank237 = 18,
        BankQuataInvestimentoCorrespondingBank237 = 19
    }
}
