/*
 * Describes the 240-column segment N line of a DARF Simples payment as FileHelpers fields, placed
 * in declaration order, so each width fixes the columns that follow. Reading enforces that exact
 * length through FixedMode.ExactLength. The instruction code, inscription type and Tributo are
 * ints here, so their leading zeros come from padding the formatted number.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240.Registros.Lote4
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Tornevio240SegmentoN3DarfSimples
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio] public string CodigoDoBanco = "756";
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')] public int CodigoDoLote = 0;
        [FieldFixedLength(1)]
        [CampoObrigatorio] public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')] public int NumeroSequencialDoRegistro = 0;
        [FieldFixedLength(1)]
        [CampoObrigatorio] public string Segmento = "N";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        [CampoObrigatorio] public int TipoDeMovimento = 0;
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] [CampoObrigatorio] public int CodigoDeInstrucaoParaMovimento = 0;

        /// <summary>
        /// These three text fields have no FieldAlign, so they take the FileHelpers default of left
        /// alignment with space padding. A 12-character document number is followed by 8 spaces.
        /// </summary>
        [FieldFixedLength(20)] public string NumeroDocAtribuidoPelaEmpresa;
        [FieldFixedLength(20)]public string NumeroaDocAtribuidoPeloBanco;

        [FieldFixedLength(30)] public string Contribuinte;
        /// <summary>
        /// A date left unset stays DateTime.MinValue and is written by the ddMMyyyy format as
        /// 01010001.
        /// </summary>
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        [FieldFixedLength(8)] public DateTime DataDoPagamento;
        [FieldFixedLength(15)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorDoPagamento = 0;

        [FieldFixedLength(6)] [FieldAlign(AlignMode.Left, ' ')] public string CodigoDaReceita;
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] [CampoObrigatorio] public int TipoDaInscricaoDaEmpresa = 0;
        [FieldFixedLength(14)] [FieldAlign(AlignMode.Right, '0')] public string NumeroDaInscricaoDaEmpresa;
        /// <summary>
        /// Tributo, columns 133-134. Its default, 18, is written as "18".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')] public int Tributo = 18;

        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        [FieldFixedLength(8)] public DateTime PeriodoDeApuracao;

        /// <summary>
        /// These five amounts fill columns 143-209. PercencualReceitaBruta takes only 7 of those
        /// columns, against 15 for each of the other four.
        /// </summary>
        [FieldFixedLength(15)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal ReceitaBruta = 0;
        [FieldFixedLength(7)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal PercencualReceitaBruta = 0;
        [FieldFixedLength(15)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorPrincipal = 0;
        [FieldFixedLength(15)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorMulta = 0;
        [FieldFixedLength(15)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorDeJuros = 0;
        /// <summary>
        /// Brancos covers columns 210-230 and leaves 231-240 for OcorrenciasDeRetorno. Resize it
        /// whenever a width above changes, so that the record stays at 240.
        /// </summary>
        [FieldFixedLength(21)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos;
        [FieldFixedLength(10)] [FieldAlign(AlignMode.Left, ' ')] public string OcorrenciasDeRetorno;



    }
}
