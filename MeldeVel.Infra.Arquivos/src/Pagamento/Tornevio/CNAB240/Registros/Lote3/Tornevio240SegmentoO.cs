/*
 * Lays out segment O, a 240-character line for a bar-code payment to a concessionaire. It carries
 * the bar code, the concessionaire's name, due and payment dates, the paid amount and the document
 * numbers on both sides. FileHelpers maps the fields in declaration order, and 68 reserved
 * characters come before the final 10-character return-occurrence field to reach 240.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240.Registros.Lote3
{
    /// <summary>
    /// AllowMoreChars lets a line being read run past 240 characters; text beyond the last field is
    /// ignored.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowMoreChars)]
    public class Tornevio240SegmentoO
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "756";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroDoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "O";

        /// <summary>
        /// A single zero-padded digit, so a movement type above 9 cannot fit.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaInstrucaoParaMovimento;

        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDeBarras;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaConcessionaria;

        /// <summary>
        /// Both dates use day, month and four-digit year with no separators, eight characters in
        /// all. An unassigned DateTime is written as its default value, not as blanks.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeVencimento;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumentoNaEmpresa;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumentoBanco;

        [FieldFixedLength(68)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ExclusivoFebraban;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciaRetorno;
    }
}
