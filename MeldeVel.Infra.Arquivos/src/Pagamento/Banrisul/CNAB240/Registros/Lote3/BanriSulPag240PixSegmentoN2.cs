/*
 * Describes one 240-character detail record of a CNAB240 payment file (record type 3, segment N),
 * laid out for the FileHelpers library. FileHelpers reads and writes the public fields in
 * declaration order, each taking its FieldFixedLength width. Amount fields pass through
 * TwoDecimalsConverter, dates use ddMMyyyy, and numeric text is right-aligned and zero-padded.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Banrisul.CNAB240.Registros.Lote3
{
    /// <summary>
    /// The field widths add up to 240. Payment data ends at position 110, tax data fills 111 to
    /// 212, blanks fill 213 to 230 and occurrences fill 231 to 240. Reordering or resizing any
    /// field shifts every later position.
    /// </summary>
    [FixedLengthRecordAttribute()]
    public class BanriSulPag240PixSegmentoN2
    {
        #region Campos

        /// <summary>
        /// FieldHidden keeps this field out of the fixed-width line, so it can hold an in-memory
        /// value without changing the layout.
        /// </summary>
        [FieldHidden()]
        public int Sequencia;

        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "041";

        /// <summary>
        /// Right alignment with '0' pads a lot number such as 1 to 0001 at positions 4 to 7.
        /// </summary>
        [FieldFixedLength(4), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroSequencialDoLote;

        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "N";

        [FieldFixedLength(1), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public string TipoDeMovimento;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaInstrucaoDeMovimento;

        /// <summary>
        /// Zero-padded even though it is text, so a document number of 123 becomes seventeen zeros
        /// followed by 123.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Right, '0')]
        public String NumeroDoDocumentoAtribuidoPelaEmpresa;

        [FieldFixedLength(20)]
        public string NumeroDoDocumentoAtribuidoPeloBanco;

        [FieldFixedLength(30)]
        public string NomeDoContribuinte;

        [FieldFixedLength(8), CampoObrigatorio, FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(15), CampoObrigatorio, FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoPagamento;

        /*
         - Pos.111 a 116 Código da Receita do Tributo [303805= DARF Normal*/
        [FieldFixedLength(6), CampoObrigatorio, FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceitaDoTributo;

        /// <summary>
        /// Occupies positions 117 to 118, so an int such as 2 is written as 02.
        /// </summary>
        [FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public Int32 TipoDeInscricaoDaEmpresa;

        [FieldFixedLength(14), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoDaEmpresa;

        [FieldFixedLength(2), CampoObrigatorio]
        public string CodigoDeIdentificacaoDoProduto;

        /// <summary>
        /// Occupies positions 135 to 142, written as day, month and four-digit year.
        /// </summary>
        [FieldFixedLength(8), CampoObrigatorio, FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime PeriodoDeApuracao;

        /// <summary>
        /// Occupies positions 143 to 159.
        /// </summary>
        [FieldFixedLength(17), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeReferenciaDoTributo;

        [FieldFixedLength(15), CampoObrigatorio, FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTributo;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDaMulta;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDosJuros;

        [FieldFixedLength(8), CampoObrigatorio, FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// Eighteen blanks fill positions 213 to 230.
        /// </summary>
        [FieldFixedLength(18), FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        /// <summary>
        /// Occupies positions 231 to 240, the end of the 240-character line.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Right, ' ')]
        public string Ocorrencias;

        #endregion Campos
    }
}
