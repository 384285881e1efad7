/*
 * Maps the 240-character record that closes a lot. TipoDeRegistro defaults to "5", and a
 * six-character field holds the count of the lot's records.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoDoBrasilCob240TrailerLote
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        /// <summary>
        /// The default "5" already fills the one-character slot, so the '9' pad is not reached with
        /// it.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '9')]
        public string TipoDeRegistro = "5";

        [FieldFixedLength(9), FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistroLote;

        [FieldFixedLength(217), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;
    }
}
