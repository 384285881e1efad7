using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Daycoval.Cnab240.Registros.Lote4
{
    /// <summary>
    /// Segment N for a federal tax slip, which shares the header columns with the GPS segment. Here
    /// CodigoDeInstrucaoParaMovimento is a string, so "00" must be given explicitly, whereas the
    /// GPS segment uses an int. PeriodoDeApuracao and both of the later dates are written ddMMyyyy.
    /// NumeroDeReferencia is 17 columns padded on the left with zeros. The multa, juros and
    /// principal values default to 0, while ValorDoPagamento must be set and should add up to the
    /// batch trailer's totals.
    /// </summary>
    [FixedLengthRecord(FileHelpers.FixedMode.ExactLength)]
    public class Daycoval240SegmentoN2Darf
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
        public string CodigoDeInstrucaoParaMovimento;

        /// <summary>
        /// 16: DARF Normal
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string Tributo;

        /// <summary>
        /// Código de Barras da Concessionárias (codigo D);
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceita;

        /// <summary>
        /// 1: CPF
        /// 2: CNPJ
        /// 3: INSS
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public int TipoDaInscricaoDaEmpresa;

        /// <summary>
        /// Numérico
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;

        /// <summary>
        /// Numérico - Data no formato DDMMYYYY
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy"), FieldAlign(AlignMode.Right, '0')]
        public DateTime PeriodoDeApuracao;

        /// <summary>
        /// Numérico - Codigo de Barras Codigo B
        /// </summary>
        [FieldFixedLength(17), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeReferencia;

        /// <summary>
        /// Numérico - 2 decimais
        /// </summary>
        [FieldFixedLength(14), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPrincipal = 0;

        /// <summary>
        /// Numérico - 2 decimais
        /// </summary>
        [FieldFixedLength(14), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeMulta = 0;

        /// <summary>
        /// Numérico - 2 decimais
        /// </summary>
        [FieldFixedLength(14), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeJuros = 0;

        /// <summary>
        /// Numérico - 2 decimais
        /// </summary>
        [FieldFixedLength(14), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        /// <summary>
        /// Numérico - Data no formato DDMMYYYY
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;

        /// <summary>
        /// Numérico - Data no formato DDMMYYYY
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        /// <summary>
        /// Branco
        /// </summary>
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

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
