/*
 * Maps a segment N detail line, record type 3, of an HSBC CNAB 240 return file under the Lote3
 * namespace. It describes one tax payment: the payer, the amount split into principal, fine and
 * interest, the dates and an occurrence code. FileHelpers fills the public fields in declaration
 * order, each from the number of characters FieldFixedLength gives, and the widths add up to 240
 * as FixedMode.ExactLength requires. Amounts pass through TwoDecimalsConverter, and dates use the
 * ddMMyyyy pattern.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros.Retorno.Lote3
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Hsbc240RetornoDetalheDoSegmentoN
    {
        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco = "399";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "N";

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento; //0 = Inclusão, 1 = Alteração, 3 = Exclusão

        /// <summary>
        /// Kept as a string, so a code such as 09 keeps its leading zero.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeInstrucaoParaMovimento;//"00", "09"

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left)]
        public string SeuNumero;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos1;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left)]
        public string NossoNumeroBanco;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left)]
        public string NomeDoContribuinte;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDePagamento;

        /// <summary>
        /// Fifteen characters, converted by TwoDecimalsConverter; ValorPrincipal, ValorDeMulta and
        /// ValorJurosEEncargos below use the same width and converter.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoPagamento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left)]
        public string CodigoDeReceitaDoTributo;

        /// <summary>
        /// Two digits here, not the single digit used in the file header, so type 2 is written as
        /// 02.
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDaEmpresa;//1 para CPF, 2 para CNPJ

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricaooDaEmpresa; //CPF OU CNPJ

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoTributo;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime PeridoDeApuracao;

        /// <summary>
        /// Kept as a string so leading zeros survive, and zero-padded on the left to 17 characters.
        /// </summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeReferencia;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorPrincipal;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDeMulta;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorJurosEEncargos;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeVencimento;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left)]
        public string ComprovantePagamento;

        /// <summary>
        /// Two-character occurrence code kept as text; this record does not interpret it.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left)]
        public string Ocorrencia;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos3;
    }
}
