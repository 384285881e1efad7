using System.Collections.Generic;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.PagarMe.V5.Retorno
{
    // Pages of Pagar.me's API v5 as RetornoPagarMe10 (V5) reads them: charges, payables, recipients
    // and balance operations. Property names match the JSON fields; amounts are in cents.

    /// <summary>A page of charges (/charges).</summary>
    public class CobrancaPagarMeV5
    {
        public List<CobrancaV5> data { get; set; }
    }

    public class CobrancaV5
    {
        public string id { get; set; }
        public long amount { get; set; }
        public string created_at { get; set; }
        public TransacaoV5 last_transaction { get; set; }
    }

    public class TransacaoV5
    {
        public string installments { get; set; }
        public string operation_type { get; set; }
        public string acquirer_nsu { get; set; }
        public string acquirer_tid { get; set; }
        public string acquirer_auth_code { get; set; }
        public CartaoV5 card { get; set; }
    }

    public class CartaoV5
    {
        public string brand { get; set; }
        public string first_six_digits { get; set; }
        public string last_four_digits { get; set; }
    }

    /// <summary>A page of payables (/payables).</summary>
    public class PagamentoPagarMeV5
    {
        public List<RecebivelV5> data { get; set; }
    }

    /// <summary>A payable, also the movement_object of a balance operation.</summary>
    public class RecebivelV5
    {
        public string id { get; set; }
        public string type { get; set; }
        public string payment_method { get; set; }
        public string recipient_id { get; set; }
        public string installment { get; set; }
        public long amount { get; set; }
        public long fee { get; set; }
        public long anticipation_fee { get; set; }
        public string payment_date { get; set; }
        public string created_at { get; set; }
    }

    /// <summary>A page of balance operations (/balance/operations).</summary>
    public class SaldoEPagamentoPagarMeV5
    {
        public List<OperacaoDeSaldoV5> data { get; set; }
    }

    public class OperacaoDeSaldoV5
    {
        public string id { get; set; }
        public string status { get; set; }
        public string type { get; set; }
        public string created_at { get; set; }
        public RecebivelV5 movement_object { get; set; }
    }

    /// <summary>A page of recipients (/recipients).</summary>
    public class RecipientPagarMeV5
    {
        public List<RecebedorV5> data { get; set; }
    }

    public class RecebedorV5
    {
        public string id { get; set; }
        public ContaBancariaV5 default_bank_account { get; set; }
    }

    public class ContaBancariaV5
    {
        public string bank { get; set; }
        public string branch_number { get; set; }
        public string branch_check_digit { get; set; }
        public string account_number { get; set; }
        public string account_check_digit { get; set; }
    }

    /// <summary>The error body of the API.</summary>
    public class RetornoErroPagarMeV5
    {
        public List<ErroPagarMeV5> errors { get; set; }
    }

    public class ErroPagarMeV5
    {
        public string message { get; set; }
    }
}
