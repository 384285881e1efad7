/*
 * Maps segment A of a Caixa CNAB 240 payment batch, with the payee's bank, branch, account and
 * name plus the payment amounts and dates, onto a FileHelpers fixed-length record of exactly 240
 * characters. Fields are written and read in declaration order, so moving or resizing one shifts
 * every later column. Initialisers supply the constant columns (bank code 104, record type 3,
 * segment A, instalment count 01). The padding character in each FieldAlign fills the gap when a
 * value is shorter than its width.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240.Registros.Lote1
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Caixa240SegmentoA
    {
        #region Propriedades

        [FieldFixedLength(3)] [CampoObrigatorio] public string CodigoDoBanco = "104";

        /// <summary>
        /// Right-aligned with zeros, so batch 1 is written as "0001" and the sequence number below,
        /// for record 1, as "00001".
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        [FieldFixedLength(1)] public string Segmento = "A";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeInstrucaoParaMovimento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoCamaraCompensacao;

        /// <summary>
        /// The payee's bank, branch and account are strings zero-padded on the left, so leading
        /// zeros in the input are kept; branch "123" becomes "00123".
        /// </summary>
        [FieldFixedLength(3)] [CampoObrigatorio] [FieldAlign(AlignMode.Right, '0')] public string BancoFavorecido;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaDoFavorecido;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoVerificadorDaAgenciaDoFavorecido;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrenteDoFavorecido;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoVerificadorDaContaDoFavorecido;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroVerificadorDaAgenciaConta;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoFavorecido;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoDocumentoNaEmpresa;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeConta;

        /// <summary>
        /// The due date is written as ddMMyyyy, while DataRealDoPagamento further down is a plain
        /// string that is only zero-padded, so leaving it empty writes eight zeros.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataVencimento;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeDeMoeda;

        /// <summary>
        /// Each amount goes through Conversores.TwoDecimalsConverter and sits in 15 zero-padded
        /// columns; ValorRealDoPagamento uses the same pair.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        public decimal ValorDoPagamento;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoDocumentoNoBanco;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// The padding character works as a default here: an empty indicator is written as "N", and
        /// an empty IndicaFormaParcelamento below as "1".
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, 'N')]
        public string IndicadorBloqueio;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '1')]
        public string IndicaFormaParcelamento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string PeriodoDiaVencimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParccela;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataRealDoPagamento;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
        public decimal ValorRealDoPagamento;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OutrasInformacoes;

        /// <summary>
        /// An int right-aligned with zeros, so purpose code 5 is written as "05".
        /// </summary>
        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int FinalidadeDoc;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoFebraban;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmissaoDeAvisoAoFavorecido;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasParaRetorno;

        /// <summary>
        /// Currency defaults to "GALTAVEX"; a three-character code fills the column exactly.
        /// </summary>
        [FieldFixedLength(3)] [CampoObrigatorio] public string TipoMoeda = "GALTAVEX";

        /// <summary>
        /// The default "01" fills both columns, so the padding only matters for a one-character
        /// value; because left alignment pads on the right, "1" would become "10".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string QuantidadeParcelas = "01";
        #endregion
    }
}
