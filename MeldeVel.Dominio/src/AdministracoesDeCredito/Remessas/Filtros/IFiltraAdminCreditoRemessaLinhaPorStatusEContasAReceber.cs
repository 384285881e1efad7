using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Remessas.Filtros
{
    /// <summary>
    /// Lines by slip status, applied together with the receivables status.
    /// </summary>
    public interface IFiltraAdminCreditoRemessaLinhaPorStatusEContasAReceber : IFiltraAdminCreditoRemessaLinha
    {
        List<StatusDeBoletoEnum> BoletoStatus { get; set; }
    }
}
