/*
 * Describes one fixed-width 240-character batch header line for FileHelpers, which reads and
 * writes the public fields in declaration order, each padded or cut to its FieldFixedLength width.
 * Fields with initializers write their constant values unless changed, and the rest hold zero or
 * null until set. Numeric-looking fields pad on the left with zeros and text fields pad on the
 * right with spaces, so a short value still leaves every later field at its fixed column.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240.Registros.Lote2
{
    [FixedLengthRecord]
    public class BradescoPag240PixHeaderDoLoteV040
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "237";

        /// <summary>
        /// Right alignment with '0' pads the number to four digits, so lote 1 is written as 0001 in
        /// columns 4 to 7.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(1)]
        public string TipoDeOperacao = "C";

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        /// <summary>
        /// The initializer holds only two characters, and right alignment with '0' widens it to 040
        /// in the three-column field at columns 12 to 14.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoLote = "40";

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int FormaDePagamento;

        /// <summary>
        /// Filler at column 17; left alignment with spaces fills the column with a blank whenever
        /// the text is shorter than the width.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoConvenio;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        /// <summary>
        /// Right alignment with a space only matters when the digit is empty, leaving one blank at
        /// column 58.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoDaAgencia;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoDaConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoAgenciaEConta;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Informacao1;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDaEmpresa;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Numero;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Complemento;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Estado;

        /// <summary>
        /// In this layout the indicator sits near the end, at columns 223 to 224 after Estado,
        /// while the Lote3 header places it right after FormaDePagamento.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IndicativoDeFormaDePagamento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Last ten columns, 231 to 240, which complete the 240-character line.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
    }
}
