/*
 * Lays out the 240-column segment Y detail record for FileHelpers, with the payer's registration,
 * name and address. After the shared 14-column prefix come a blank column, a 2-digit movement
 * code, a 2-digit identification, a 1-digit registration type and a 15-column number. Text fields
 * of 40, 40, 15, 8, 15 and 2 columns and an 85-column filler follow. The fields carry no logic and
 * are written in declaration order.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240.Registros
{
    /// <summary>
    /// The first 14 columns match segments G and H, and the segment letter identifies which record
    /// this is.
    /// </summary>
    [FixedLengthRecord()]
    public class Caixa240SegmentoY
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "104";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        [FieldFixedLength(1)]
        public string Segmento = "Y";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        /// <summary>
        /// This is a zero-padded 2-character string, so "1" is written as "01".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoRegistro;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricaoSacado;

        /// <summary>
        /// The field is 15 wide, so a 14-digit number gets one leading zero.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaoSacado;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacado;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoSacado;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BairroSacado;

        /// <summary>
        /// Zero-padded to 8, so a code with fewer digits still fills the column.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeSacado;

        /// <summary>
        /// Two left-aligned columns, so a one-letter value gets a trailing space.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UfSacado;

        /// <summary>
        /// A trailing filler of 85 spaces.
        /// </summary>
        [FieldFixedLength(85)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoExclusivoFebraban;
    }
}
