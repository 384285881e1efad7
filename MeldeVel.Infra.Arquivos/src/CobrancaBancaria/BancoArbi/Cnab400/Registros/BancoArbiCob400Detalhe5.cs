/*
 * Lays out the 400-character type 5 record, which holds the payer's e-mail and the sacador's
 * registration number and address. 180 blanks fill the space before the six-digit line counter.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoArbi.Cnab400.Registros
{
    [FixedLengthRecord()]
    public class BancoArbiCob400Detalhe5
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "5"; // 5..5
        [FieldFixedLength(120)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EmailDoPagador;
        /// <summary>
        /// Written as two zero-padded digits, so 1 becomes "01".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoSacador;
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroInscricaoSacador;
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Endereco;
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Bairro;
        /// <summary>
        /// Unlike the Cep of the type 1 record, this one pads with spaces on the left, so a shorter
        /// value is not zero-filled.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Cep;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Estado;
        [FieldFixedLength(180)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo; // NúmeroSequencial
    }
}
