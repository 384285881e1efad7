using MeldeVel.Dominio.Comum.Enumeradores;

namespace MeldeVel.Dominio.Filiais
{
    /// <summary>
    /// Enumerator wrapper over OrigemNomeFilialEnum, on the shared enumerator base.
    /// </summary>
    public class OrigemNomeFilial : BaseParaEnumerador<OrigemNomeFilialEnum>
    {
        // the origins under the names of the fields they read: the branch's trade name (AliasName)
        // and its own name
        public const OrigemNomeFilialEnum CampoMercado = OrigemNomeFilialEnum.NomeFantasia;
        public const OrigemNomeFilialEnum CampoFilial = OrigemNomeFilialEnum.NomeRazaoSocial;
    }
}
