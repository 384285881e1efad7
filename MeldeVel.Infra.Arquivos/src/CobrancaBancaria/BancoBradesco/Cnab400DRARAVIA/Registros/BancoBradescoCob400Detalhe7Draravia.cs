/*
 * Describes the 400-character type-7 line. An address block takes positions 2–76: a 45-character
 * street, an eight-digit CEP, a 20-character city and a two-character UF. After 290 blanks come
 * the wallet, agency, account with digit and NossoNumero, followed by the six-digit sequence.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DRARAVIA.Registros
{
    [FixedLengthRecord()]
    public class BancoBradescoCob400Detalhe7Draravia
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "7";

        /// <summary>
        /// This text field is left-aligned and blank-filled, so a short address is written with
        /// trailing blanks.
        /// </summary>
        [FieldFixedLength(45)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;

        /// <summary>
        /// The CEP is a zero-filled string, so "1234567" is written as "01234567".
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Uf;

        [FieldFixedLength(290)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Carteira;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        /// <summary>
        /// Unlike the other number fields here, the account digit is blank-filled, so an empty
        /// value is written as a space.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string DigitoContaCorrente;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
