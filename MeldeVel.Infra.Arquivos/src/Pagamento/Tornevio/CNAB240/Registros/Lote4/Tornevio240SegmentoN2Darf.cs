/*
 * Maps one 240-column segment N line of a DARF payment onto FileHelpers fields, which take their
 * columns in the order they are declared, so each width fixes where every later field starts. The
 * class holds no logic; a FileHelpers engine for this type reads or writes the lines. Under
 * FixedMode.ExactLength, reading rejects any line whose length is not the sum of the widths, which
 * is 240 here.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240.Registros.Lote4
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Tornevio240SegmentoN2Darf
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio] public string CodigoDoBanco = "756";
        /// <summary>
        /// Right alignment with '0' fill pads these numbers on the left, so lote 1 is written as
        /// 0001 and record 5 as 00005.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')] public int CodigoDoLote = 0;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')] public int NumeroSequencialDoRegistro = 0;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')] public string Segmento = "N";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')] public int TipoDeMovimento = 0;
        /// <summary>
        /// Though a string, this code is right-aligned with '0' fill, so "1" is written as "01";
        /// TipoDaInscricaoDaEmpresa, NumeroDaInscricaoDaEmpresa and Tributo behave the same way.
        /// </summary>
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string CodigoDeInstrucaoParaMovimento;

        [FieldFixedLength(20)] [FieldAlign(AlignMode.Left, ' ')] public string NumeroDocAtribuidoPelaEmpresa;
        [FieldFixedLength(20)] [FieldAlign(AlignMode.Left, ' ')] public string NumeroaDocAtribuidoPeloBanco;

        [FieldFixedLength(30)] [FieldAlign(AlignMode.Left, ' ')] public string Contribuinte;
        /// <summary>
        /// Dates use ddMMyyyy, so 5 March 2024 is written as 05032024. A date left unset stays
        /// DateTime.MinValue and is written as 01010001.
        /// </summary>
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        [FieldFixedLength(8)] public DateTime DataDoPagamento;
        [FieldFixedLength(15)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorDoPagamento = 0;

        [FieldFixedLength(6)] [FieldAlign(AlignMode.Left, ' ')] public string CodigoDaReceita;
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string TipoDaInscricaoDaEmpresa;
        [FieldFixedLength(14)] [FieldAlign(AlignMode.Right, '0')] public string NumeroDaInscricaoDaEmpresa;
        [FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string Tributo;


        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        [FieldFixedLength(8)] public DateTime PeriodoDeApuracao;

        [FieldFixedLength(17)] [FieldAlign(AlignMode.Right, '0')] public string NumeroDeReferencia;
        [FieldFixedLength(15)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorPrincipal = 0;
        [FieldFixedLength(15)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorDeMulta = 0;
        [FieldFixedLength(15)] [FieldAlign(AlignMode.Right, '0')] [FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorDeJuros = 0;
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        [FieldFixedLength(8)] public DateTime DataVencimento;
        /// <summary>
        /// Brancos fills columns 213-230 so that OcorrenciasDeRetorno takes 231-240. A width change
        /// above must be offset here to keep the 240 total.
        /// </summary>
        [FieldFixedLength(18)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos;
        [FieldFixedLength(10)] [FieldAlign(AlignMode.Left, ' ')] public string OcorrenciasDeRetorno;


        
    }
}
