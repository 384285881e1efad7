/*
 * Holds one refund entry of a SisPag payment query; reason, flag, date and amount all stay
 * unparsed strings.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoDoBrasil.SisPagV10.Retornos;

public class DevolucaoSisPagV10
{
    public string codigoMotivo { get; set; }
    public string Devolvido { get; set; }
    public string dataDevolucao { get; set; }
    public string valorDevolucao { get; set; }
}
