/*
 * Maps one 240-character detail line (record type 3, segment O) for FileHelpers, in declaration
 * order, with widths that total exactly 240. Both dates are DateTime values converted with the
 * ddMMyyyy pattern, so each one takes eight digits with no separators. Amounts go through
 * TwoDecimalsConverter and are zero-filled to 15 positions. Blank fillers keep the document
 * numbers at fixed offsets.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros.Lote3
{
    [FixedLengthRecord()]
    public class ItauPag240PixSegmentoO
    {
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "341";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1)]
        public string Segmento = "O";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        /// <summary>
        /// Left-aligned with spaces across 48 positions.
        /// </summary>
        [FieldFixedLength(48)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDeBarras;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Nome;

        /// <summary>
        /// Read and written as day, month and four-digit year, in eight positions with no
        /// separators.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoVencimento;

        [FieldFixedLength(3)]
        public string MoedaTipo = "REAL";

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal QuantidadeDaMoeda;

        /// <summary>
        /// The converter produces the text, and the zero alignment fills it on the left to 15
        /// positions.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAPagar;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPago;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Right-aligned with spaces, so a short invoice number is written at the end of its nine
        /// positions.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NumeroNotaFiscal;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Default left alignment with spaces over 20 positions.
        /// </summary>
        [FieldFixedLength(20)]
        public string NumeroDocAtribuidoPelaEmpresa;

        [FieldFixedLength(21)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(15)]
        public string NumeroaDocAtribuidoPeloBanco;

        /// <summary>
        /// Final ten positions, 231 to 240.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
    }
}
