/*
 * Describes a 400-character fixed-width record of type "7" with EnderecoSacadorAvalista, Cep,
 * Cidade and Uf at 2-76, blanks at 77-366, then the Carteira, agency, account, digit and
 * NossoNumero that tie it to a title, and the file sequence at 395-400.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoMiradex.Cnab400.Registros
{
    [FixedLengthRecord()]
    public class BancoMiradexCob400Detalhe7
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "7";

        [FieldFixedLength(45)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoSacadorAvalista;

        /// <summary>
        /// Cep is a string padded on the left with zeros, so "1234567" writes "01234567" at 47-54.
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
        /// Right alignment with a space means an empty digit writes a blank at 382, not a zero.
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
