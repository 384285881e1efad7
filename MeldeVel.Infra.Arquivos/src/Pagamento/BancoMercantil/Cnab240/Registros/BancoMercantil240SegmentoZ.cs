/*
 * Maps the 240-character segment Z detail line, register type 3, which carries a payment's
 * electronic authentication and bank protocol. It follows the same FileHelpers fixed-length
 * scheme, and its widths sum to 3+4+1+5+1+64+25+127+10 = 240.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoMercantil.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoMercantil240SegmentoZ
    {
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "Z";

        /// <summary>
        /// This field and the next have no FieldAlign, so FileHelpers applies its default padding
        /// instead of the explicit zeros or spaces used elsewhere.
        /// </summary>
        [FieldFixedLength(64)]
        public string AutenticacaoEletronicaDoPagamento;

        [FieldFixedLength(25)]
        public string AutenticacaoBancariaProtocolo;

        [FieldFixedLength(127), FieldAlign(AlignMode.Left, ' ')]
        public string Reservado;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrrencia;
    }
}
