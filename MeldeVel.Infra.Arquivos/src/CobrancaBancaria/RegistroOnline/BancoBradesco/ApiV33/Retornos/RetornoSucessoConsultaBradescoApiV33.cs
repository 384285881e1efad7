/*
 * Holds the shape of a query response: status, message and cause strings around a Titulo, which
 * nests the Cedente, Sacado and Sacador party records and a Baixa record. Most amounts, counts and
 * codes are ints, while most dates are strings, so a consumer has to format or parse each field
 * itself. Properties absent from a response keep their defaults: 0 for ints, and null for strings
 * and nested objects. Because of that, a missing number cannot be told apart from a real zero.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoBradesco.ApiV33.Retornos
{
    public class RetornoSucessoConsultaBradescoApiV33
    {
        public string status { get; set; }
        public string transacao { get; set; }
        public string mensagem { get; set; }
        public string causa { get; set; }
        /// <summary>
        /// titulo is null when the response carries no title object, so check it before reading its
        /// fields.
        /// </summary>
        public Titulo titulo { get; set; }
    }

    public class Titulo
    {
        /// <summary>
        /// The int fields hold values only up to 2,147,483,647, so a numeric field longer than ten
        /// digits would not fit.
        /// </summary>
        public int agencCred { get; set; }
        public int ctaCred { get; set; }
        public string digCred { get; set; }
        public int razCredt { get; set; }
        public int cip { get; set; }
        public int codStatus { get; set; }
        public string status { get; set; }
        public Cedente cedente { get; set; }
        public Sacado sacado { get; set; }
        public string enderecoEma { get; set; }
        public string cebp { get; set; }
        public string debitoAuto { get; set; }
        public string aceite { get; set; }
        public Sacador sacador { get; set; }
        public int cense { get; set; }
        public int agenOper { get; set; }
        public int bcoDepos { get; set; }
        public int agenDepos { get; set; }
        public string snumero { get; set; }
        public string especDocto { get; set; }
        public string descrEspec { get; set; }
        public string dataReg { get; set; }
        public string dataEmis { get; set; }
        public string dataVencto { get; set; }
        public string especMoeda { get; set; }
        public int qtdeMoeda { get; set; }
        public int qtdeCas { get; set; }
        public string descrMoeda { get; set; }
        /// <summary>
        /// valMoeda is a whole int with count fields such as qtdeCas beside it rather than a
        /// decimal; how the two combine is not encoded in this class.
        /// </summary>
        public int valMoeda { get; set; }
        public int valorIof { get; set; }
        public int valAbat { get; set; }
        public string dataMulta { get; set; }
        public int diasMulta { get; set; }
        /// <summary>
        /// valMulta, qtdeCasMul, codValMul and descrMulta repeat the value, count, code and text
        /// pattern used by the three discount slots below.
        /// </summary>
        public int valMulta { get; set; }
        public int qtdeCasMul { get; set; }
        public int codValMul { get; set; }
        public string descrMulta { get; set; }
        public string dataPerm { get; set; }
        public int diasJuros { get; set; }
        public int valPerm { get; set; }
        public int codComisPerm { get; set; }
        /// <summary>
        /// The three discount slots share one shape, numbered 1 to 3: a date string, an int value,
        /// a count, a code and a description. A slot the response leaves out simply keeps its
        /// defaults.
        /// </summary>
        public string dataDesc1 { get; set; }
        public int valDesc1 { get; set; }
        public int qtdeCasDe1 { get; set; }
        public int codValDe1 { get; set; }
        public string descrDesc1 { get; set; }
        public string dataDesc2 { get; set; }
        public int valDesc2 { get; set; }
        public int qtdeCasDe2 { get; set; }
        public int codValDe2 { get; set; }
        public string descrDesc2 { get; set; }
        public string dataDesc3 { get; set; }
        public int valDesc3 { get; set; }
        public int qtdeCasDe3 { get; set; }
        public int codValDe3 { get; set; }
        public string descrDesc3 { get; set; }
        public string dataInstr { get; set; }
        public int diasProt { get; set; }
        public string dataCartor { get; set; }
        public string numCartor { get; set; }
        public string numProtoc { get; set; }
        public string dataPedSus { get; set; }
        public string dataSust { get; set; }
        public int despCart { get; set; }
        public int bcoCentr { get; set; }
        public int ageCentr { get; set; }
        public int acessEsc { get; set; }
        public string tipEndo { get; set; }
        public int oriProt { get; set; }
        public string corige35 { get; set; }
        public int ctpoVencto { get; set; }
        public int codInscrProt { get; set; }
        public int qtdDiasDecurPrz { get; set; }
        public string ctrlPartic { get; set; }
        public int diasComisPerm { get; set; }
        public int qmoedaComisPerm { get; set; }
        public string indTitParceld { get; set; }
        public string indParcelaPrin { get; set; }
        public string indBoletoDda { get; set; }
        /// <summary>
        /// codBarras and linhaDig are strings, which keeps any leading zeros that an int or long
        /// would drop.
        /// </summary>
        public string codBarras { get; set; }
        public string linhaDig { get; set; }
        public int valorMoedaBol { get; set; }
        public string dataVenctoBol { get; set; }
        public string dataLimitePgt { get; set; }
        /// <summary>
        /// Unlike most dates here, dataImpressao, horaImpressao and dtPagto are ints, so they
        /// arrive as bare numbers with no separators to parse.
        /// </summary>
        public int dataImpressao { get; set; }
        public int horaImpressao { get; set; }
        public string identTitDda { get; set; }
        public string exibeLinDig { get; set; }
        public string permitePgtoParcial { get; set; }
        public int qtdePgtoParcial { get; set; }
        public int dtPagto { get; set; }
        public int vlrPagto { get; set; }
        public int qtdPagto { get; set; }
        public int bcoProc { get; set; }
        public int ageProc { get; set; }
        public Baixa baixa { get; set; }
    }

    /// <summary>
    /// Cedente has numero and complemento, Sacado lacks both, and Sacador also lacks bairro, so any
    /// code that builds addresses must handle each party separately.
    /// </summary>
    public class Cedente
    {
        public string cnpj { get; set; }
        public string nome { get; set; }
        public string endereco { get; set; }
        public string numero { get; set; }
        public string complemento { get; set; }
        public string bairro { get; set; }
        /// <summary>
        /// cep is an int and drops any leading zero, while cepc is kept as a separate string.
        /// </summary>
        public int cep { get; set; }
        public string cepc { get; set; }
        public string cidade { get; set; }
        public string uf { get; set; }
    }

    public class Sacado
    {
        public string cnpj { get; set; }
        public string nome { get; set; }
        public string endereco { get; set; }
        public string bairro { get; set; }
        public int cep { get; set; }
        public string cepc { get; set; }
        public string cidade { get; set; }
        public string uf { get; set; }
    }

    public class Sacador
    {
        public string cnpj { get; set; }
        public string nome { get; set; }
        public string endereco { get; set; }
        public int cep { get; set; }
        public string cepc { get; set; }
        public string cidade { get; set; }
        public string uf { get; set; }
    }

    /// <summary>
    /// Baixa.data is an int, unlike the string dates in Titulo; baixa stays null when the response
    /// has no such object.
    /// </summary>
    public class Baixa
    {
        public int codigo { get; set; }
        public string descricao { get; set; }
        public int data { get; set; }
    }
}
