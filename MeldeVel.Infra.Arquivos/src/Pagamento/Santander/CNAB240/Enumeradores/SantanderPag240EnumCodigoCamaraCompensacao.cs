/*
 * Clearing-house codes; Cc is 0, the default, and Pix is 9.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Santander.CNAB240.Enumeradores
{
    public enum SantanderPag240EnumCodigoCamaraCompensacao
    {
        TedCip=18,
        TedStr=810,
        Doc=700,
        Cc=000,
        Ispb=888,
        Pix=9
    }
}
