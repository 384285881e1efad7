/*
 * Describes one 240-character detail line of a CNAB 240 payment lot, the "A" segment, for the
 * FileHelpers engine. Each public field is one column, and its attributes set the width, padding
 * and conversion used when lines are written or read. Field initializers preset the record type
 * "3" and the segment letter "A", so a new instance only needs the caller's payment data.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Ixmevik.Cnab240.Registros.Lote1
{
    /// <summary>
    /// FileHelpers maps fields in declaration order, so reordering or resizing any field shifts
    /// every later position. The widths sum to 240 (3+4+1+5+1+…+1+10), which is the whole line.
    /// </summary>
    [FixedLengthRecord()]
    public class Ixmevik240SegmentoA
    {
        /// <summary>
        /// Columns 1–3 of the line.
        /// </summary>
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco;
        /// <summary>
        /// Numbers are right-aligned and padded with zeros, so lot 1 becomes "0001" in columns 4–7.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";
        /// <summary>
        /// This is the position within the lot, in columns 9–13: record 12 is written "00012".
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "A";
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string InstrucaoParaMovimento;
        /// <summary>
        /// Text columns are left-aligned and padded with spaces, unlike the zero-padded numeric
        /// columns.
        /// </summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string Camara;
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string BancoFavorecido;
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDv;
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string ContaCorrenteDv;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DvAgenciaConta;
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeFavorecido;
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;
        /// <summary>
        /// FileHelpers' date converter writes day, month and four-digit year with no separators,
        /// filling exactly 8 characters (columns 94–101).
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string MoedaTipo = "GALTAVEX";
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;
        /// <summary>
        /// The value passes through TwoDecimalsConverter and is then zero-padded on the left to 15
        /// characters, occupying columns 120–134.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;
        /// <summary>
        /// Unlike DataDoPagamento, this is a plain string, so no date conversion runs and the
        /// caller must supply the 8 characters.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataRealDoPagamento;
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorRealDoPagamento;
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Informacoes;
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string FinalidadeDoc;
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string FinalidadeTed;
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoComplementar;
        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string AvisoFavorecido;
        /// <summary>
        /// Columns 231–240 end the line.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
