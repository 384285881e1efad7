/*
 * Enumerator type over TiposDeAprovacoesEnum that adds nothing beyond its base class.
 */
namespace MeldeVel.Dominio.Pagamentos.Contratos
{
    using Comum;
    using Comum.Enumeradores;

    public class TiposDeAprovacoes : BaseParaEnumerador<TiposDeAprovacoesEnum>
    {
        public TiposDeAprovacoes()
        {
        }
    }
}
