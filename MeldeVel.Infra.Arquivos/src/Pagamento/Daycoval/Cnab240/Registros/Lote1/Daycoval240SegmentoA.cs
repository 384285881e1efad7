/*
 * Describes one 240-column Segment A detail line for FileHelpers. Each public field, in
 * declaration order, becomes a fixed-width slice, so the widths must sum to 240, and moving or
 * resizing a field shifts every later column. Code fields are right-aligned and zero-padded, while
 * names and fillers are padded with spaces. Amounts go through TwoDecimalsConverter, and the
 * payment date uses a ddMMyyyy converter. The record type and segment letter have defaults, while
 * the bank, batch and sequence fields are set per line.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Daycoval.Cnab240.Registros.Lote1
{
    [FixedLengthRecord]
    public class Daycoval240SegmentoA
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;

        /// <summary>
        /// Columns 4-7; a batch number of 1 is written as 0001.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        /// <summary>
        /// The record type (column 8); the segment letter stands in column 14 and the currency in
        /// 102-104.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Columns 9-13 hold the line's sequence within its batch; 12 becomes 00012.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "A";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InstrucaoParaMovimento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Camara;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoFavorecido;

        /// <summary>
        /// Columns 24-43 carry agency and account together as one zero-padded string, so any split
        /// between them is up to the caller.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaEContaFavorecido;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoFavorecido;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>
        /// Columns 94-101 hold a two-digit day, a two-digit month and a four-digit year, with no
        /// separators.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;
        /// <summary>
        /// Columns 102-104, right-aligned with spaces.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string MoedaTipo = "REAL";

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;

        /// <summary>
        /// Columns 120-134; the converter's text is zero-filled on the left to 15 columns.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NossoNumero;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        /// <summary>
        /// Columns 155-162 hold this date as text rather than DateTime, so no date format is
        /// applied here.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataRealDoPagamento;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorRealDoPagamento;

        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string FinalidadeDetalhe;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NumeroDocumento;

        /// <summary>
        /// Columns 204-217 hold fourteen digits, zero-filled on the left.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoFavorecidoCnpj;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string FinalidadeTed;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AvisoFavorecido;

        /// <summary>
        /// Columns 231-240 close the line at exactly 240 columns.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;



    }
}
