/*
 * Lays out a 400-character FileHelpers line with the type code "5", a registration type and
 * number, and a postal address, written and read in declaration order.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoRibeiraoPreto.Cnab400.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class RibeiraoPretoCob400RegistroSacador
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistro = "5";

        /// <summary>
        /// Fills positions 2 to 121, so the registration code starts at position 122.
        /// </summary>
        [FieldFixedLength(120)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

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
        /// Right alignment with '0' keeps leading zeros when a postal code is shorter than 8
        /// digits.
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

        /// <summary>
        /// 1 + 120 + 2 + 14 + 40 + 12 + 8 + 15 + 2 = 214 positions come first, so these 180 reach
        /// position 394, ahead of the sequence.
        /// </summary>
        [FieldFixedLength(180)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos2;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;

    }



}
