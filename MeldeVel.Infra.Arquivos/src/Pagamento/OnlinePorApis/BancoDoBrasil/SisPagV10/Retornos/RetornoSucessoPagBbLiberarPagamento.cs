/*
 * Holds only the return message of a payment release call.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoDoBrasil.SisPagV10.Retornos;

public class RetornoSucessoPagBbLiberarPagamento
{
    public string mensagemRetorno { get; set; }
}
