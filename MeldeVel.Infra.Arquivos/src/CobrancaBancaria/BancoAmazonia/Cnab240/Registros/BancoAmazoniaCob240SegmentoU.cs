/*
 * Maps one 240-column segment U return line onto fields that FileHelpers reads in declaration
 * order. The line holds the movement code, eight 15-column amounts read through
 * TwoDecimalsConverter, dates, payer-occurrence data and references from the correspondent bank.
 * TipoDeRegistro and Segmento start as "3" and "U", so a new instance that is written out already
 * has them. Reading a line replaces them with the file's own text.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAmazonia.Cnab240.Registros
{
    [FixedLengthRecord()]
    public class BancoAmazoniaCob240SegmentoU
    {
        /// <summary>
        /// The widths add up to 240. Bank, batch, record type, sequence, segment, blank and
        /// movement code form a 17-column prefix that ends with CodigoMovimentoRetorno.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        [FieldFixedLength(1)]
        public string Segmento = "U";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRetorno;

        /// <summary>
        /// The eight amounts sit back to back in columns 18 to 137, and ValosAcrescimos is the
        /// first of them.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValosAcrescimos;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorDescontos;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorAbatimentos;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorIof;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorPago;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorLiquidoCredito;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal OutrasDespesas;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal OutrosCreditos;

        /// <summary>
        /// Dates stay as 8-character strings and are not parsed; a shorter value is zero-padded on
        /// the left.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataOcorrencia;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string OcorrenciaSacado;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataOcorrenciaSacado;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public Decimal ValorOcorrenciaSacado;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoOcorrencia;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCorrespondente;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumeroBcoCorrespondente;

        /// <summary>
        /// The last 7 columns, 234 to 240, are blanks that fill the line out to 240.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
