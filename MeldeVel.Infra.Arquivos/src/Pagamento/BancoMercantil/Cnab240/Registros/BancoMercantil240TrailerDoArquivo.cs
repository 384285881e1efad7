/*
 * Maps the 240-character trailer line, register type 9, that closes the file with its lote and
 * record totals. Its widths 3+4+1+9+6+6+6+205 make 240.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoMercantil240TrailerDoArquivo
    {
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco;

        /// <summary>
        /// Padded with '9' instead of '0', so a shorter value is filled with nines on the left; for
        /// example, an empty lote code is written as 9999.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '9')]
        public string CodigoDoLote;

        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// This total is an int while the other two are strings. All three are right-aligned and
        /// zero-filled to six characters, so 2 becomes 000002.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public int TotalDaQuantidadeDeLotes;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string TotalDaQuantidadeDeRegistros;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string TotalDeRegistroConciliacao;

        [FieldFixedLength(205), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
