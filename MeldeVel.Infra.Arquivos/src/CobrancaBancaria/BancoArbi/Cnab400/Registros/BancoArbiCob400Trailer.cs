/*
 * Lays out the closing type 9 line: after the record type, 393 blanks and the six-digit counter
 * complete the 400 characters.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoArbi.Cnab400.Registros
{
    [FixedLengthRecord]
    public class BancoArbiCob400Trailer
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9"; // 9..9
        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo; // NúmeroSequencial de registro
    }
}
