/*
 * Adds to the remessa line filter contract a list of StatusDeBoletoEnum values, a type from the
 * Infra cobrança bancária namespace, so several boleto statuses can match.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Remessas.Filtros
{
    public interface IFiltraAdminCreditoRemessaLinhaPorStatusBoleto : IFiltraAdminCreditoRemessaLinha
    {
        List<StatusDeBoletoEnum> BoletoStatus { get; set; }
    }
}
