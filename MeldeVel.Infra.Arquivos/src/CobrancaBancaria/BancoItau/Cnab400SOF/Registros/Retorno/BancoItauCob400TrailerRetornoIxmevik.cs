/*
 * Maps the 400-character trailer (type "9") of a CNAB400 return file for FileHelpers; fields run
 * in declaration order and their widths sum to 400.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400SOF.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoItauCob400TrailerRetornoIxmevik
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

        /// <summary>
        /// 98 positions at 8 to 105, right after the bank code at 5 to 7; the blanks then fill 106
        /// to 394.
        /// </summary>
        [FieldFixedLength(98)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros1;

        [FieldFixedLength(289)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;


    }
}
