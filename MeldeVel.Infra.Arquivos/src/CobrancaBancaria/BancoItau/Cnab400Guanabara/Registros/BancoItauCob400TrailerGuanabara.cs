/*
 * Maps the closing 400-column remittance line: type code "9", 393 blank columns (2-394) and the
 * six-digit sequence number in columns 395-400.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400Guanabara.Registros
{
    [FixedLengthRecord()]
    public class BancoItauCob400TrailerGuanabara
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;//Número sequencial
    }
}
