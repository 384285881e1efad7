/*
 * Declares the 240-column segment N line of a GARE-SP payment as FileHelpers fields. Columns are
 * assigned in declaration order, so the order of the members below, not their names, decides where
 * each value sits. FixedMode.ExactLength makes reading reject any line that is not exactly 240
 * characters. A field marked FieldHidden takes no columns and is neither read nor written.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240.Registros.Lote4
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Tornevio240SegmentoN4GareSp
    {
        /// <summary>
        /// Right alignment with '0' fill writes lote 12 as 0012 and record 3 as 00003.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')] public int CodigoDoLote = 0;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')] public int NumeroSequencialDoRegistro = 0;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        [CampoObrigatorio] public int TipoDeMovimento = 0;
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] [CampoObrigatorio] public int CodigoDeInstrucaoParaMovimento = 0;

        [FieldFixedLength(20)] public string NumeroDocAtribuidoPelaEmpresa;
        [FieldFixedLength(20)]public string NumeroaDocAtribuidoPeloBanco;

        [FieldFixedLength(30)] public string Contribuinte;
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        [FieldFixedLength(8)] public DateTime DataDoPagamento;
        [FieldFixedLength(15)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorDoPagamento = 0;

        [FieldFixedLength(6)] [FieldAlign(AlignMode.Left, ' ')] public string CodigoDaReceita;
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] [CampoObrigatorio] public int TipoDaInscricaoDaEmpresa = 0;
        [FieldFixedLength(14)] [FieldAlign(AlignMode.Right, '0')] public string NumeroDaInscricaoDaEmpresa;

        /// <summary>
        /// Vencimento uses ddMMyyyy, so 10 April 2024 becomes 10042024. An unset value is
        /// DateTime.MinValue and is written as 01010001.
        /// </summary>
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        [FieldFixedLength(8)] public DateTime Vencimento;
        /// <summary>
        /// These identifiers are strings but right-aligned with '0' fill. A short value therefore
        /// gets leading zeros until it fills its 12 or 13 columns.
        /// </summary>
        [FieldFixedLength(12)] [FieldAlign(AlignMode.Right, '0')] public string IeCodMunicipioNumeroDeclaracao;
        [FieldFixedLength(13)] [FieldAlign(AlignMode.Right, '0')] public string DividaAtivaEtiqueta;
        /// <summary>
        /// Referencia keeps only the month and year. On reading, 032024 becomes 1 March 2024
        /// because the day defaults to 1, and any day set before writing is dropped.
        /// </summary>
        [FieldConverter(ConverterKind.Date, "MMyyyy")]
        [FieldFixedLength(6)] public DateTime Referencia;
        [FieldFixedLength(13)] [FieldAlign(AlignMode.Right, '0')] public string NumeroDaParcela;
        /// <summary>
        /// The amounts from here on do not share one width: 15, 14, 14. Keep each as declared.
        /// ValorJuros is kept as a member but is not part of the file layout.
        /// </summary>
        [FieldFixedLength(15)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorDaReceita = 0;
        [FieldHidden] public decimal ValorJuros = 0;
        [FieldFixedLength(14)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorMulta = 0;
        [FieldFixedLength(14)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorDeJuros = 0;
        /// <summary>
        /// Brancos is one column wide. With the five fields declared after it, the record reaches
        /// exactly 240, so any width change above must be offset here.
        /// </summary>
        [FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos;
        [FieldFixedLength(10)] [FieldAlign(AlignMode.Left, ' ')] public string OcorrenciasDeRetorno;

        [FieldFixedLength(3)]
        [CampoObrigatorio] public string CodigoDoBanco = "756";
        [FieldFixedLength(1)]
        [CampoObrigatorio] public string TipoDeRegistro = "3";

        [FieldFixedLength(1)]
        [CampoObrigatorio] public string Segmento = "N";
        /// <summary>
        /// Tributo defaults to 22. A one-digit value would be written with a leading zero.
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')] public int Tributo = 22;
    }
}
