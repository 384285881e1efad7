using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Daycoval.Cnab240.Registros
{
    /// <summary>
    /// Header of a batch. TipoDeRegistro "1" marks the line as a batch header, and the defaults are
    /// operation "C" and layout "010". CodigoDoLote is an int that is right-aligned with zeros to 4
    /// digits, so batch 1 is written as "0001". TipoDeServico and FormaDePagamento are 2-digit ints
    /// whose values are listed in their own comments. Every later segment and the batch trailer
    /// carry this same batch code. Cep is zero-padded on the left, so a shorter postal code gains
    /// leading zeros rather than trailing spaces.
    /// </summary>
    [FixedLengthRecord(FileHelpers.FixedMode.ExactLength)]
    public class Daycoval240HeaderDoLoteV010
    {



        /// <summary>
        /// Numérico
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;

        /// <summary>
        /// Numérico
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        /// <summary>
        /// Numérico
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "1";
        /// <summary>
        /// 'C'
        /// </summary>
        [FieldFixedLength(1)]
        public string TipoDeOperacao = "C";

        /// <summary>
        /// 03: Pagamentos diversos
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        /// <summary>
        /// 30: Pagamento Contas e Tributos com código de barras
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int FormaDePagamento;
        /// <summary>
        /// Obrigatório
        /// Numérico - Fixo 010
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoLote = "010";

        /// <summary>
        /// Branco
        /// </summary>
        /// <example>' '</example>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// 1: CPF
        /// 2: CNPJ
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public int TipoDaInscricaoDaEmpresa;

        /// <summary>
        /// Numérico
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        /// <summary>
        /// Brancos
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Numérico
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Alfanumérico
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string DigitoDaAgencia;

        /// <summary>
        /// Numérico
        /// </summary>
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        /// <summary>
        /// Alfanumérico
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoDaConta;

        /// <summary>
        /// Numérico
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string DigitoAgenciaEConta;

        /// <summary>
        /// Alfanumérico
        /// </summary>
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        /// <summary>
        /// Alfanumérico
        /// </summary>
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string FinalidadeDoLote;

        /// <summary>
        /// Alfanumérico
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string HistoricoCc;

        /// <summary>
        /// Alfanumérico
        /// </summary>
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDaEmpresa;

        /// <summary>
        /// Numérico
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Numero;

        /// <summary>
        /// Alfanumérico
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string Complemento;

        /// <summary>
        /// Alfanumérico
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        /// <summary>
        /// Alfanumérico
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        /// <summary>
        /// Alfanumérico
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Estado;

        /// <summary>
        /// Brancos
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Alfanumérico
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
    }
}
