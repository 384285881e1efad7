/*
 * FileHelpers record for a segment E detail line of an HSBC CNAB 240 statement, holding one
 * statement entry. Columns 1-142 have the same widths and positions as the batch header record,
 * except for NumeroRegistro, Segmento and a three-column filler in columns 9-17. The entry data
 * follows: the date, the amount, the type, the category and the history fields, ending at column
 * 240.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Hsbc.Cnab240.Registros
{
    [FixedLengthRecord]
    public class ExtratoCnab240HsbcSegmentoE
    {
        #region Layout
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro;

        /// <summary>
        /// Columns 9-13; with left '0' alignment a written value is padded with zeros on the right.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string NumeroRegistro;

        /// <summary>
        /// Column 14, the segment letter of this detail line.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Segmento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Uses FileHelpers' built-in date converter with format ddMMyyyy, unlike the header's
        /// DataOuZerosConverter, so an all-zero date here does not get that converter's handling.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataLancamento;

        /// <summary>
        /// Columns 151-168, converted by TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLancamento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoLancamento;

        /// <summary>
        /// Columns 170-172: a three-character code with zero padding on the left, the same shape as
        /// the category keys used by the statement layout dictionaries such as
        /// ExtratoCnab240FibraLayout.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CategoriaLancamento;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoHistorico;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string PrefixoCodigoHistorico;

        [FieldFixedLength(21)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoHistorico;

        /// <summary>
        /// Columns 202-240; this last field closes the 240-column line.
        /// </summary>
        [FieldFixedLength(39)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;
        #endregion
    }
}
