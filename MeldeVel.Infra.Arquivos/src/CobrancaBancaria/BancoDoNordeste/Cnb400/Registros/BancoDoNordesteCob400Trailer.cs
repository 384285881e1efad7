/*
 * Describes the 400-character closing line of the remittance file as a FileHelpers fixed-length
 * record. It holds the constant "9", a blank filler and the record's sequence number.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoNordeste.Cnb400.Registros
{
    [FixedLengthRecord]
    public class BancoDoNordesteCob400Trailer
    {
        // 400
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";


        /// <summary>
        /// The widths 1 + 393 + 6 add up to 400, the same line length as the header.
        /// </summary>
        [FieldFixedLength(393)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;

        //394 - 399 - Sequencial do registro no arquivo 6
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
