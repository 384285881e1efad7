/*
 * Clearing-house codes where each member's value equals the number in its name.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Enumeradores
{
    public enum HsbcEnumCodigoCamaraCompensadora
    {
        CodigoCamara018 = 18,
        CodigoCamara700 = 700,
        CodigoCamara888 = 888
    }
}
