/*
 * Single-letter flags marking a client environment as test or production.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240
{
    public class CaixaTipoAmbienteCliente
    {
        public const string TipoAmbienteTeste = "T";
        public const string TipoAmbienteProducao = "P";
    }
}
