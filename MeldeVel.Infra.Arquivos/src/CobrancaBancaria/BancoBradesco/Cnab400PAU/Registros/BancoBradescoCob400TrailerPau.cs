using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PAU.Registros
{
    // Trailer
    [FixedLengthRecord]
    public class BancoBradescoCob400TrailerPau
    {
        // Posição (1 a 1)
        [FieldFixedLength(1)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9"; // “9”

        // Posição (2 a 394)
        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos; // Brancos

        // Posição (395 a 400)
        [FieldFixedLength(6)]
        [FieldAlignAttribute(AlignMode.Right, '0')]
        public string SequencialArquivo; // Nº Sequencial do Registro no Arquivo
    }
}
