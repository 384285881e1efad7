/*
 * Maps the closing line of a fixed-width remittance file: record type 9, 393 filler characters and
 * a six-digit sequence number, 1 + 393 + 6 = 400 characters, which FileHelpers requires exactly on
 * every line.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;


namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DRARAVIA.Registros
{
    //Layout Cnab400 Rem-V11 - Banco Bradesco - Registro Trailer
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBradescoCob400TrailerDraravia
    {
        public BancoBradescoCob400TrailerDraravia()
        {
        }

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
