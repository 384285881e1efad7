/*
 * FileHelpers fixed-length layout for a segment E detail line of this bank's CNAB 240 statement.
 * Fields are read in declaration order, so each width fixes the field's position, and the widths
 * add up to exactly 240 characters. Reordering or resizing a field shifts every field after it.
 * Padding and alignment attributes matter mainly when writing; when reading, dates and amounts go
 * through the converters.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoAbc.Cnab240.Registros
{
    [FixedLengthRecord]
    public class ExtratoCnab240BancoAbcSegmentoE
    {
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
        /// Left alignment with '0' puts padding zeros to the right of the value when written.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string NumeroRegistro;

        /// <summary>
        /// Position 14 holds the segment letter that tells this detail apart from the file's other
        /// line types.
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

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NaturezaLancamento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoComplemento;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Complemento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CpmfIsento;

        /// <summary>
        /// The accounting date stays raw text, unlike DataLancamento, so an empty or zero value
        /// here does not fail parsing.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataContabil;

        /// <summary>
        /// Positions 143–150 are parsed as day, month and four-digit year; text that does not fit
        /// that pattern makes the conversion fail.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataLancamento;

        /// <summary>
        /// Positions 151–168 are turned into a decimal by TwoDecimalsConverter.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLancamento;

        /// <summary>
        /// Position 169, the character right after the amount.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoLancamento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CategoriaLancamento;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoHistorico;

        [FieldFixedLength(25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoHistorico;

        /// <summary>
        /// Positions 202–240 close the 240-character line.
        /// </summary>
        [FieldFixedLength(39)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;
    }
}
