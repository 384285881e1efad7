/*
 * Two-letter country codes in the ISO 3166-1 alpha-2 form, so the United Kingdom is GB rather than
 * UK.
 */
namespace MeldeVel.Infra.Arquivos.Bancos
{
    public class ConstantesSiglaPaises
    {
        public const string BRASIL = "BR";
        public const string ARGENTINA = "AR";
        public const string CHILE = "CL";
        public const string PERU = "PE";
        public const string COLOMBIA = "CO";
        public const string BOLIVIA = "BO";
        public const string MEXICO = "MX";
        public const string ESTADOS_UNIDOS = "US";
        public const string REINO_UNIDO = "GB";
    }
}
