/*
 * Identifies the correspondent arrangement a charging account uses: None is 0, the sequential
 * entries run 1 to 19, and 99 is the catch-all for other banks. Every member after
 * BancoQuataInvestimentosCorrespondente237 is an alias of an earlier value. Each alias carries
 * exactly the same Description as its target, so a Description looked up through whichever name
 * ToString returns gives the same text. Renumbering a member changes what any stored number means.
 */
using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums
{
  /// <summary>
  /// Leading zeros are decimal in C#, not octal: 010 is 10 and 099 is 99.
  /// </summary>
  public enum CorrespondenteBancarioEnum
  {
    /// <summary>
    /// Because None is 0, default(CorrespondenteBancarioEnum) means no correspondent.
    /// CorrespondenteNaoInformado, Nenhum and Nada also equal 0.
    /// </summary>
    [Description("Nenhum")]
    None = 0,
    /// <summary>
    /// The trailing number in each name is the bank acting as correspondent: 237, 341 or 033.
    /// </summary>
    [Description("Banco SIFRA como correspondente Bradesco")]
    SifraBancoCorrespondente237 = 001,
    [Description("Banco FDIC como correspondente Bradesco")]
    FDicBancoCorrespondente237 = 002,
    [Description("Banco LS Interbank como correspondente Bradesco")]
    LsInterBankBancoCorrespondente237 = 003,
    [Description("Banco NA Fomento Mercantil como correspondente Bradesco")]
    NaFomentoBancoCorrespondente237 = 004,
    [Description("Banco Ixmevik como Correspondente Bradesco")]
    IxmevikBancoCorrespondente237 = 005,
    [Description("Banco Daycoval como Correspondente Bradesco")]
    DaycovalBancoCorrespondente237 = 006,
    [Description("Banco Obmelor como Correspondente Bradesco")]
    ObmelorBancoCorrespondente237 = 007,
    [Description("Banco Pará S.A Correspondente Bradesco")]
    BanParaBancoCorrespondente237 = 008,
    [Description("Banco Paulista Correspondente Bradesco")]
    BanPaulistaBancoCorrespondente237 = 009,
    /// <summary>
    /// OutrosBancoCorrespondente237 is 99, kept apart from the sequential 1 to 19.
    /// </summary>
    [Description("Outros Bancos Correspondente Bradesco")]
    OutrosBancoCorrespondente237 = 099,
    /// <summary>
    /// Values continue from 10 after 9, so new members need an unused number.
    /// </summary>
    [Description("Banco Daycoval como Correspondente Itau")]
    DaycovalCorrespondente341 = 010,
    [Description("Banco ABC como Correspondente Itau")]
    BancoAbcCorrespondente341 = 011,
    /// <summary>
    /// BancoPineCorrespondente237 is 12 and comes after the two 341 entries at 10 and 11, so values
    /// are not grouped by bank code.
    /// </summary>
    [Description("Banco Pine como Correspondente Bradesco")]
    BancoPineCorrespondente237 = 012,
    [Description("Banco Tokio Mitisubshi como Correspondente Bradesco")]
    BancoTokioMtbCorrespondente237 = 013,
    [Description("Uniprime Cooperativa de Credito como Correspondente Bradesco")]
    BancoUniprimeCorrespondente237 = 014,
    /// <summary>
    /// This is the only entry with bank code 033; its value, 15, sits among the 237 entries.
    /// </summary>
    [Description("Banco Ixmevik como Correspondente Santader")]
    BancoIxmevikCorrespondente033 = 015,
    [Description("Banco RNX FDIC como correspondente Bradesco")]
    BancoRnxMelranixCorrespondente237 = 016,
    [Description("Banco BBM como correspondente Bradesco")]
    BancoBbmCorrespondente237 = 017,
    [Description("Banco Apoio Securitizadora como correspondente Bradesco")]
    BancoApoioSecuritizadoraCorrespondente237 = 018,
    [Description("Banco Quatá investimento como correspondente Bradesco")]
    BancoQuataInvestimentosCorrespondente237 = 019,
    /// <summary>
    /// From here on, every member is an alias. Enum.Parse accepts each of these names, but
    /// converting a value back to a name may return either the alias or the original, because .NET
    /// does not define which name wins when several share a value.
    /// </summary>
    [Description("Nenhum")]
    CorrespondenteNaoInformado = None,
    [Description("Banco SIFRA como correspondente Bradesco")]
    Sifra = SifraBancoCorrespondente237,
    [Description("Banco FDIC como correspondente Bradesco")]
    Fdic = FDicBancoCorrespondente237,
    [Description("Banco LS Interbank como correspondente Bradesco")]
    LsInterBank = LsInterBankBancoCorrespondente237,
    [Description("Banco Daycoval como Correspondente Bradesco")]
    Dycoval = DaycovalBancoCorrespondente237,
    [Description("Banco Obmelor como Correspondente Bradesco")]
    ObmelorBanco = ObmelorBancoCorrespondente237,
    [Description("Banco Pará S.A Correspondente Bradesco")]
    BancoParaSa = BanParaBancoCorrespondente237,
    [Description("Banco Daycoval como Correspondente Itau")]
    DycovalItau = DaycovalCorrespondente341,
    [Description("Banco Pine como Correspondente Bradesco")]
    Pine = BancoPineCorrespondente237,
    [Description("Banco RNX FDIC como correspondente Bradesco")]
    RnxFdic = BancoRnxMelranixCorrespondente237,
    [Description("Banco BBM como correspondente Bradesco")]
    Bbm = BancoBbmCorrespondente237,
    [Description("Banco Quatá investimento como correspondente Bradesco")]
    QuataInvestimentos = BancoQuataInvestimentosCorrespondente237,
    /// <summary>
    /// Nenhum and Nada are two more names for 0, so a zero read from anywhere compares equal to
    /// None.
    /// </summary>
    [Description("Nenhum")]
    Nenhum = None,
    [Description("Nenhum")]
    Nada = None,
    [Description("Banco SIFRA como correspondente Bradesco")]
    BradescoSifra = SifraBancoCorrespondente237,
    [Description("Banco FDIC como correspondente Bradesco")]
    BradescoFDIC = FDicBancoCorrespondente237,
    [Description("Banco LS Interbank como correspondente Bradesco")]
    BradescoLSInter = LsInterBankBancoCorrespondente237,
    [Description("Banco NA Fomento Mercantil como correspondente Bradesco")]
    BradescoNaFomentoMercantil = NaFomentoBancoCorrespondente237,
    [Description("Banco Ixmevik como Correspondente Bradesco")]
    BradescoIxmevik = IxmevikBancoCorrespondente237,
    [Description("Banco Obmelor como Correspondente Bradesco")]
    BradescoObmelor = ObmelorBancoCorrespondente237,
    [Description("Banco Pará S.A Correspondente Bradesco")]
    BradescoParaSa = BanParaBancoCorrespondente237,
    [Description("Banco Paulista Correspondente Bradesco")]
    BancoPaulista = BanPaulistaBancoCorrespondente237,
    [Description("Banco Pine como Correspondente Bradesco")]
    BradescoPineBanco = BancoPineCorrespondente237,
    [Description("Banco Tokio Mitisubshi como Correspondente Bradesco")]
    BradescoTokioMitsubish = BancoTokioMtbCorrespondente237,
    [Description("Uniprime Cooperativa de Credito como Correspondente Bradesco")]
    BradescoUniprime = BancoUniprimeCorrespondente237,
    [Description("Banco RNX FDIC como correspondente Bradesco")]
    BradescoRnx = BancoRnxMelranixCorrespondente237,
    [Description("Banco BBM como correspondente Bradesco")]
    BradescoBbm = BancoBbmCorrespondente237,
    /// <summary>
    /// ApoioSecuritizadora is 18 and is that value's only short alias.
    /// </summary>
    [Description("Banco Apoio Securitizadora como correspondente Bradesco")]
    ApoioSecuritizadora = BancoApoioSecuritizadoraCorrespondente237,
    /// <summary>
    /// This short alias means 15, the 033 entry. It does not mean 5, which is the 237 entry for the
    /// same correspondent and has its own long alias above.
    /// </summary>
    [Description("Banco Ixmevik como Correspondente Santader")]
    Ixmevik = BancoIxmevikCorrespondente033,
    /// <summary>
    /// This alias and the next three all equal 11, the 341 entry, so parsing any of the four gives
    /// the same value.
    /// </summary>
    [Description("Banco ABC como Correspondente Itau")]
    ItauAbc = BancoAbcCorrespondente341,
    [Description("Banco ABC como Correspondente Itau")]
    BancoAbc = BancoAbcCorrespondente341,
    [Description("Banco ABC como Correspondente Itau")]
    BancoAbcBrasil = BancoAbcCorrespondente341,
    [Description("Banco ABC como Correspondente Itau")]
    Abc_Brazil_S_A = BancoAbcCorrespondente341,
    /// <summary>
    /// This alias and Dycoval both mean 6, the 237 entry. Value 10, the 341 entry, is reached only
    /// through DaycovalCorrespondente341 and its alias DycovalItau.
    /// </summary>
    [Description("Banco Daycoval como Correspondente Bradesco")]
    Daycoval = DaycovalBancoCorrespondente237,
    /// <summary>
    /// Banco_Nao_Cliente equals 99, the catch-all for banks with no entry of their own.
    /// </summary>
    [Description("Outros Bancos Correspondente Bradesco")]
    Banco_Nao_Cliente = OutrosBancoCorrespondente237
  }
}
