/*
 * Service-type code kept as the string "04", with its leading zero.
 */
namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria
{
    public class TipoDeServicoDeExtrato
    {
        public const string ServicoZeroQuatro = "04";
    }
}
