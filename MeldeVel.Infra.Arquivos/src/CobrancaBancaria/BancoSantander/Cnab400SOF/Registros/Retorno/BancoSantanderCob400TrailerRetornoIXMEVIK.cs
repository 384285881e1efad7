/*
 * Maps the 400-character trailer line of a CNAB return file for FileHelpers. The widths
 * 1+1+2+3+98+289+6 add up to 400, so changing any width shifts every later field.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400SOF.Registros.Retorno
{
    [FixedLengthRecord()]
    public class BancoSantanderCob400TrailerRetornoIxmevik
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Operacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(98)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;

        [FieldFixedLength(289)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// With right alignment and '0', a short value is padded on the left, so "12" is written as
        /// "000012". Brancos4 is instead padded on the right with spaces.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;

    }
}
