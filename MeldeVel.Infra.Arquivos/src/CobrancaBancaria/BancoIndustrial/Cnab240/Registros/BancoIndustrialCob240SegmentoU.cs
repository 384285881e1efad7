/*
 * Maps one segment U line of a CNAB 240 return file to fields and back through FileHelpers, which
 * reads and writes the fields in declaration order with fixed widths. Nine decimal money fields of
 * 15 columns pass through TwoDecimalsConverter, and the other columns stay strings, with numbers
 * right-aligned with zeros and text left-aligned with spaces. The first five fields (bank, batch,
 * record type, sequence, segment letter) take 3+4+1+5+1 columns, the same as segments T, S and Y,
 * so one line can be told apart by column 14 before it is parsed with this class. Sequencia is
 * held only in memory.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab240.Registros
{
    /// <summary>
    /// This return record holds the money values paid and credited for a bill, plus the event and
    /// credit dates. The widths add up to 240.
    /// </summary>
    [FixedLengthRecord]
    public class BancoIndustrialCob240SegmentoU
    {
        //U
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        //U
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// The initializer puts "3" in column 8 of a new record, and a line read from a file
        /// replaces it with whatever that column holds. A single digit fills the one column, so the
        /// zero padding applies only if the value is empty.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        //U
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        /// <summary>
        /// Column 14 holds "U", the letter that sets this layout apart from T, S and Y lines, whose
        /// first 13 columns share these widths. With no FieldAlign, a short value is padded with
        /// the FileHelpers default and not with zero.
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "U";

        //U
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        //U
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Ocorrencia;

        //U
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJurosMulta;

        //U
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDescontos;

        //U
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimentos;

        //U
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorIof;

        //U
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPago;

        //U
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorLiquidoCredito;

        //U
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal OutroasDespesas;

        //U
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal OutrosCreditos;

        //U
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataOcorrencia;

        //U
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        //U
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string OcorrenciPagador;

        //U
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataOcorrenciaPagador;

        //U
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorOcorrenciaPagador;

        //U
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoOcorrenciaPagador;

        //U
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCorrespondente;

        //U
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumeroBancoCorrespondente;

        //U
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// This field is not part of the line. It is kept for in-memory use only.
        /// </summary>
        [FieldHidden]
        public int Sequencia;
    }
}
