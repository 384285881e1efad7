/*
 * Describes the 240-character segment B line of a return lot. It starts with the shared
 * 14-character prefix and letter "B", followed by the payee's inscription type and number. Next
 * comes a postal address split into street, number, complement, district, city, postal code and
 * state columns. A 105-character blank run follows, and an eight-character ISPB code fills the
 * last columns.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros.Retorno.Lote1
{
    [FixedLengthRecord]
    public class Hsbc240RetornoDetalheDoSegmentoB
    {
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "399";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "B";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// A one-digit int. The 14-character InscricaoDoFavorecido after it is a string, so the
        /// number's leading zeros survive a read.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoInscricaoDoFavorecido;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoDoFavorecido;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FavorecidoEndereco;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, '0')]
        public string FavorecidoNumero;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FavorecidoComplemento;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FavorecidoBairro;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FavorecidoCidade;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, '0')]
        public string FavorecidoCep;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FavorecidoUf;

        [FieldFixedLength(105)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoIspb;
    }
}
