/*
 * Holds the data of one payment receipt as plain settable properties with no logic: bank, payer
 * and payee identification, barcode and digitable line, dates, amounts and a logo image. Nothing
 * here validates or formats values, so whatever fills the object decides their content.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria;

namespace MeldeVel.Infra.Arquivos.Pagamento.ComprovanteDePagamentos
{
    public class ComprovantePagamento
    {
        public string CodigoBanco { get; set; }

        public string NomeDoBanco { get; set; }

        public string MeioDePagamento { get; set; }

        public string NomePagador { get; set; }

        public string BancoPagador { get; set; }

        public string AgenciaPagador { get; set; }

        public string ContaPagador { get; set; }

        public string CpfcnpjPagador { get; set; }

        public string NomeFavorecido { get; set; }

        public string AgenciaFavorecido { get; set; }

        public string ContaFavorecido { get; set; }

        public string BancoFavorecido { get; set; }

        public string CnpjFavorecido { get; set; }

        public string CpfFavorecido { get; set; }

        public string CodigoBarras { get; set; }

        public int NumeroBoleto { get; set; }

        public string Autenticacao { get; set; }

        /// <summary>
        /// Dates are kept as strings, so their format is whatever the caller supplies; none is
        /// parsed or checked here.
        /// </summary>
        public string DataVencimento { get; set; }

        public string Observacao { get; set; }

        public string DataPagamento { get; set; }

        /// <summary>
        /// The four amounts are decimals, and no relation among them is computed or enforced here.
        /// </summary>
        public decimal ValorTitulo { get; set; }

        public decimal ValorDesconto { get; set; }

        public decimal ValorMultaMora { get; set; }

        public decimal ValorPagamento { get; set; }

        public string CodigoParceiro { get; set; }

        public string FormaDePagamentoBanco { get; set; }

        public string CodigoDaReceita { get; set; }

        public string MesAnoReferencia { get; set; }

        /// <summary>
        /// Imagem comes from the CobrancaBancaria namespace, which is why that using is needed.
        /// </summary>
        public Imagem LogoBanco { get; set; }

        public string LinhaDigitavel { get; set; }

        /// <summary>
        /// This is the only member with an explicit initial value, so a new instance starts with
        /// false.
        /// </summary>
        public bool AjustarDpiNoPdf { get; set; } = false;
    }
}
