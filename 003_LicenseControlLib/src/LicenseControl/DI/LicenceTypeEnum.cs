/*
 * GetKey stores these as integers: None 0, Production 1, Homologation 2.
 */
namespace LicenseControl.DI
{
    public enum LicenceTypeEnum
    {
        None,
        Production,
        Homologation
    }
}
