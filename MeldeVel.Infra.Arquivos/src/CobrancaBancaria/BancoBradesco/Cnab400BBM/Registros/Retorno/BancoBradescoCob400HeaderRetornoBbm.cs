/*
 * Maps one header line of a Bradesco CNAB400 return file to fields through FileHelpers
 * fixed-length attributes. FileHelpers takes the columns in declaration order, and the widths here
 * add up to exactly 400, which fixes each field's position. Inserting, removing or resizing a
 * field shifts every column after it.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BBM.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoBradescoCob400HeaderRetornoBbm
    {
        /// <summary>
        /// Header records carry "0" in the first column; detail uses "1" and trailer "9".
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";

        /// <summary>
        /// Operacao and TipoDeServico are parsed as integers, so a non-digit character in their
        /// columns makes the read fail. On write, right alignment with '0' turns a TipoDeServico of
        /// 1 into "01".
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        [FieldFixedLength(7), FieldAlign(AlignMode.Left, ' ')]
        public string LiteralRetorno;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string LiteralServico;

        [FieldFixedLength(20), FieldAlign(AlignMode.Right, '0')]
        public string Convenio;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;

        /// <summary>
        /// This field is six characters in day, month and two-digit year order and is converted to
        /// a DateTime on read. DataDeCredito below is kept as raw text, with no date conversion.
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "ddMMyy")]
        public System.DateTime DataGeracao;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string Densidade;

        [FieldFixedLength(5), FieldAlign(AlignMode.Left, ' ')]
        public string AvisoBancario;

        /// <summary>
        /// Brancos is the wide filler block, 266 columns, between the bank notice and the credit
        /// date.
        /// </summary>
        [FieldFixedLength(266), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string DataDeCredito;

        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Branco2;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
