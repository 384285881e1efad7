/*
 * Brazilian bank and payment-provider names are kept here as public string constants, so other
 * code can share one spelling per institution instead of repeating literals. Because they are
 * const, each referencing assembly copies the value at compile time, so an edited value only
 * reaches callers after they are rebuilt.
 */
namespace MeldeVel.Infra.Arquivos.Bancos
{
  public static class NomeDosBancos_Brasil
  {
    public const string SANTANDER = "BANCO SANTANDER";
    public const string BANCO_DO_BRASIL = "BANCO DO BRASIL S.A";
    public const string BANRISUL = "BANCO BANRISUL";
    public const string ITAU = "BANCO ITAU SA";
    public const string BRADESCO = "BANCO BRADESCO S.A";
    public const string HSBC = "HSBC BANK BRASIL S.A";
    /// <summary>
    /// HSBC and HSBC_269 hold different texts, as do BNP and BANCO_BNP_PARIBAS, so a comparison
    /// against one of them will not match the other.
    /// </summary>
    public const string HSBC_269 = "Banco HSBC S.A";
    public const string SAFRA = "BANCO SAFRA S/A";
    public const string BNP = "BANCO BNP PARIBAS";
    public const string CAIXA = "CAIXA ECONOMICA FEDERAL";
    public const string TORNEVIO = "TORNEVIO";
    public const string BANESTES = "BANESTES S.A";
    public const string BANCOABC = "BCO ABC BRASIL";
    public const string TRIBANCO = "TRIBANCO";
    /// <summary>
    /// This value reads as covering all banks together, not one institution.
    /// </summary>
    public const string TODOSBANCOS999 = "FEBRABAN TODOS OS BANCOS";
    public const string SICREDI = "SICREDI";
    public const string BANCOTOKIO = "BANCO DE TOKYO-MITSUBISHI UFJ";
    public const string BANCOFIBRA = "BANCO FIBRA S.A";
    public const string BANCOVOTORANTIM = "BANCO VOTORANTIM S/A";
    public const string BANCODAYCOVAL = "BANCO DAYCOVAL";
    public const string BANCOUNIPRIMENORTEPARANA = "UNIPRIME NORTE DO PARANÁ";
    /// <summary>
    /// Values are not all upper case (compare this CITIBANK with the upper-case names above), so an
    /// ordinal, case-sensitive equality test needs exactly the casing shown.
    /// </summary>
    public const string CITIBANK = "Banco Citibank S.A";
    public const string BANCOSERGIPE = "Banco do Estado de Sergipe S.A";
    public const string BANCORENDIMENTO = "Banco Rendimento S.A";
    public const string BANCOINTER = "Banco Intermedium S.A.";
    public const string BANCO_DA_AMAZONIA = "BANCO DA AMAZÔNIA";
    public const string IXMEVIK = "BANCO IXMEVIK SA";
    public const string C6BANK = "C6 BANK";
    public const string BANCOMERCANTIL = "Banco Mercantil do Brasil S.A";
    public const string BANCOKOBOLD = "KOBOLD GESTORA DE FUNDOS";
    public const string BANCOABNAMRO = "ABN AMRO Brasil";
    public const string BANCOUNICRED = "UNICRED";
    public const string BANCOGUANABARA = "GUANABARA";
    /// <summary>
    /// BANCOBNB and BANCODONORDESTE carry two different spellings of a Nordeste bank name; they are
    /// separate constants and compare as unequal strings.
    /// </summary>
    public const string BANCOBNB = "BANCO DO NORDESTE";
    public const string BANCOALFA = "BANCO ALFA S.A";
    public const string BANCOPAULISTA = "BANCO PAULISTA";
    public const string BANCOINDUSVAL = "BANCO INDUSVAL SA";
    public const string BANCODONORDESTE = "B. DO NORDESTE";
    public const string BANCOQISOCIEDADE = "QISCD";
    public const string ORIGINAL = "BANCO ORIGINAL S.A.";
    public const string BANCOPINE = "BANCO PINE S.A";
    public const string CHASEBANK = "CHASE BANK";
    public const string BANCOINDUSTRIAL = "BCO INDUSTRIAL";
    public const string BANCOBBM = "BANCO BBM S.A";
    public const string BANCO_BNP_PARIBAS = "BNP Paribas";
    public const string BANCO_BRB_BRASILIA = "BRB BANCO DE BRASILIA";
    public const string BANCO_CYSATIA_FDIC = "CYSATIA";
    public const string BANCO_MONEY_PLUS = "BMP Money Plus";
    public const string BANCOJPMORGAN = "J.P. MORGAN S.A.";
    public const string BANPARA = "Banco do Estado do Pará S.A.";
    public const string BANCOB2S = "Banco BS2 S.A.";
    public const string BANCOSTARKBANK = "Stark Bank S.A.";
    public const string BANCOBTG = "Banco BTG Pactual S.A.";
    public const string BANCOVIACRED = "Banco Viacred";
    /// <summary>
    /// JUSTA and VINDI name payment links, not banks, so not every entry in this class is a bank.
    /// </summary>
    public const string JUSTA = "Link de Pagamento Justa";
    public const string BANCOARBI = "Banco Arbi S.A.";
    public const string VINDI = "Link de Pagamento Vindi";
    public const string BANCO_CCB_BRASIL = "BANCO CCB BRASIL S.A";
    /// <summary>
    /// BANCOFITBANK and FITBANK are distinct constants with different texts; whichever one a caller
    /// picks decides the exact string it stores or compares.
    /// </summary>
    public const string BANCOFITBANK = "FITBANK";
    public const string BANCOCORA = "CORA SOCIEDADE DE CRÉDITO DIRETO S.A.";
    public const string FITBANK = "FITBANK PAGAMENTOS ELETRÔNICOS SA";
    public const string CRESOL = "CRESOL CONFEDERAÇÃO";
    public const string BANESE = "BANESE";
    public const string MIRADEX = "Banco Miradex SA";
    public const string VOITER = "VOITER";
    public const string FROMTIS = "FROMTIS";
    public const string BANKOFAMERICA = "Bank of America";
    public const string ASSERTIVA = "Banco Assertiva";
    public const string SERASA = "Banco Serasa";
    public const string SPCBRASIL = "Banco SPC Brasil";
    public const string BSFACTORING = "BSFIDC";
    public const string RIBEIRAOPRETO = "Banco Ribeirao Preto";
    public const string MASTER = "Banco Master";
    /// <summary>
    /// Some values contain accented characters such as 'ç', 'ã' and 'Ô', so any file they are
    /// written to needs an encoding that can represent them.
    /// </summary>
    public const string BPP = "Banco BPP Instituição de Pagamento";
  }
}
