/*
 * Holds the input for settling receivables: a header with ledger accounts, dates and payment mode,
 * plus lists of installments and of cheques received. The header's monetary totals are computed
 * from the installments, with each value rounded to two places before summing. The payment mode is
 * stored as an int id and exposed as the enum through casts, so both properties read and write the
 * same value. Each installment computes its own days overdue and its amount due; interest, fine
 * and discount are set from outside.
 */
using MeldeVel.Dominio.DetalhesDaEmpresas;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.CobrancaBancaria.BaixarContasARebers
{
    public class BaixarContaAReceber
    {
        /// <summary>
        /// Both lists start empty so the totals and Cheques.Any() work on a new object; the setters
        /// can still replace them with null.
        /// </summary>
        public BaixarContaAReceber()
        {
            Parcelas = new List<BaixarContaAReceberParcela>();
            Cheques = new List<BaixarContaAReceberCheque>();
        }

        public string ContaContabilDinheiro { get; set; }
        public string ContaContabilDinheiroNome { get; set; }

        public string ContaContabilTransf { get; set; }
        public string ContaContabilTransfNome { get; set; }

        public DateTime DataTransferencia { get; set; }
        public string ReferenciaTransf { get; set; }

        public DateTime DataDocumento { get; set; }
        public DateTime DataVencimento { get; set; }
        public DateTime DataLancamento { get; set; }

        public string ContaContabilCheque { get; set; }
        public string ContaContabilChequeNome { get; set; }
        public ContaBancariaDaEmpresa ContaCorrenteCheque { get; set; }

        /// <summary>
        /// Each installment is rounded before adding, so the result can differ from rounding the
        /// sum. With the default to-even rounding, 10.005 and 10.005 give 10.00 + 10.00 = 20.00,
        /// not 20.01. An empty list gives 0.
        /// </summary>
        public decimal ValorTotalDoPagamento => Parcelas.Sum(c => Math.Round(c.TotalDoPagamento, 2));
        public decimal ValorTotalDeJuros => Parcelas.Sum(c => Math.Round(c.TotalJuros, 2));
        public decimal ValorTotalDesconto => Parcelas.Sum(c => Math.Round(c.ValorDesconto, 2));
        public decimal ValorTotalMulta => Parcelas.Sum(c => Math.Round(c.ValorMulta, 2));

        public List<BaixarContaAReceberCheque> Cheques { get; set; }
        public List<BaixarContaAReceberParcela> Parcelas { get; set; }

        public int TipoDeBaixarId { get; set; }

        /// <summary>
        /// The casts do no range check, so any int, including one with no named enum member, passes
        /// through both ways.
        /// </summary>
        public TipoDeBaixarContaAReceberEnum TipoDeBaixaContaAReceberEnum
        {
            get => (TipoDeBaixarContaAReceberEnum)TipoDeBaixarId;
            set => TipoDeBaixarId = (int)value;
        }

        public bool EhGeracaoDeCheques { get; set; }
        public decimal PercentualJuros { get; set; }
        public decimal PercentualMulta { get; set; }
        public decimal PercentualDesconto { get; set; }
        public string TeplateObservacaoDiario { get; set; }
        public bool EhChequeAgrupadoMesmoParceiro { get; set; }

        public bool AlterarStatusBoletosParaLiquidado { get; set; }
        public decimal ValorTotalDinheiro { get; set; }

        /// <summary>
        /// True only when the cash amount is above zero, the mode is Dinheiro or Cheque, and at
        /// least one cheque is listed. For example, a Cheque settlement with 50 in cash and two
        /// cheques qualifies, but the same settlement with no cash does not.
        /// </summary>
        public bool EhPagamentoChequeDinheiro => ValorTotalDinheiro > 0 &&
            (TipoDeBaixaContaAReceberEnum == TipoDeBaixarContaAReceberEnum.Dinheiro
            || TipoDeBaixaContaAReceberEnum == TipoDeBaixarContaAReceberEnum.Cheque) &&
            Cheques.Any() && TipoDeBaixaContaAReceberEnum != TipoDeBaixarContaAReceberEnum.Transferencia;
    }

    /// <summary>
    /// One cheque entry in BaixarContaAReceber.Cheques; Valor and DataVencimento belong to the
    /// cheque, not to the installment it settles.
    /// </summary>
    public class BaixarContaAReceberCheque
    {
        public int DocumentoId { get; set; }
        public int TipoDocumentoId { get; set; }
        public int ParcelaId { get; set; }
        public string Banco { get; set; }
        public string BancoNome { get; set; }
        public string Agencia { get; set; }
        public string ContaCorrente { get; set; }
        public string Pais { get; set; }
        public bool ChequeManual { get; set; }
        public int NumeroDoCheque { get; set; }
        public string ContaContabil { get; set; }
        public int CodigoEndosso { get; set; }
        public DateTime DataVencimento { get; set; }
        public decimal Valor { get; set; }
        public string Observacao { get; set; }
        public string CodigoDeBarraCheque { get; set; }
    }

    /// <summary>
    /// One installment being settled; the header sums its TotalDoPagamento, TotalJuros,
    /// ValorDesconto and ValorMulta.
    /// </summary>
    public class BaixarContaAReceberParcela
    {
        public int FilialId { get; set; }
        public string CodigoParceiro { get; set; }
        public string NomeParceiro { get; set; }
        public int TipoDocumento { get; set; }
        public int DocumentoId { get; set; }
        public int SerieDoDocumento { get; set; }
        public decimal ValorParcela { get; set; }
        public int ParcelaId { get; set; }
        public DateTime DataDocumento { get; set; }
        public DateTime DataVencimento { get; set; }
        public DateTime? DataDaBaixa { get; set; }

        /// <summary>
        /// Uses the settlement date when set, otherwise today. The int cast drops the fraction of a
        /// day, so due on the 10th at midnight and settled on the 13th at noon gives 3.5 days,
        /// which becomes 3.
        /// </summary>
        private int AxiliarDiasEmAtraso => (int)((DataDaBaixa ?? DateTime.Today) - DataVencimento).TotalDays;
        /// <summary>
        /// Settling early or on the due date gives zero or a negative gap, which is clamped to 0.
        /// </summary>
        public int DiasAtraso => AxiliarDiasEmAtraso <= 0 ? 0 : AxiliarDiasEmAtraso;

        public decimal ValorTaxa { get; set; }
        public decimal ValorMulta { get; set; }
        public decimal ValorDoJurosAoDia { get; set; }
        public decimal TotalAPagar { get; set; }
        public decimal SaldoParcela { get; set; }
        /// <summary>
        /// Not rounded here; the header rounds it when summing. For example, TotalAPagar 100,
        /// ValorMulta 2, TotalJuros 1.5 and ValorDesconto 5 give 98.5.
        /// </summary>
        public decimal TotalDoPagamento => TotalAPagar + ValorMulta + TotalJuros - ValorDesconto;
        public decimal ValorTotalParcela { get; set; }
        public decimal ValorImpostoRetido { get; set; }
        public decimal ValorDesconto { get; set; }
        public decimal PercentualTaxa { get; set; }
        public decimal PercentualMulta { get; set; }
        public decimal PercentualJuroAoMes { get; set; }
        public decimal PercentualDesconto { get; set; }
        public string FormaDePagamento { get; set; }
        public int EmpresaId { get; set; }
        public int CodigoVendedor { get; set; }
        public string MoedaCodigo { get; set; }
        /// <summary>
        /// Set from outside; nothing shown derives it from PercentualJuroAoMes or DiasAtraso.
        /// </summary>
        public decimal TotalJuros { get; set; }
        public int ContratoId { get; set; }

        public string NossoNumero { get; set; }
        public string LinhaDigitavel { get; set; }
        public string NumeroControle { get; set; }
        public string MunicipoCodigo { get; set; }
        public string EstadoCodigo { get; set; }
        public string Projeto { get; set; }
        public int ModeloId { get; set; }
        public string LogErro { get; set; }
        public int StatusBoletoId { get; set; }
        public int SituacaoBoletoId { get; set; }
        public string InscricaoParceiro { get; set; }
        public string NumeroNfse { get; set; }
        public string Ref1Lancamento { get; set; }
        public string ParceiroFantasia { get; set; }

        public string TipoDocumentoCombo { get; set; }
        public string ContratoCombo { get; set; }
        public string FormaDePagamentoCombo { get; set; }
        public string StatusBoletoCombo { get; set; }
        public string SituacaoBoletoCombo { get; set; }
        public string FilialCombo { get; set; }
        public string ProjetoCombo { get; set; }
        public string ModeloCombo { get; set; }
        public string UfCobrancaCombo { get; set; }
        public string MunicipioCobrancaCombo { get; set; }
        public string VendedorCombo { get; set; }
        public string InformacaoCobranca { get; set; }
    }
}
