/*
 * Maps one CNAB400 detail line of the remittance file, written through FileHelpers. Field widths
 * are applied in declaration order and add up to exactly 400 characters. Each string is padded to
 * its width with the character set in its FieldAlign. Dates are written as ddMMyy. Blank filler
 * fields are never set by the remittance generator, so they come out entirely as their padding
 * character.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoKobold.Cnab400.Registros
{
    /// <summary>
    /// ExactLength requires every line to match the summed field widths. Here they total 400, so
    /// adding, removing or resizing a field changes every later position.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoKoboldCob400Detalhe1
    {
        /// <summary>
        /// The first column holds the record type "1". The return reader identifies detail
        /// lines by a leading "1", which comes from its own detail type.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        #region Propriedades

        /// <summary>
        /// Left unset, so the 21 positions come out as spaces.
        /// </summary>
        [FieldFixedLength(21)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Right-aligned with zeros, so a short agreement code such as "1234" is written as
        /// "00001234".
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        [FieldFixedLength(32)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>
        /// The remittance generator sets this to "0" when the bank issues the boleto. Zero padding
        /// then writes it as "0000000000".
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoEndosso;

        [FieldFixedLength(32)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos3;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Ocorrencia;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumento;

        /// <summary>
        /// Written as six digits, so a due date of 5 March 2024 becomes "050324".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataVencimento;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos4;

        /// <summary>
        /// An empty species code is written as "D", and an empty operation type below as "F".
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, 'D')]
        public string Especie;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, 'F')]
        public string TipoOperacao;

        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataEmissao;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoDesconto;

        /// <summary>
        /// A string rather than a DateTime, so the generator can leave it empty. Zero padding then
        /// turns the empty value into "000000".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNotaFiscal;

        [FieldFixedLength(64)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos5;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorAbatimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos6;

        /// <summary>
        /// Receives the payer's CPF or CNPJ with symbols removed, left-aligned and padded with
        /// spaces to 14.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string InscricaoPagador;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        [FieldFixedLength(37)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Bairro;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Uf;

        /// <summary>
        /// Record counter at positions 396–400, zero-padded, so record 2 is written as "00002".
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;

        #endregion Propriedades
    }
}
