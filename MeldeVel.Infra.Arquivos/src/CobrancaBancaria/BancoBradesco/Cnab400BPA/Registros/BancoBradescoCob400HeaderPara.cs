/*
 * Describes the first line of an outgoing Bradesco CNAB 400 file as one field per column, laid out
 * by FileHelpers in declaration order. TipoDeRegistro and IdentificacaoDoSistema carry defaults.
 * The other values are set by the caller before writing. Banco is written at zero-based offset 76,
 * the same place the return reader checks for "237" on its header lines.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BPA.Registros
{
    /// <summary>
    /// Header for outgoing files. Its widths add up to 400.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoBradescoCob400HeaderPara
    {
        /// <summary>
        /// Default "0" marks the header record type.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro = "0";
        /// <summary>
        /// A single digit ahead of the literal, after the header type code.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRemessa;
         [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;
         [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String LiteralServico;
         /// <summary>
         /// Twenty characters, right-aligned with zeros, so a shorter number gets leading zeros.
         /// </summary>
         [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Convenio;
         [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String NomeDaEmpresa;
         [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public String Banco;
         [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String NomeDoBanco;
         /// <summary>
         /// Written as ddMMyy in six characters.
         /// </summary>
         [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;
         [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos3;
        /// <summary>
        /// Defaults to "MX", placed between the blanks and the remittance number.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String IdentificacaoDoSistema = "MX";
         [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NumeroDaRemessa;
         /// <summary>
         /// A 277-character space fill that brings the record to column 394 before the sequence
         /// number.
         /// </summary>
         [FieldFixedLength(277)]
        [FieldAlign(AlignMode.Left, ' ')]
        public String Brancos4;
         /// <summary>
         /// The last six columns, zero-padded on the left.
         /// </summary>
         [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public String SequencialArquivo;
    }
}
