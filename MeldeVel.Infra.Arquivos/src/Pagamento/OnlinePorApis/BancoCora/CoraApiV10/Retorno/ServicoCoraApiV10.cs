/*
 * Holds one service line of a boleto or tax reply: a name, a description and a decimal amount.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoCora.CoraApiV10.Retorno
{
    public class ServicoCoraApiV10
    {
        public string name { get; set; }
        public string description { get; set; }
        public decimal amount { get; set; }
    }
}
