/*
 * Two cases with implicit values: TitularidadeDiferente is 0 and MesmaTitularidade is 1.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Enums
{
    public enum EnumTitularidade
    {
        TitularidadeDiferente,
        MesmaTitularidade
    }
}
