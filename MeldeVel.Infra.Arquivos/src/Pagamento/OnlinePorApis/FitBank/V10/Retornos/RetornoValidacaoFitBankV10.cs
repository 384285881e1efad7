/*
 * Holds one validation item from a FitBank reply as a key and value.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.FitBank.V10.Retornos
{
    public class RetornoValidacaoFitBankV10
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
