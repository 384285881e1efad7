/*
 * Chooses which name a branch shows, with values 0 to 3. The two combined values split the rule
 * between screens and documents, as their Description texts state.
 */
using System.ComponentModel;

namespace MeldeVel.Dominio.Filiais
{
    public enum OrigemNomeFilialEnum
    {
        [Description("Nome Fantasia")]
        NomeFantasia = 0,
        [Description("Nome da Filial")]
        NomeRazaoSocial = 1,
        [Description("Telas: Nome da Filial + Fantasia, Documento: Nome da Filial")]
        NomeRazaoSocialFantasiaDocRazao = 2,
        [Description("Telas: Nome da Filial + Fantasia, Documento: Nome Fantasia")]
        NomeRazaoSocialFantasiaDocFantasia = 3
    }
}
