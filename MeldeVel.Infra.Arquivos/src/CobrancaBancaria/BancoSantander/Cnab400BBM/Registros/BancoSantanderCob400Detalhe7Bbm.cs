/*
 * Describes the 400-column type 7 detail line. An address block (EnderecoSacadorAvalista, Cep,
 * Cidade, Uf) fills columns 2-76. A 290-column Reserva filler follows. Columns 367-400 then repeat
 * the layout used by the type 2 line.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400BBM.Registros
{
    [FixedLengthRecord]
    public class BancoSantanderCob400Detalhe7Bbm
    {
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "7";

        [FieldFixedLength(45), FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoSacadorAvalista;

        /// <summary>
        /// Right-aligned with zeros, unlike the type 1 line's Cep, which is left-aligned with
        /// blanks.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        /// <summary>
        /// Left alignment with ' ' padding means shorter values get trailing blanks.
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;

        /// <summary>
        /// Zero-padded on the left, so a one-letter value gets a leading '0' rather than a blank.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Uf;

        /// <summary>
        /// Filler covering columns 77-366; an unset value is written as 290 blanks.
        /// </summary>
        [FieldFixedLength(290), FieldAlign(AlignMode.Left, ' ')]
        public string Reserva;

        [FieldFixedLength(3), FieldAlign(AlignMode.Left, ' ')]
        public string Carteira;

        [FieldFixedLength(5), FieldAlign(AlignMode.Left, ' ')]
        public string Agencia;

        [FieldFixedLength(7), FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string DigitoConta;

        [FieldFixedLength(11), FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string DigitoNossoNumero;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
