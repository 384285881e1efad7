/*
 * Groups named constants for the CNAB150 direct-debit files: the layout version, commitment types,
 * debit movement codes and currency codes written into records.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab150
{
    public class BancoCaixaCob150VersoesLayout
    {
        public const string VERSAO04 = "04";
    }

    public class BancoCaixaTipoDeCompromisso
    {
        public const int PAGAMENTOSALARIOS = 2;
        public const int SALARIOAMPLIACAOBASE = 6;
        public const int DEBITOAUTOMATICO = 11;
    }

    public class BancoCaixaTiposDeMovimentoDebitos
    {
        public const int DEBITONORMAL = 0;
        public const int CANCELAMENTO = 1;
        public const int CADASTROOPTANTES = 5;
    }

    public class CodigoMoedasCaixaDebitoCc
    {
        public const string UFIR = "01";
        /// <summary>
        /// REAL is the currency code the remittance generator writes into every E record.
        /// </summary>
        public const string REAL = "03";
    }
}
