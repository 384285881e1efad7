/*
 * Defines the segment L detail line of a CNAB240 remittance, a 240-character record with the
 * document's issue and processing dates, kind, acceptance, wallet, currency, due date, five
 * amounts and a 44-character bar code. FileHelpers emits the fields in declaration order, cutting
 * or padding each to its width, so the sequence of fields here is the line layout. Only the bank
 * code, record type and segment letter are preset.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros.Remessa.Lote2
{
    [FixedLengthRecord]
    public class Hsbc240DetalheSegmentoL
    {
        [CampoObrigatorio]
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "399";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [CampoObrigatorio]
        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        [CampoObrigatorio]
        [FieldFixedLength(1)]
        public string Segmento = "L";

        /// <summary>
        /// Three blanks right after the segment letter, at positions 15 to 17, where segments J, N
        /// and O carry the movement type and the instruction code instead.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime EmissaoDocumento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EspecieDocumento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Aceite;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataProcessamentoTituloBanco;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoDoBanco;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CarteiraCobranca;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeMoeda;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// String field right-aligned with zeros to 13 characters, so a caller's text of 5 becomes
        /// twelve zeros followed by 5.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Five amounts follow, each a 13-character zero-padded value preceded by two blanks, so
        /// the whole block runs from position 79 to 153.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorNominalDoTitulo;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMora;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;

        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMulta;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string InscricaoFavorecido;

        /// <summary>
        /// The bar code takes positions 174 to 217. Here it is left-aligned with spaces explicitly,
        /// while segment J gives its bar code no FieldAlign; both produce the same output, since
        /// that is the FileHelpers default.
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDeBarras;

        [FieldFixedLength(23)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos8;
    }
}
