/*
 * Lays out a 400-character line marked "7". It holds an address group (EnderecoSacadorAvalista,
 * CEP, SufixoCEP, Cidade, Uf) in columns 2–76, then 290 spaces, then Carteira, Agencia,
 * ContaCorrente with its digit, NossoNumero with its digit, and a six-digit sequence.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBMP.Cnab400.Registros
{
    [FixedLengthRecord()]
    public class BancoBmpCob400Detalhe7
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "7";

        [FieldFixedLength(45)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoSacadorAvalista;

        /// <summary>
        /// The postal code is split into a 5-character CEP (columns 47–51) and a 3-character
        /// SufixoCEP (52–54), so a caller holding one 8-digit value must split it.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CEP;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SufixoCEP;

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

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoContaCorrente;

        /// <summary>
        /// Eleven zero-padded characters in columns 383–393, with the check digit kept separately
        /// in column 394.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigNossoNumero;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
