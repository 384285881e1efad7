/*
 * Defines the segment O detail line, a 240-character record. It carries a 44-character bar code, a
 * 30-character name, due and payment dates, a 15-wide payment amount and the caller's and bank's
 * reference numbers, written by FileHelpers in field order. The bank code, record type and segment
 * letter are preset, and the caller supplies everything else.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros.Remessa.Lote4
{
    [FixedLengthRecord]
    public class Hsbc240DetalheSegmentoO
    {
        [CampoObrigatorio]
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "399";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [CampoObrigatorio]
        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        [CampoObrigatorio]
        [FieldFixedLength(1)]
        public string Segmento = "O";

        [CampoObrigatorio]
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeInstrucaoParaMovimento;

        /// <summary>
        /// No FieldAlign, so the library default applies: a bar code shorter than 44 characters
        /// gets trailing spaces.
        /// </summary>
        [FieldFixedLength(44)]
        public string CodigoDeBarras;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoOrgao;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeVencimento;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDePagamento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Nineteen characters here, against twenty in segment N. After it, the one-character
        /// receipt flag sits at position 162 and 78 blanks close the line.
        /// </summary>
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumeroBanco;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComprovantePagamento;

        [FieldFixedLength(78)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;
    }
}
