/*
 * Maps the 400-column type-5 line, holding email and address fields for an inscription number, to
 * fields FileHelpers handles in declaration order under exact-length checking (1 + 120 + 2 + 14 +
 * 40 + 12 + 8 + 15 + 2 + 180 + 6 = 400). Text fields are left-aligned and space-filled, numeric
 * ones right-aligned and zero-filled.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.CNAB400LSI.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoItauCob400Detalhe5LsInt
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "5";

        [FieldFixedLength(120)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDeEmail;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoInscricao;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Logradouro;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Bairro;

        /// <summary>
        /// Eight digits zero-filled on the left, so a seven-digit value gains a leading 0.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Estado;

        [FieldFixedLength(180)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;


    }
}
