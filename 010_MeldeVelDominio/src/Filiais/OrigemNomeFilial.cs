using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.Filiais
{
    /// <summary>
    /// Enumerator wrapper over OrigemNomeFilialEnum, on the shared enumerator base.
    /// </summary>
    public class OrigemNomeFilial : BaseParaEnumerador<OrigemNomeFilialEnum>
    { }
}
