/*
 * Describes one 240-character batch header line that FileHelpers reads or writes field by field,
 * in declaration order, with no separators. The widths come from each FieldFixedLength and add up
 * to 72 in the first region and 168 in the second, so changing any width moves every later field.
 * Right-aligned fields are zero-filled on the left and left-aligned ones space-filled on the
 * right. The initialised fields seed every new instance with record type 1, operation C and layout
 * code 046.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil.Cnab240.Registros.Lote1
{
    [FixedLengthRecord]
    public class BancoMercantil240HeaderDoLoteV045
    {
        #region BLOCO 1
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;

        /// <summary>
        /// Written as four zero-filled digits, so batch 1 becomes 0001; only 0 to 9999 fit the four
        /// positions.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(1)]
        public string TipoDeOperacao = "C";

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int FormaDePagamento;

        /// <summary>
        /// The preset code already has three characters, so the zero fill only matters if a shorter
        /// code is assigned.
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoLote = "046";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// A single position with no FieldAlign, so it holds one digit from 0 to 9.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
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
        #endregion

        #region BLOCO 2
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
        /// Positions 223-224. Together with the six blanks that follow, they take the eight
        /// positions that the Lote2 header leaves blank.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IndicativoDeFormaDePagamento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Positions 231-240 close the line, so the widths above must keep summing to 230 for this
        /// field to land at the end.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
        #endregion

    }
}
