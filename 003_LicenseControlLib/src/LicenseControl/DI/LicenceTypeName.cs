/*
 * Extension helpers for LicenceTypeEnum. GetName gives a Portuguese display name for production
 * and homologation and a fallback text for any other value.
 */
namespace LicenseControl.DI
{
    public static class LicenceTypeName
    {
        public static string GetName(this LicenceTypeEnum type)
        {
            switch (type)
            {
                case LicenceTypeEnum.Production:
                    return "Produção";
                case LicenceTypeEnum.Homologation:
                    return "Homologação";
                default:
                    return "Licença inválida";
            }
        }

        public static LicenceTypeEnum toLicenseTypeEnum(this int value)
        {
            // Values 2 and 3 both become 2 before the cast, so 3 reads as the same type as 2. Any
            // other integer is cast unchanged, even when no enum member has that value.
            if (value == 2 || value == 3)
                value = 2;
            return (LicenceTypeEnum)value;            
        }
    }
}
