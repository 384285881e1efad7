/*
 * Maps a 240-character J line whose positions 18-19 hold the fixed code 52 to FileHelpers fields.
 * The line carries the inscription type, number and name of three parties. Its first 14 positions,
 * up to the segment letter J, match the other J class, so a reader must look at 18-19 to tell the
 * two apart. The trailing 63-character filler brings the widths to 240.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica.Cnab240.Registros.Lote2
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BankOfAmerica240SegmentoJ52
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoCompensacao;                               // Código do Banco

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;                                             // Número Sequencial do Lote inicia com 0001
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "3";                                          // 3

        /// <summary>
        /// Five digits, so record 1 is written as 00001.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialLote;                                    // Número Sequencial deste registro no lote


        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Segmento = "J";                                         // fixo "J"


        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimento;
        /// <summary>
        /// Positions 18-19. In the plain J layout the same slice is the start of the barcode.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoRegistro = "52";                                         // fixo "52"

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoPagador;

        /// <summary>
        /// Fifteen digits, zero-filled, so a 14-digit CNPJ gets one leading zero and an 11-digit
        /// CPF gets four.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoPagador; // cpf ou cnpj

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoBeneficiario;

        /// <summary>
        /// Positions 77-91, padded the same way as the payer number.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoBeneficiario;  // cpf ou cnpj

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBeneficiario;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoSacador;

        /// <summary>
        /// Positions 133-147, and the name that follows runs 148-177.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoSacador;  // cpf ou cnpj

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeSacador;

        /// <summary>
        /// Fills 178-240 with spaces, completing the 240 total.
        /// </summary>
        [FieldFixedLength(63)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

    }
}
