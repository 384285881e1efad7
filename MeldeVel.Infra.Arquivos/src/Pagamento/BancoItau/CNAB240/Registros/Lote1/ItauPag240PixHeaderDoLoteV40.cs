/*
 * Describes one 240-character batch header line (record type 1) of a CNAB 240 payment file for
 * FileHelpers, which reads and writes the public fields in declaration order, each at its declared
 * width. The widths add up to exactly 240, so adding, removing, reordering or resizing a field
 * shifts every later column. Field initializers supply the bank code, record type, operation and
 * layout. A new instance writes them unchanged, and text read from a file replaces them.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros.Lote1
{
    [FixedLengthRecord()]
    public class ItauPag240PixHeaderDoLoteV40
    {
        [CampoObrigatorio]
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "341";

        /// <summary>
        /// Right-aligned with zero fill, so lot 1 is written as 0001.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [CampoObrigatorio]
        [FieldFixedLength(1)]
        public string TipoDeRegistro = "1";

        [FieldFixedLength(1)]
        public string TipoDeOperacao = "C";

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDePagamento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int FormaDePagamento;

        /// <summary>
        /// The two-character default is zero-padded on the left to fill three positions and is
        /// written as 040.
        /// </summary>
        [CampoObrigatorio]
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoLote = "40";

        /// <summary>
        /// Filler position that keeps the company registration fields at their offsets.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [CampoObrigatorio]
        [FieldFixedLength(1)]
        public int TipoDaInscricaoDaEmpresa;

        /// <summary>
        /// A shorter registration number is zero-filled on the left, so 11 digits are written with
        /// three leading zeros.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        /// <summary>
        /// These four positions plus the 16 blanks after them take the place of the single
        /// 20-position filler in ItauPag240PixHeaderDoLoteV30, so Agencia starts at position 53 in
        /// both headers.
        /// </summary>
        [FieldFixedLength(4)]
        public string IdentificacaoDoLancamento;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos3;

        /// <summary>
        /// Agency, account and DAC are zero-filled text separated by one-character fillers, so they
        /// are written as given and not parsed as numbers.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Dac;

        [FieldFixedLength(30)]
        public string NomeDaEmpresa;

        [FieldFixedLength(30)]
        public string FinalidadeDoLote;

        /// <summary>
        /// Left-aligned with spaces, so a short value keeps its text at the start of the ten
        /// positions.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string HistoricoDeContaCorrente;

        [FieldFixedLength(30)]
        public string EnderecoDaEmpresa;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Numero;

        [FieldFixedLength(15)]
        public string Complemento;

        [FieldFixedLength(20)]
        public string Cidade;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(2)]
        public string Estado;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        /// <summary>
        /// Ends the line at positions 231 to 240.
        /// </summary>
        [FieldFixedLength(10)]
        public string OcorrenciasDeRetorno;
    };
}
