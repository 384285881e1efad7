/*
 * Clearing-house codes; CodigoCamara000 is 0, which is also the enum's default value.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc269.CNAB240.Enumeradores
{
    public enum Hsbc269EnumCodigoCamaraCompensadora
    {
        CodigoCamara000 = 00,
        CodigoCamara018 = 18,
        CodigoCamara700 = 700,
    }
}
