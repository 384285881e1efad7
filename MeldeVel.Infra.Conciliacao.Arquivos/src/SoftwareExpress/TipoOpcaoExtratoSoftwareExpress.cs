/*
 * Pairs each statement layout code with a readable description, one pair per card operator handled
 * through SoftwareExpress. Each code ends with its layout version, such as 1.6b, 1.8a or 4.3, and
 * layout classes return these values as their own code and description.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress
{
    public static class TipoOpcaoExtratoSoftwareExpress
    {
        public const string ExtratoEletronicoSoftwareExpress16BValeShop = "VS1.6b";
        public const string DescricaoExtratoEletronicoSoftwareExpress16BValeShop = "Extrato Eletrônico Venda e Pagamento 1.6b - ValeShop";

        public const string ExtratoEletronicoSoftwareExpress16BValeCard = "VC1.6b";
        public const string DescricaoExtratoEletronicoSoftwareExpress16BValeCard = "Extrato Eletrônico Venda e Pagamento 1.6b - ValeCard";

        public const string ExtratoEletronicoSoftwareExpress16BCredSystem = "CS1.6b";
        public const string DescricaoExtratoEletronicoSoftwareExpress16BCredSystem = "Extrato Eletrônico Venda e Pagamento 1.6b - Cred System";

        /// <summary>
        /// From here on the entries are static fields, not constants, so they are read at run time
        /// and cannot serve as case labels or attribute arguments.
        /// </summary>
        public static string ExtratoEletronicoSoftwareExpress16BGoldCard = "GL1.6b";
        public static string DescricaoExtratoEletronicoSoftwareExpress16BGoldCard = "Extrato Eletrônico Venda e Pagamento 1.6b - Gold Card";

        public static string ExtratoEletronicoSoftwareExpress18AFitCard = "FC1.8a";
        public static string DescricaoExtratoEletronicoSoftwareExpress18AFitCard = "Extrato Eletrônico Venda e Pagamento 1.8a - Fit Card";

        public static string ExtratoEletronicoSoftwareExpress43SiTef = "SiTef4.3";
        public static string DescricaoExtratoEletronicoSoftwareExpress43SiTef = "Extrato Eletrônico Venda e Pagamento 4.3 - SiTef";
    }
}
