/*
 * Lays out an N segment line for a DARF payment as a 240-character FileHelpers fixed-length
 * record. Columns 1 to 132 have the same fields and widths as the GPS N segment. After them come
 * the tax code, assessment period, reference number, three money values and due date. Amounts are
 * decimals passed through TwoDecimalsConverter and zero-filled to 15 characters.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240.Registros.Lote4
{
    [FixedLengthRecord]
    public class BradescoPag240PixSegmentoN2Darf
    {
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "237";

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";



        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "N";

        [FieldFixedLength(1), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeInstrucaoParaMovimento;

        [FieldFixedLength(20)]
        public string NumeroDocAtribuidoPelaEmpresa;

        [FieldFixedLength(20)]
        public string NumeroaDocAtribuidoPeloBanco;

        [FieldFixedLength(30)]
        public string Contribuinte;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoPagamento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceita;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoDaInscricaoDaEmpresa;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        /// <summary>
        /// Unlike the GPS segment, Tributo here is a string with no default, so it stays null
        /// unless the caller sets it. A value of "2" is written as "02".
        /// </summary>
        [CampoObrigatorio]
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Tributo;

        /// <summary>
        /// Assessment period and due date are plain eight-character strings. The caller formats
        /// them, and only zero padding is applied.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string PeriodoDeApuracao;

        /// <summary>
        /// Zero-filled to 17 characters, so "123" becomes 14 zeros followed by "123".
        /// </summary>
        [FieldFixedLength(17), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeReferencia;

        /// <summary>
        /// Principal, fine and interest each take 15 characters after conversion, filling columns
        /// 160-204.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPrincipal;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDeMulta;
        
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDeJuros;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// These 18 spaces fill columns 213-230.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
    }
}
