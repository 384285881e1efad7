/*
 * Maps segment U of a Santander CNAB 240 return lot, which carries the settlement amounts for a
 * title: additions, discounts, rebates, IOF, amount paid, net credit, and other expenses and
 * credits. These are followed by the occurrence and credit dates and the payer occurrence data.
 * The record is 240 characters split in declaration order. All nine amounts are decimal fields
 * converted by TwoDecimalsConverter, while dates and codes stay as strings.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoSantanderJalravioCob240SegmentoU
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public String Banco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public String LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public String SequencialRegistroLote;

        [FieldFixedLength(1)]
        public String Segmento = "U";

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public String Brancos;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public String CodigoMovimentoRetorno;

        // "Valor dos Acréscimos". Preenchido com zeros quando não houver.
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValosAcrescimos;

        /// <summary>
        /// The eight amounts from ValosAcrescimos to OutrosCreditos are contiguous 15-character
        /// slices, covering 120 characters from position 18 to 137, so inserting or resizing one
        /// shifts every later field.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorDescontos;

        // "Valor dos Abatimentos". Preenchido com zeros quando não houver.
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorAbatimentos;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorIof;

        /// <summary>
        /// A decimal produced by TwoDecimalsConverter from positions 78 to 92.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorPago;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorLiquidoCredito;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal OutrasDespesas;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal OutrosCreditos;

        /// <summary>
        /// Stored as 8-character text at positions 138 to 145, with DataCredito following at 146 to
        /// 153; neither is parsed here.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public String DataOcorrencia;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public String DataCredito;

        /// <summary>
        /// Four zero-padded characters, narrower than the 8-character OcorrenciasSacado in segment
        /// R.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public String OcorrenciaSacado;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public String DataOcorrenciaSacado;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public Decimal ValorOcorrenciaSacado;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public String ComplementoOcorrencia;

        /// <summary>Código do Banco Correspondente na Compensação.</summary>
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public String BancoCorrespondente;

        /// <summary>
        /// Trailing filler from position 214 to 240, after BancoCorrespondente at 211 to 213, which
        /// brings the record to 240 characters.
        /// </summary>
        [FieldFixedLength(27), FieldAlign(AlignMode.Left, ' ')]
        public String Brancos3;
    }
}
