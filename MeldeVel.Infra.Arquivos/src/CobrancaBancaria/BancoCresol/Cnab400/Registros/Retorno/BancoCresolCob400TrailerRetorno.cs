/*
 * Describes the trailer, the last line of the return file, 400 characters wide. Record type 9,
 * operation, service type and bank code fill columns 1-7, then 387 spaces and a six-digit sequence
 * in columns 395-400.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCresol.Cnab400.Registros.Retorno
{
    [FixedLengthRecord]
    public class BancoCresolCob400TrailerRetorno
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        /// <summary>
        /// Operacao and TipoDeServico are ints, so their zero padding is lost on read: 01 in the
        /// service column becomes 1.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Operacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(387)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;

    }
}
