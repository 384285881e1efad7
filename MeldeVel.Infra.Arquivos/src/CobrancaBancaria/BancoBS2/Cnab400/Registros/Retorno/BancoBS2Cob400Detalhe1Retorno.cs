/*
 * Maps one 400-character detail line of a BS2 CNAB 400 return file onto public fields. FileHelpers
 * fills the fields in declaration order, and their widths from TipoDeRegistro to
 * SequencialRegistro add up to exactly 400. FixedMode.ExactLength makes FileHelpers reject a line
 * of any other length. Most fields stay as text, including the dates, so their contents are not
 * validated. The monetary fields are converted to decimal by TwoDecimalsConverter. This is the
 * type "1" record, alongside the header ("0") and trailer ("9") records.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBS2.Cnab400.Registros.Retorno
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBS2Cob400Detalhe1Retorno
    {
        /// <summary>
        /// The "1" default only matters when an instance is built in code. Reading a line
        /// overwrites it with the line's first character.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricaoEmpresa;

        /// <summary>
        /// FieldAlign only sets how a shorter value is padded when the record is written. Here the
        /// text goes left and blanks fill the right.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string InscricaoDaEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoEmpresaNoBanco;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoEmpresa;

        /// <summary>
        /// Each offset follows from the widths before it. The first 70 characters are already
        /// taken, so NossoNumero spans positions 71 to 81.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContrato;

        /// <summary>
        /// Dates here are kept as raw 8-character text, unlike DataGravacao in the header record,
        /// which is parsed into a DateTime.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLiquidacao;

        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Left, '0')]
        public string CpfCnpjPagador;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoCarteira;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string CodigoServico;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, '0')]
        public string DataDaOcorrencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroCorrespondente;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// FileHelpers reads fields in order, so changing a width or inserting a field shifts every
        /// field after it. With the widths above, ValorDoTitulo starts at position 154 (153 + 1)
        /// and ends at 166.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataMovimento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EspecieDocumento;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJuros;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoPagador;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaPagador;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        /// <summary>
        /// ValorDesconto is 12 characters wide while its neighbours are 13, and ValorMulta (15) and
        /// ValorTac (7) differ too. Take each width from its own attribute rather than assuming a
        /// common one.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPago;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMora;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorMulta;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTac;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ConfCodigoMora;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ConfValorDiario;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, '0')]
        public string ConfDataVencimentoDesconto;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ConfValorDesconto;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// The 54-character message spans positions 338 to 391, because 337 characters come before
        /// it.
        /// </summary>
        [FieldFixedLength(54)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MensagemRetorno;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ConfirmacaoPrazoProtesto;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMoeda;

        /// <summary>
        /// The sequence number closes the line at positions 395 to 400. Any width change above must
        /// keep this ending at 400, or ExactLength rejects every line.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
