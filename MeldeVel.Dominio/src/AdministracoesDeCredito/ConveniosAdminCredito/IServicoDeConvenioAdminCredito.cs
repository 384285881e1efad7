/*
 * Service contract for ConvenioAdminCredito: fetch one by id or all, save, remove, create a new
 * instance, list branch links for given filiais and a convenio, create user fields, and return a
 * yes/no answer per EntidadeAdminEnum value.
 */
using MeldeVel.Dominio.Filiais;
using System.Collections.Generic;

namespace MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito
{
    public interface IServicoDeConvenioAdminCredito
    {
        ConvenioAdminCredito ObterPor(int convenioId);

        List<ConvenioAdminCredito> ObterTodos();

        void Salvar(ConvenioAdminCredito convenioAdminCredito);

        void Remover(ConvenioAdminCredito convenioAdminCredito);

        ConvenioAdminCredito NovoConvenio();

        List<ConvenioAdminCreditoFilial> ObterPor(List<Filial> filiais, ConvenioAdminCredito convenio);

        void CriacaoCamposDeUsuario();

        bool ExibirLayoutSeNecessario(Enums.EntidadeAdminEnum entidadeAdminEnum);

    }
}
