/*
 * Maps the file trailer line of a Viacred CNAB 240 file, record type 9, holding the batch and
 * record counts in 240 characters.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoViacred.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoViacred240TrailerDoArquivo
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;

        /// <summary>
        /// Padded on the left with 9 instead of zero, so an empty value is written as 9999.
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

        /// <summary>
        /// The counts are text here, except the batch count, so callers format them; shorter values
        /// are zero-filled.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalDaQuantidadeDeRegistros;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalDeRegistroConciliacao;

        [FieldFixedLength(205)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
