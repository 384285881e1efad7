/*
 * Describes one 240-character batch header line (record type 1) of a CNAB 240 payment file for
 * FileHelpers, which reads and writes the fields in declaration order at their fixed widths. It
 * matches ItauPag240PixHeaderDoLoteV40 position for position, except that it carries layout 030
 * and has one 20-position filler where that class has a four-character identification and a
 * 16-position filler. The initializers give a new instance its bank code, record type, operation
 * and layout, and text read from a file replaces them.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros.Lote2
{
    [FixedLengthRecord()]
    public class ItauPag240PixHeaderDoLoteV30
    {
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "341";

        /// <summary>
        /// Zero-filled to four digits, so lot 2 is written as 0002.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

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
        /// Already three characters, so the zero padding leaves it as 030.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoLote = "030";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// A single digit, zero-padded only when the value is 0.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        /// <summary>
        /// A single 20-position filler, so Agencia still starts at position 53. Right alignment
        /// with spaces only matters if a non-empty value is set.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Zero-filled to 12 positions, so a short account number gets leading zeros.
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

        /// <summary>
        /// Postal code as zero-filled text, so a shorter value gets leading zeros rather than being
        /// parsed as a number.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(2)]
        public string Estado;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        /// <summary>
        /// Last ten positions, 231 to 240, completing the 240-character line.
        /// </summary>
        [FieldFixedLength(10)]
        public string OcorrenciasDeRetorno;
    };
}
