/*
 * Lays out another 240-character Segment N line for FileHelpers. It shares the first 134 columns
 * with the other N variants and differs from column 135 on. Its tax identification code defaults
 * to "16", and since Segmento is "N" in every variant, this code is what tells them apart in a
 * file. ExactLength means a line read with this type must be exactly 240 characters long. Fields
 * are taken in declaration order, so the widths below, which sum to 240, fix each column.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Registros.Lote4
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class SantanderPag240SegmentoN2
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

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaInstrucaoParaMovimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeIdentificacaoDoTributo = "16";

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

        /// <summary>
        /// Declared as an int here, where the code-17 variant uses a string; zero padding writes 1
        /// as 01.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeIdentificacaoDoContribuinte;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoDoContribuinte;

        /// <summary>
        /// Written as day, month and four-digit year in columns 135 to 142. An unassigned DateTime
        /// holds DateTime.MinValue and is still written in this format, not as blanks.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime PeriodoDeApuracao;

        /// <summary>
        /// A string padded with leading zeros, so a reference of 12345 is written with twelve zeros
        /// before it to fill 17 columns.
        /// </summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeReferencia;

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

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeVencimento;

        /// <summary>
        /// Eighteen columns, 213 to 230, that keep the occurrences field at the end of the
        /// 240-character line.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasParaRetorno;


    }
}
