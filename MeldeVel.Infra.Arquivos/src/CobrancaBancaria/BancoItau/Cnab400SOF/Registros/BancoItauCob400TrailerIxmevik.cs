/*
 * Maps the 400-character trailer record for FileHelpers: type "9" at position 1, 393 blanks, then
 * a six-digit sequence number padded with leading zeros.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400SOF.Registros
{
    [FixedLengthRecord]
    public class BancoItauCob400TrailerIxmevik
    {
        [FieldFixedLength(1)][FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(393)][FieldAlign(AlignMode.Right, ' ')]
        public string Brancos;
        
        [FieldFixedLength(6)][FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
