/*
 * Maps the type-0 header line of a CNAB 400 return file onto public fields, in declaration order,
 * through FileHelpers fixed-length attributes. Operacao and TipoDeServico are parsed as ints and
 * DataGeracao as a ddMMyy date. The remaining literals, codes and fillers stay as text, so a
 * malformed value in one of those three fields fails the header read.
 */
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBMP.Cnab400.Registros.Retorno
{
    /// <summary>
    /// Header layout. The widths add up to 400 columns: 1+1+7+2+15+20+30+3+15+6+8+5+266+6+9+6.
    /// </summary>
    [FileHelpers.FixedLengthRecord()]
    public class BancoBmpCob400HeaderRetorno
    {
        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// Parsed as int. A non-digit in column 2 fails the header read.
        /// </summary>
        [FileHelpers.FieldFixedLength(1)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public int Operacao;

        [FileHelpers.FieldFixedLength(7)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string LiteralRetorno;

        /// <summary>
        /// Columns 10–11 are parsed as int, so blanks or letters there fail the read.
        /// </summary>
        [FileHelpers.FieldFixedLength(2)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public int TipoDeServico;

        [FileHelpers.FieldFixedLength(15)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string LiteralServico;

        /// <summary>
        /// Columns 27–46. It is kept as a string so the zero padding in the 20 characters survives.
        /// </summary>
        [FileHelpers.FieldFixedLength(20)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string Convenio;

        [FileHelpers.FieldFixedLength(30)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FileHelpers.FieldFixedLength(3)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string Banco;

        [FileHelpers.FieldFixedLength(15)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string NomeDoBanco;

        /// <summary>
        /// Columns 95–100 use the culture calendar's two-digit-year rule. An invalid date fails the
        /// whole header.
        /// </summary>
        [FileHelpers.FieldFixedLength(6)]
        [FileHelpers.FieldConverter(FileHelpers.ConverterKind.Date, "ddMMyy")]
        public DateTime DataGeracao;

        [FileHelpers.FieldFixedLength(8)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string Densidade;

        [FileHelpers.FieldFixedLength(5)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string AvisoBancario;

        [FileHelpers.FieldFixedLength(266)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Columns 380–385 are raw text without a date converter, so a zero or blank value loads
        /// unchanged.
        /// </summary>
        [FileHelpers.FieldFixedLength(6)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string DataDeCredito;

        [FileHelpers.FieldFixedLength(9)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
        public string Branco2;

        [FileHelpers.FieldFixedLength(6)]
        [FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
