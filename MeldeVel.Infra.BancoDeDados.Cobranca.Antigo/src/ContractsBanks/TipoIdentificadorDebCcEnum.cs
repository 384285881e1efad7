/*
 * Which customer code identifies a direct debit, with display texts in Description and implicit
 * values 0 and 1.
 */
using System.ComponentModel;

namespace MeldeVel.Infra.BancoDeDados.Cobranca.Antigo.ContractsBanks
{
    public enum TipoIdentificadorDebCcEnum
    {
        [Description("Código do cliente no banco")]
        CodigoDoClienteNoBanco = 0,
        [Description("Código do cliente na empresa")]
        CodigoDoClienteNaEmpresa,
    }
}
