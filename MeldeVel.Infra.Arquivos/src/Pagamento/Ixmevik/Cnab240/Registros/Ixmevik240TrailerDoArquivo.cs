/*
 * Describes the line that closes the file, record type "9". It carries the batch count and two
 * further totals, each in six zero-padded columns. The widths add up to 240.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Ixmevik.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Ixmevik240TrailerDoArquivo
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;

        /// <summary>
        /// Padded on the left with '9' rather than '0': an empty value is written as "9999" and "1"
        /// as "9991".
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '9')]
        public string CodigoDoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TotalDaQuantidadeDeLotes;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalDaQuantidadeDeRegistros;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalDaQuantidadeContas;

        [FieldFixedLength(205)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
