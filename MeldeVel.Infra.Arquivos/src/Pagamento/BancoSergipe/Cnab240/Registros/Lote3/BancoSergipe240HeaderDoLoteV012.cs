using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoSergipe.Cnab240.Registros.Lote3
{
    /// <summary>
    /// Batch header with layout "012", 240 columns in all. FileHelpers reads and writes
    /// fixed-length fields in declaration order, so moving, adding or resizing any field shifts
    /// every later column. Running offsets: bank code 1-3, batch 4-7, record type 8, operation 9,
    /// service 10-11, payment form 12-13, layout 14-16, company registration type 18 and number
    /// 19-32, agreement 33-52, branch 53-57 plus digit 58, account 59-70 plus digit 71,
    /// branch-and-account digit 72. Name 73-102, info 103-142, address 143-172, number 173-177,
    /// complement 178-192, city 193-212, postal code 213-220, state 221-222, payment form indicator
    /// 223-224, blanks 225-230, return codes 231-240. The widths sum to exactly 240, so any change must
    /// keep that total. Zero-padded right-aligned strings such as Agencia turn "123" into "00123".
    /// The defaults "1", "C" and "012" are written unless a caller overwrites them.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoSergipe240HeaderDoLoteV012
    {
        /// <summary>
        /// Código do banco, na compensação.
        /// </summary>
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco;

        /// <summary>
        /// Código do lote.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        /// <summary>
        /// Tipo de registro = 1
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "1";
        /// <summary>
        /// Tipo de operação = C
        /// </summary>
        [FieldFixedLength(1)]
        public string TipoDeOperacao = "C"; 

        /// <summary>
        /// Tipo de serviço.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        /// <summary>
        /// Forma de pagamento
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int FormaDePagamento;
        /// <summary>
        /// Layout do lote
        /// </summary>
        [FieldFixedLength(3), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoLote = "012";

        /// <summary>
        /// Brancos.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Tipo da inscrição da empresa
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio]
        public int TipoDaInscricaoDaEmpresa;

        /// <summary>
        /// Número da inscrição da empresa.
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        /// <summary>
        /// Código do convenio.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoConvenio;

        /// <summary>
        /// Número da Agência
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Dígito da Agência
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string DigitoDaAgencia;

        /// <summary>
        /// Número da Conta
        /// </summary>
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        /// <summary>
        /// Dígito da Conta
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoDaConta;

        /// <summary>
        /// Dígito da Agência e Conta
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string DigitoAgenciaEConta;

        /// <summary>
        /// Nome da Empresa.
        /// </summary>
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        /// <summary>
        /// Informacão 1.
        /// </summary>
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Informacao1;

        /// <summary>
        /// Endereco da empresa.
        /// </summary>
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDaEmpresa;

        /// <summary>
        /// Número.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Numero;

        /// <summary>
        /// Complemento.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string Complemento;

        /// <summary>
        /// Cidade.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        /// <summary>
        /// Cep.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        /// <summary>
        /// Estado.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Estado;

        /// <summary>
        /// Indicativo de Forma de Pagamento
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string IndicativoDeFormaDePagamento;

        /// <summary>
        /// Brancos.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Ocorréncia de retorno.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;



    }
}
