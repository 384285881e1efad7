/*
 * Maps segment U to fixed-width FileHelpers fields in declaration order. After the shared header
 * come eight consecutive 15-column amounts, then the occurrence and credit dates, a payer
 * occurrence and the title number. All amounts go through TwoDecimalsConverter, while the dates
 * stay as eight-character text. The widths sum to 240.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoSicrediCob240SegmentoU
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string SequencialLote;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, 'U')]
        public string Segmento = "U";
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimento;
        /// <summary>
        /// The eight amounts fill columns 18 to 137 back to back, 15 columns each. For example, the
        /// paid value sits at columns 78 to 92 and the net value at 93 to 107, so inserting a field
        /// here shifts all of them.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAcrecimo;//Juros e multa
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDesconto;//Desconto Concedido
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;//Abatimento concedido
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;//IOF
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPago;//Valor pago
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorLiquido;//Valor liquido
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorOutraDespesa;//Outra despesa
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorOutroCredito;//Outro credito
        /// <summary>
        /// The occurrence and credit dates are plain eight-character text in columns 138 to 153. An
        /// empty value becomes eight zeros, and no date parsing takes place.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataOcorrencia;
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;
        /// <summary>
        /// This four-column code is left-aligned with spaces, unlike the zero-filled codes around
        /// it.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoOcorrencia;
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataOcorrenciaPagador;
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorOcorrenciaPagador;//Valor por extenso ocorrencia
        /// <summary>
        /// Thirty columns of free text, 181 to 210, space-filled on the right.
        /// </summary>
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string CompOcorrencia;
        /// <summary>
        /// Columns 211 to 213 are zero-filled, so a short bank code gets leading zeros.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string BancoCorrespodente;
        /// <summary>
        /// The title number occupies columns 214 to 233, left-aligned like segments P and Q, not
        /// right-aligned like segment T.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;
        /// <summary>
        /// Seven blanks in columns 234 to 240 complete the line.
        /// </summary>
        [FieldFixedLength(7), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
