/*
 * Repository contract for partner remittance lines: list by remittance, list by line codes and a
 * status value, bulk insert, and removal by remittance id or by line codes.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas.Filtros;
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.Remessas.DadosCadastrais
{
    public interface ITodasAsRemessaDadosParceirosLinha
    {
        List<RemessaDadosParceirosLinha> ObterPor(int remessaId);

        List<RemessaDadosParceirosLinha> ObterPorRemessaAberta(List<int> linhaCodigo, int statusAdminCredito);

        void Incluir(List<RemessaDadosParceirosLinha> remessaParceiros);

        void Remover(int remessaId);

        void Remover(List<int> linhaCodigo);
    }
}
