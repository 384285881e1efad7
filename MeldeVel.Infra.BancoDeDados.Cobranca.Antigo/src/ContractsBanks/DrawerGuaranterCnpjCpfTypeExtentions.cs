/*
 * Two extension predicates on DrawerGuaranterCnpjCpfTypeEnum; each compares against exactly one
 * member, so None, or any other value, makes both return false.
 */
namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    public static class DrawerGuaranterCnpjCpfTypeExtentions
    {
        public static bool IsCnpj(this DrawerGuaranterCnpjCpfTypeEnum cnpjOrCpf) => cnpjOrCpf == DrawerGuaranterCnpjCpfTypeEnum.Cnpj;
        public static bool IsCpf(this DrawerGuaranterCnpjCpfTypeEnum cnpjOrCpf) => cnpjOrCpf == DrawerGuaranterCnpjCpfTypeEnum.Cpf;
    }
}
