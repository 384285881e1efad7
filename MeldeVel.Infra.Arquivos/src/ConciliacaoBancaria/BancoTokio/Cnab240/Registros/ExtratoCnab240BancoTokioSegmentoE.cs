/*
 * Maps one segment E detail line (a single statement entry) of a CNAB 240 bank statement onto
 * public fields for FileHelpers. FileHelpers fills the fields in the order they are declared,
 * cutting each one out of the line at its fixed width. The field widths add up to 240 characters,
 * so adding, removing or reordering a field shifts every field after it.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoTokio.Cnab240.Registros
{
    /// <summary>
    /// No record length is given here, so each line must hold exactly the 240 characters the fields
    /// cover, or the fields after a gap will read the wrong columns.
    /// </summary>
    [FixedLengthRecord()]
    public class ExtratoCnab240BancoTokioSegmentoE
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro;

        /// <summary>
        /// Unlike the other numeric fields, this one is aligned left with '0' padding, so a short
        /// value is padded with zeros on its right side.
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Left, '0')]
        public string NumeroRegistro;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Segmento;

        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string NaturezaLancamento;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoComplemento;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string Complemento;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string CpmfIsento;

        /// <summary>
        /// Kept as raw text, so an empty or odd date here does not fail the line, while
        /// DataLancamento below is parsed.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataContabil;

        /// <summary>
        /// The 8 characters must form a valid day, month and four-digit year, or FileHelpers
        /// rejects the record.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataLancamento;

        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLancamento;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string TipoLancamento;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CategoriaLancamento;

        [FieldFixedLength(4), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoHistorico;

        [FieldFixedLength(25), FieldAlign(AlignMode.Left, ' ')]
        public string DescricaoHistorico;

        /// <summary>
        /// Covers characters 202 to 240, the end of the 240-character line.
        /// </summary>
        [FieldFixedLength(39), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumento;
    }
}
