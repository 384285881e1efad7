/*
 * Binds a 240-character detail line, record type 3 with segment letter Z, to FileHelpers fields in
 * declaration order. The int NumeroSequencialDoRegistro is written as five zero-padded digits, so
 * 12 becomes 00012, while the authentication field, SeuNumero and NossoNumero are left-aligned
 * text.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Registros
{
    /// <summary>
    /// Nome do Layout: PAG.13 - SEGMENTO Z
    /// BANCO: 246 – BANCO BANCO ABC BRASIL, S.A.
    /// Origem: Documento de layout Banco_ABC_brasil_pag240_V080_Pag_990_lay_v1.01_08-08-2023.pdf
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoAbcPag240SegmentoZ
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "246";

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string Segmento = "Z";

        /// <summary>
        /// Left-aligned with spaces, so a shorter authentication string is followed by blanks up to
        /// 64 characters; the trailing Brnacos2 fills positions 119 to 240.
        /// </summary>
        [FieldFixedLength(64), FieldAlign(AlignMode.Left, ' ')]
        public string AutenticacaoEletronicaDoPagamento;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(5), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;

        [FieldFixedLength(122), FieldAlign(AlignMode.Left, ' ')]
        public string Brnacos2;
    }
}
