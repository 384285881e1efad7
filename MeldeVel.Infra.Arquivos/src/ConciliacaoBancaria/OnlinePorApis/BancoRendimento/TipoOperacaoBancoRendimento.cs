/*
 * Operation-type codes as one-digit strings: "0" not informed, "1" credit, "2" debit.
 */
namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis.BancoRendimento
{
    public static class TipoOperacaoBancoRendimento
    {        
        public const string OperacaNaoInformado = "0";
        public const string OperacaoCredito = "1";
        public const string OperacaoDebito = "2";        
    }
}
