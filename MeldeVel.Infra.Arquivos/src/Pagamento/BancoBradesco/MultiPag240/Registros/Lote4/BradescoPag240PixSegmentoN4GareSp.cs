/*
 * Maps a 240-character segment N detail line for FileHelpers, with fields in declaration order.
 * Columns 1 to 132 match the DARF Simples segment N record in width and order, except that
 * CodigoDeInstrucaoParaMovimento is a string here. After that come its own fields: a Tributo code
 * with no default, a due date, and registration and reference fields. A parcel number and three
 * amounts follow, with the multa and juros fields one column narrower than the receita amount.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240.Registros.Lote4
{
    [FixedLengthRecord]
    public class BradescoPag240PixSegmentoN4GareSp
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

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeInstrucaoParaMovimento;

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
        /// No initializer, so an unset value writes 00 at columns 133 to 134.
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int Tributo;

        /// <summary>
        /// Eight columns of day, month and four-digit year, at 135 to 142.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime Vencimento;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IeCodMunicipioNumeroDeclaracao;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DividaAtivaEtiqueta;

        /// <summary>
        /// Only the month and four-digit year are written, in six columns at 168 to 173, so the day
        /// of the DateTime does not appear in the line.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "MMyyyy")]
        public DateTime Referencia;

        /// <summary>
        /// Stored as text in 13 columns and right-aligned with zeros, so 3 becomes 0000000000003.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaReceita;

        /// <summary>
        /// Fourteen columns here, one fewer than ValorDaReceita, so multa and juros fit in columns
        /// 202 to 229 and the line still ends at 240.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMulta;

        [FieldFixedLength(14)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeJuros;

        /// <summary>
        /// Single filler column at 230.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
    }
}
