/*
 * Maps one 400-column detail line of a CNAB400 return file onto public fields. FileHelpers handles
 * these fields in declaration order, so each field's starting column is the sum of the widths
 * declared above it. Money columns are decimals passed through TwoDecimalsConverter, while dates,
 * codes and identifiers stay strings. Filler fields named Zeros or Brancos only hold later columns
 * in place, so deleting or resizing one shifts every field after it.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime.Cnab400.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoUniprimeCob400Detalhe1Retorno
    {
        /// <summary>
        /// The record-type digit is the first column. The default "1" only marks this as a detail
        /// record type. On reading, the value comes from the line itself.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoRegistro = "1";

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string TipoInscricaoEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoEmpresa;

        [FieldFixedLength(3)] [FieldAlign(AlignMode.Right, '0')] public string Zeros;

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string Zero;

        /// <summary>
        /// The 3-column wallet code sits at columns 22-24. It is distinct from the 1-column
        /// Carteira at column 108.
        /// </summary>
        [FieldFixedLength(3)] [FieldAlign(AlignMode.Left)] public string CodigoCarteira;

        [FieldFixedLength(5)] [FieldAlign(AlignMode.Left)] public string Agencia;

        [FieldFixedLength(7)] [FieldAlign(AlignMode.Left)] public string Conta;

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Left)] public string DigitoDaConta;

        /// <summary>
        /// The control number fills columns 38-62 and is left-aligned. When written, a shorter
        /// value is padded with spaces on the right.
        /// </summary>
        [FieldFixedLength(25)] [FieldAlign(AlignMode.Left)] public string NumeroDeControle;

        [FieldFixedLength(8)] [FieldAlign(AlignMode.Right, '0')] public string Zeros2;

        /// <summary>
        /// The bank's number fills columns 71-82. When written, a short value gets leading zeros,
        /// so "345" becomes "000000000345".
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(10)] [FieldAlign(AlignMode.Right, '0')] public string Zeros3;

        [FieldFixedLength(15)] [FieldAlign(AlignMode.Right, '0')] public string Zeros4;

        [FieldFixedLength(1)] [FieldAlign(AlignMode.Left)] public string Carteira;

        /// <summary>
        /// The occurrence code fills columns 109-110. It is kept as a string, so a value such as
        /// "02" keeps its leading zero.
        /// </summary>
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string OcorrenciaRetorno;

        /// <summary>
        /// The occurrence date is six characters at columns 111-116. It is kept as a string, so no
        /// date parsing happens in this record.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataOcorrencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left)]
        public string NumeroDocumento;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoTituloNoBanco;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimentoDoTitulo;

        /// <summary>
        /// The title value fills columns 153-165. TwoDecimalsConverter turns these 13 characters
        /// into a decimal and back. The money fields that follow use the same width and converter.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTitulo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCobrador;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCobradora;

        [FieldFixedLength(2)] [FieldAlign(AlignMode.Left)] public string EspecieDoTitulo;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDespesas;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorOutrasDespesas;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal JurosEmAtraso;

        /// <summary>
        /// Columns 215-227 are read as plain text and not converted, unlike the money fields on
        /// either side. Removing this filler would move AbatimentoSobreTitulo and every later field
        /// 13 columns to the left.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros5;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal AbatimentoSobreTitulo;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal Desconto;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPago;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal JurosDeMora;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros6;

        [FieldFixedLength(3)] [FieldAlign(AlignMode.Left)] public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        [FieldFixedLength(17)] [FieldAlign(AlignMode.Left)] public string Brancos2;

        /// <summary>
        /// The rejection reason is ten characters at columns 319-328, kept as one string.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MotivoRejeicaoDeOcorrencia;

        /// <summary>
        /// This 66-column filler covers columns 329-394, so that NumeroSequencial lands on columns
        /// 395-400.
        /// </summary>
        [FieldFixedLength(66)] [FieldAlign(AlignMode.Left)] public string Brancos3;

        /// <summary>
        /// The sequence number takes the last six columns, 395-400.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;
    }
}
