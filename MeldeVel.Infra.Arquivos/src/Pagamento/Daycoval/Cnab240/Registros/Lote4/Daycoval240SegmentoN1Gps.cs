using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Daycoval.Cnab240.Registros.Lote4
{
    /// <summary>
    /// Segment N for a social security slip. It takes record type "3" and segment "N", and it
    /// reuses the batch's CodigoDoLote with a sequence number that increases within that batch.
    /// Competencia is written as MMyyyy only, so its day is discarded, and on reading the date
    /// comes back as the first of the month. CodigoDaReceita is 4 columns left-aligned with spaces.
    /// The three values default to 0 so that they write as zeros when unset, while ValorDoPagamento
    /// has no default and must be set.
    /// </summary>
    [FixedLengthRecord(FileHelpers.FixedMode.ExactLength)]
    public class Daycoval240SegmentoN1Gps
    {

        /// <summary>
        /// Obrigatório
        /// Numérico - Fixo 03
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;

        /// <summary>
        /// Obrigatório
        /// Numérico
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        /// <summary>
        /// Obrigatório
        /// Numérico
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Obrigatório
        /// Numérico
        /// </summary>
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        /// <summary>
        /// Obrigatório
        /// Numérico
        /// Fixo "N"
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "N";


        /// <summary>
        ///Obrigatório
        ///Numérico
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        [CampoObrigatorio]
        public int TipoDeMovimento;

        /// <summary>
        /// Obrigatório
        /// 00: Inclusão de Pagamento
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        [CampoObrigatorio]
        public int CodigoDeInstrucaoParaMovimento;

        /// <summary>
        /// 11 -  GPS – Guia de Recolhimento da Previdência Social.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Tributo;

        /// <summary>
        /// 1070-8: Normal
        /// 1236-3: FGTS com danfe ELETRONICA
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceita;

        /// <summary>
        /// MMYYYY: Data de compentencia
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "MMyyyy")]
        public DateTime Competencia;

        /// <summary>
        /// Numérico
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        /// <summary>
        /// Numérico - 2 decimais
        /// </summary>
        [FieldFixedLength(14), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTributo = 0;

        /// <summary>
        /// Numérico - 2 decimais
        /// </summary>
        [FieldFixedLength(14), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorOutraEntidade = 0;

        /// <summary>
        /// Numérico - 2 decimais
        /// </summary>
        [FieldFixedLength(14), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAtualizacaoMonetaria = 0;

        /// <summary>
        /// Numérico - 2 decimais
        /// </summary>
        [FieldFixedLength(14), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        /// <summary>
        /// Numérico - Data no formato DDMMYYYY
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        /// <summary>
        /// Branco
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Alfanumérico
        /// </summary>
        [FieldFixedLength(50), FieldAlign(AlignMode.Left, ' ')]
        public string UsoDaEmpresa;

        /// <summary>
        /// Alfanumérico
        /// </summary>
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string Contribuinte;

        /// <summary>
        /// Alfanumérico
        /// </summary>
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocAtribuidoPelaEmpresa;

        /// <summary>
        /// Alfanumérico
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroaDocAtribuidoPeloBanco;

        /// <summary>
        /// Alfanumérico
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
    }
}
