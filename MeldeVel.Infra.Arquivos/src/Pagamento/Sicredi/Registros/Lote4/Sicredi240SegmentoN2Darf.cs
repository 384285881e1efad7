/*
 * Maps the segment N line for DARF payments. It shares columns 1 to 17 with the other segment N
 * classes, but it has no tributo code in columns 18 and 19. Instead, document numbers start at
 * column 18. The two-character Tributo comes later, in columns 133 and 134, as a string with no
 * default value. Fields follow FileHelpers declaration order and total 240 columns.
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Sicredi.Registros.Lote4
{
    [FixedLengthRecord()]
    public class Sicredi240SegmentoN2Darf
    {
        [FieldFixedLength(3), CampoObrigatorio()]
        public string CodigoDoBanco = "748";
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1), CampoObrigatorio()]
        public string TipoDeRegistro = "3";
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        [FieldFixedLength(1), CampoObrigatorio()]
        public string Segmento = "N";
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeMovimento;
        [FieldFixedLength(2), CampoObrigatorio()]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeInstrucaoParaMovimento;
        [FieldFixedLength(20)]
        public string NumeroDocAtribuidoPelaEmpresa;
        [FieldFixedLength(20)]
        public string NumeroaDocAtribuidoPeloBanco;
        [FieldFixedLength(30)]
        public string Contribuinte;
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;
        [FieldFixedLength(15), FieldConverter(typeof(Conversores.TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;
        /// <summary>
        /// CodigoDaReceita is left-aligned with spaces in columns 111 to 116. The registration type
        /// and number after it are zero-padded.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceita;
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;
        /// <summary>
        /// Tributo has no initializer, so the caller supplies it. A one-character value such as 2
        /// is written as 02.
        /// </summary>
        [FieldFixedLength(2), CampoObrigatorio, FieldAlign(AlignMode.Right, '0')]
        public string Tributo;
        /// <summary>
        /// The apuration period uses a full eight-column date at 135 to 142, unlike the six-column
        /// month-year Competencia of the GPS layout.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime PeriodoDeApuracao;
        [FieldFixedLength(17), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeReferencia;
        [FieldFixedLength(15), FieldConverter(typeof(Conversores.TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPrincipal;
        [FieldFixedLength(15), FieldConverter(typeof(Conversores.TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeMulta;
        [FieldFixedLength(15), FieldConverter(typeof(Conversores.TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeJuros;
        /// <summary>
        /// The due date ends the data at columns 205 to 212, leaving 18 blanks before the
        /// occurrences at column 231.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;
        [FieldFixedLength(18), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
    }
}
