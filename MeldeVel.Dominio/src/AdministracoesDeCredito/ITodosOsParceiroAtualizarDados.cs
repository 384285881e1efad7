/*
 * Two bulk operations over one list of partner update records: update the partners, or update
 * their registration-data status.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito;
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito
{
    public interface  ITodosOsParceiroAtualizarDados
    {
        void AtualizarParceiro(List<AtualizarDadosParceiroAdminCredito> parceirosAtualizacao);

        void AtualizarStatusDadosCadastrais(List<AtualizarDadosParceiroAdminCredito> parceirosAtualizacao);
    }
}
