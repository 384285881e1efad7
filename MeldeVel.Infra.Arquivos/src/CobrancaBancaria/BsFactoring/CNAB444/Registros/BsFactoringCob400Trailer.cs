using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BsFactoring.CNAB444.Registros
{
    /// <summary>
    /// Trailer record, written as the last line. The type "9", 393 blanks and a 6-digit sequence
    /// make a 400-position line with no totals.
    /// </summary>
    [FixedLengthRecord]
    public class BsFactoringCob400Trailer
    {
        /// <summary>
        /// [Tamanho: 1] - Fixo
        /// [Posição 001] - 9º (nono) caractere da linha correspondente à coluna 1. <9> = Tipo de registro TRAILLER
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoRegistro = "9"; //Fixo

        /// <summary>
        /// [Tamanho: 393] - Brancos
        /// [Posição 002-394] - Em brancos
        /// </summary>
        [FieldFixedLength(393), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// [Tamanho: 6] - Sequencial do Registro
        /// [Posição 395-400] - O BSFactoring ignora o conteúdo desse campo e utiliza um sequencial próprio, começando de 1 (um) a cada arquivo.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
