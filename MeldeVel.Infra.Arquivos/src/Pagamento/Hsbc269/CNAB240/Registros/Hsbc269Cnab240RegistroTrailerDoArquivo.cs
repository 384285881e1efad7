/*
 * Describes a 240-character fixed-width line that defaults to batch "9999" and record type "9" for
 * bank "269". It carries two six-digit counts followed by 211 characters of space padding.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc269.CNAB240.Registros
{
    [FixedLengthRecord]
    public class Hsbc269Cnab240RegistroTrailerDoArquivo
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "269";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico = "9999";

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Counts are strings, so the caller computes them; a count of 4 is written as "000004".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeLotesDoArquivo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeRegistrosDoArquivo;

        [FieldFixedLength(211)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
