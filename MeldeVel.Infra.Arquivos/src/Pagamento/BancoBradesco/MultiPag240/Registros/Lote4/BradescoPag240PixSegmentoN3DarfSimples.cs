/*
 * Maps a 240-character segment N detail line to FileHelpers fields in declaration order, starting
 * with the same seventeen-column prefix as the other detail segments. Next come the document
 * numbers, taxpayer, payment date, amount, revenue code and registration. Tax-specific fields
 * follow: Tributo, a period date, gross revenue and its percentage, and principal, fine and
 * interest amounts. The GARE SP segment N record matches columns 1 to 132 in width, but there
 * CodigoDeInstrucaoParaMovimento is a string.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240.Registros.Lote4
{
    [FixedLengthRecord]
    public class BradescoPag240PixSegmentoN3DarfSimples
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "237";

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
        public string Segmento = "N";

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        /// <summary>
        /// An int here, so right alignment writes 0 as 00 and 10 as 10 in columns 16 to 17.
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDeInstrucaoParaMovimento;

        /// <summary>
        /// No FieldAlign, so FileHelpers' default left alignment pads with spaces; the same holds
        /// for the next two fields.
        /// </summary>
        [FieldFixedLength(20)]
        public string NumeroDocAtribuidoPelaEmpresa;

        [FieldFixedLength(20)]
        public string NumeroaDocAtribuidoPeloBanco;

        [FieldFixedLength(30)]
        public string Contribuinte;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceita;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDaInscricaoDaEmpresa;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        /// <summary>
        /// Initialized to 18, which is written as 18 at columns 133 to 134 unless the caller
        /// changes it.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int Tributo = 18;

        /// <summary>
        /// Uses the full ddMMyyyy format, so the day part of the DateTime also appears in the line,
        /// at columns 135 to 142.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime PeriodoDeApuracao;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ReceitaBruta;

        /// <summary>
        /// Only seven columns wide, narrower than the 15-column amounts around it, and the
        /// converted text is zero-padded on the left to that width.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal PercencualReceitaBruta;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPrincipal;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMulta;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeJuros;

        /// <summary>
        /// Filler for columns 210 to 230.
        /// </summary>
        [FieldFixedLength(21)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
    }
}
