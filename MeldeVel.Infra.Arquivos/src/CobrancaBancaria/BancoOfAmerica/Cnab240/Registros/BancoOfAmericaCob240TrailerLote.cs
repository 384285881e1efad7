/*
 * Maps the batch trailer, a 240-character record with type code 5 that holds the batch's record
 * count, followed by 92 zeros and 125 blanks.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOfAmerica.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoOfAmericaCob240TrailerLote
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '9')]
        public string TipoDeRegistro = "5";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos;

        /// <summary>
        /// Six digits, zero-padded on the left, so a count of 42 is written as "000042"; counts
        /// above 999999 do not fit in this width.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistroLote;

        [FieldFixedLength(92)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        [FieldFixedLength(125)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos2;
    }
}
