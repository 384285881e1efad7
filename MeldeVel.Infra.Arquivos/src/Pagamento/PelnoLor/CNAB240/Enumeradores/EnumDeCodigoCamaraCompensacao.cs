/*
 * Clearing-house codes. TedCip and TedStr share 18, so the value 18 alone cannot tell them apart.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.PelnoLor.CNAB240.Enumeradores
{

    public enum EnumDeCodigoCamaraCompensacao
    {
        Pix = 9,
        TedCip = 18,
        TedStr = 18,
        Doc = 700,
        Cc = 0

    }
}
