/*
 * Maps segment O of a CNAB 240 file, a barcode payment record with due date, payment date and
 * amount, to 240 fixed columns that FileHelpers fills in field declaration order. Its first 17
 * columns match the segment J layout, and the return occurrences close the line.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoTokio.Cnab240.Registros.Lote3
{
    [FixedLengthRecordAttribute]
    public class BancoTokio240SegmentoO
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "456";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "O";

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoParaInstrucaoDeMovimento;

        /// <summary>
        /// Here the 44-character barcode is left-aligned and padded with trailing spaces, unlike
        /// segment J, which pads it with leading zeros.
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDeBarras;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaConcessionariaOuOrgao;

        /// <summary>
        /// Both dates use ddMMyyyy, so each takes exactly 8 columns; the due date comes before the
        /// payment date.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoVencimento;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        /// <summary>
        /// The only amount column in this segment is 15 characters wide, goes through
        /// TwoDecimalsConverter and is zero-padded on the left.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAPagar;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocAtribuidoPelaEmpresa;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroaDocAtribuidoPeloBanco;

        /// <summary>
        /// 68 filler columns push the return occurrences to columns 231 to 240.
        /// </summary>
        [FieldFixedLength(68)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;

    }
}
