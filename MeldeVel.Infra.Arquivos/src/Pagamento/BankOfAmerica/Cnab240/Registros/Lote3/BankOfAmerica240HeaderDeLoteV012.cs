/*
 * Maps the header of a lot onto positional fields for FileHelpers, with fixed defaults for type,
 * operation and layout version and every other value left to the caller. Columns 18 to 102 repeat
 * the file header field for field: inscription type and number, agreement, branch, account, check
 * digit and company name, at the same widths. That lets both records be filled from the same
 * company data. An address block and a trailing occurrences area follow.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BankOfAmerica.Cnab240.Registros.Lote3
{
    /// <summary>
    /// Lot header, 240 columns: 3+4+1+1+2+2+3+1+1+14+20+5+1+12+1+1+30+40+30+5+15+20+8+2+8+10:
    /// type, operation and layout version in 8, 9 and 14-16.
    /// </summary>
    [FixedLengthRecord()]
    public class BankOfAmerica240HeaderDeLoteV012
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoCompensacao;

        /// <summary>
        /// Columns 4 to 7: lot 1 is written as "0001", the same width the lot trailer uses for its
        /// lot number.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "1";
        /// <summary>
        /// Column 9. One character already fills the width, so the '0' padding never applies.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoOperacao = "C";

        /// <summary>
        /// Columns 10 to 11, followed by the payment form in 12 to 13. Each int is zero-filled, so
        /// 3 becomes "03".
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoServico;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int FormaLancamento;
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string VersaoLayoutLote = "012";

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoEmpresa;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoEmpresa;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoConvenioBanco;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string CodigoAgencia;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCorrente;

        /// <summary>
        /// Column 71. Because the width is one, left or right alignment only matters when no
        /// character is given.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoVerificadorConta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        /// <summary>
        /// Columns 103 to 142 sit between the company name and the address.
        /// </summary>
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;

        /// <summary>
        /// Columns 173 to 177 hold the address number right-aligned with zeros: "12" becomes
        /// "00012".
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Numero;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string Complemento;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        /// <summary>
        /// Columns 213 to 220, zero-filled on the left, then the two-column state in 221 to 222.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Estado;

        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;
        
        /// <summary>
        /// Columns 231 to 240, the same place where the lot trailer and the N segments keep their
        /// occurrences.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;



    }
}
