/*
 * Maps a segment N tax-payment detail onto a 240-character fixed-width FileHelpers record, with
 * one public field per column in declaration order. The first 17 characters are control data. Then
 * come the document numbers and taxpayer name, the payment date and total, and the tax
 * identification columns. These are followed by principal, fine and interest amounts, the due
 * date, filler and occurrence codes. Dates use FileHelpers' date converter with the ddMMyyyy
 * pattern, and amounts go through TwoDecimalsConverter. Bank code, record type and segment letter
 * are preset; every other column is filled by the code that builds the record.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240.Registros.Lote3
{
    [FixedLengthRecord()]
    public class CitiBankPag240SegmentoN2
    {
        #region Força Bruta

        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "745";
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;
        /// <summary>
        /// TipoDeRegistro and Segmento carry no FieldAlign; as one-character preset strings they
        /// already fill their width.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";
        /// <summary>
        /// Zero-padded to five digits, so the third record of a batch is written as 00003.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;
        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "N";
        [FieldFixedLength(1), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaInstrucaoDeMovimento;
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumentoEmpresa;
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumentoBanco;
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoContribuinte;
        /// <summary>
        /// Eight characters, day then month then four-digit year; an unset DateTime holds its
        /// default of the first day of year 1 and would be written as 01010001.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTotalDoPagamento;
        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceitaDoTributo;
        /// <summary>
        /// Kept as a string and zero-padded to two characters; SegmentoN4 declares the same column
        /// as an int.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeIdentificacaoDoContribuinte;
        /// <summary>
        /// Zero-padded on the left, so a shorter identification number is filled out to 14 digits.
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoDoContribuinte;
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDeIdentificacaoDoTributo;
        /// <summary>
        /// PeriodoApuracao uses a full ddMMyyyy date and occupies columns 135 to 142.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime PeriodoApuracao;
        /// <summary>
        /// Seventeen-character reference held as text and zero-padded on the left.
        /// </summary>
        [FieldFixedLength(17), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeReferenciaDoTributo;
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPrincipal;
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDaMulta;
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDosJurosEncargos;
        /// <summary>
        /// Columns 205 to 212, written with the same ddMMyyyy pattern as the other dates.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeVencimento;
        /// <summary>
        /// Filler and occurrence codes take the last 28 columns (213 to 230 and 231 to 240), and
        /// are blank-padded when empty.
        /// </summary>
        [FieldFixedLength(18), FieldAlign(AlignMode.Left, ' ')]
        public string UsoFebraban;
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;

        #endregion
    }
}
