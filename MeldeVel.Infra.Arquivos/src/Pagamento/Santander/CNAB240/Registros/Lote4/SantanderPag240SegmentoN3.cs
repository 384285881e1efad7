/*
 * Maps the Segment N variant whose tax identification code defaults to "18" onto a 240-character
 * FileHelpers line. With ExactLength, reading rejects lines of any other length. The first 134
 * columns match the other N variants. From column 135 it carries a calculation period, accumulated
 * gross revenue fields and three amount fields. Declaration order is column order and the widths
 * total 240, so any field inserted or widened here must be offset by shrinking the filler.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Registros.Lote4
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class SantanderPag240SegmentoN3
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "033";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "N";

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        /// <summary>
        /// Two-digit instruction code; right alignment with zeros turns a one-character value such
        /// as 5 into 05.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaInstrucaoParaMovimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeIdentificacaoDoTributo = "18";

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumentoCliente;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumentoBanco;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoContribuinte;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalDoPagamento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaReceitaDoTributo;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeIdentificacaoDoContribuinte;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoDoContribuinte;

        /// <summary>
        /// Eight characters (day, month, four-digit year) in columns 135 to 142.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime PeriodoDeApuracao;

        /// <summary>
        /// Columns 143 to 157 hold the accumulated gross revenue, followed by seven columns, 158 to
        /// 164, for its percentage.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public string ValorDaReceitaBrutaAcumulada;

        [FieldFixedLength(7)]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public string PercentualDaReceitaBrutaAcumulada;

        /// <summary>
        /// The principal, fine and interest amounts take 15 columns each, covering 165 to 209, all
        /// right-aligned with zero fill.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPrincipal;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaMulta;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDosJurosMaisEncargos;

        /// <summary>
        /// Twenty-one blank-padded columns, 210 to 230, bring the line up to the ten occurrence
        /// columns at 231 to 240.
        /// </summary>
        [FieldFixedLength(21)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasParaRetorno;
    }
}
