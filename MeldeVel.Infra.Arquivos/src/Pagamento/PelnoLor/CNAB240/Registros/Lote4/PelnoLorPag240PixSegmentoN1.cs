/*
 * Describes one 240-character detail record with segment letter N, which FileHelpers maps from the
 * public fields in declaration order. The widths add up to exactly 240, so adding, removing or
 * reordering a field shifts every later column. String fields without FieldAlign get the
 * FileHelpers default of left alignment padded with spaces. Fields with FieldAlign Right '0' are
 * filled with zeros on the left.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Registros.Lote4
{
    [FixedLengthRecord]
    public class PelnoLorPag240PixSegmentoN1
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "001";

        /// <summary>
        /// Zero-filled to four digits, so batch 1 is written as 0001 in columns 4 to 7.
        /// </summary>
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
        public string CodigoDaInstrucaoDeMovimento;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoDocumentoEmpresa;

        [FieldFixedLength(20)]
        public string NumeroDoDocumentoBanco;

        [FieldFixedLength(30)]
        public string NomeDoContribuinte;

        /// <summary>
        /// Columns 88 to 95, written as day, month and four-digit year with no separators, so the
        /// eight characters fill the width exactly.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTotalDoPagamento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaReceitaDoTributo;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeIdentificacaoDoContribuinte;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoDoContribuinte;

        [FieldFixedLength(2)]
        public string CodigoDeIdentificacaoDoTributo;

        /// <summary>
        /// Only the month and four-digit year are written, in columns 135 to 140, so the day of
        /// this DateTime is dropped on output.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "MMyyyy")]
        public DateTime MesEAnoDeCompetencia;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPrevistoDoPagamentoDoInss;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeOutrasEntidades;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal AtualizacaoMonetaria;

        [FieldFixedLength(45)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string UsoExclusivo;

        /// <summary>
        /// Columns 231 to 240; a short code gets zeros in front of it.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigosDasOcorrenciasParaRetorno;
    }
}
