/*
 * Lays out the DARF variant of the 240-position Segment N line. It shares the header and payment
 * block of the other Segment N classes through position 134, followed by the apuração period, a
 * reference number, three 15-position amounts and a due date. Filler then runs to 230, with the
 * return codes at 231-240. Here CodigoDeInstrucaoParaMovimento and Tributo are strings, so each is
 * written with the characters assigned and zero-filled on the left to two positions, and Tributo
 * has no default.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab240.Lote4
{
    [FixedLengthRecord]
    public class Safra240SegmentoN2Darf
    {
        #region "Header N"

        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "422";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "N";

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        /// <summary>
        /// A string in this layout, unlike the int in the other Segment N classes; an assigned 5 is
        /// written as 05.
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeInstrucaoParaMovimento;

        #endregion

        [FieldFixedLength(20)]
        public string NumeroDocAtribuidoPelaEmpresa;

        [FieldFixedLength(20)]
        public string NumeroaDocAtribuidoPeloBanco;

        [FieldFixedLength(30)]
        public string Contribuinte;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        /// <summary>
        /// Left-aligned, so a short revenue code starts at position 111 and is filled on the right.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left)]
        public string CodigoDaReceita;

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        /// <summary>
        /// Positions 133-134 with no initial value; it holds only what the caller assigns, and 2 is
        /// written as 02.
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string Tributo;

        /// <summary>
        /// Positions 135-142, a full day-month-year date.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime PeriodoDeApuracao;

        /// <summary>
        /// Positions 143-159, text left-filled with zeros so leading zeros in the reference are
        /// kept.
        /// </summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeReferencia;

        /// <summary>
        /// Positions 160-174; ValorPrincipal, ValorDeMulta and ValorDeJuros take 15 positions each,
        /// ending at 204.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPrincipal;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeMulta;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeJuros;

        /// <summary>
        /// Positions 205-212, same ddMMyyyy format as the payment date.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// Positions 213-230, sized so the ten return-code positions end the line at 240.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left)]
        public string OcorrenciasDeRetorno;
    }
}
