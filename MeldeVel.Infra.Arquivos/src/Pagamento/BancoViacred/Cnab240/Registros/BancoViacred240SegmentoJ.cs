/*
 * Describes the segment J detail line, which carries one bill payment: barcode, payee, due and
 * payment dates, amounts, reference numbers and the bank's occurrence codes.
 * FixedMode.AllowVariableLength lets FileHelpers accept lines whose length differs from the field
 * widths, which total 237 here. In RetornoBancoViacredCnab240, each instance read becomes one
 * TransacaoDePagamento. That class also joins the J to its batch header and to the J99 that
 * follows it.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoViacred.Cnab240.Registros
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class BancoViacred240SegmentoJ
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// This field sits at offsets 8-12. Together with CodigoDoLote, the reader uses it to pair
        /// this J with the next J99 of its batch, so sequence numbers must rise through the file.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "J";

        /// <summary>
        /// Here the movement type is text, while the sibling segments hold it as an int. The reader
        /// converts it with To&lt;int&gt;() and casts the result to EnumTiposDeMovimentoGenerico.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeMovimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InstrucaoParaMovimento;

        /// <summary>
        /// This field sits at offsets 17-36. The reader checks its first two characters against
        /// "52" and "99" to choose between this type, J52 and J99.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDeBarras;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoFavorecido;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeVencimento;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoTitulo;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoDesconto;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDeAcrescimo;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoPagamento;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string QuantidadeDaMoeda;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;

        [FieldFixedLength(3)]
        public string MoedaTipo = "REA";

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoBanco;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FinalidadeTed;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AvisoFavorecido;

        /// <summary>
        /// This field sits at offsets 227-236. The reader hands these ten characters to
        /// ListaDeStringsPorGroupDe(2) to fill OcorrenciasDeRetorno.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
