/*
 * Describes the paying account in a SisPag return: account type, branch, account, person type,
 * document and module, all as raw strings.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoDoBrasil.SisPagV10.Retornos;

public class PagadorSisPagBbV10
{
    public string tipo_conta { get; set; }
    public string agencia { get; set; }
    public string conta { get; set; }
    public string tipo_pessoa { get; set; }
    public string documento { get; set; }
    public string modulo_sispag { get; set; }
}
