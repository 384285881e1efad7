/*
 * Repository contract for a view's accounts to disregard, read by one view id, with batch insert,
 * update and removal that take the entity list rather than ids.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo
{
    public interface ITodasAsVisaoFluxoContasParaDesconsiderar
    {
        List<VisaoFluxoContasParaDesconsiderar> ObterPor(int visaoFluxoId);
        void Incluir(List<VisaoFluxoContasParaDesconsiderar> contasParaDesconsiderar);
        void Atualizar(List<VisaoFluxoContasParaDesconsiderar> contasParaDesconsiderar);
        void Remover(List<VisaoFluxoContasParaDesconsiderar> contasParaDesconsiderar);
    }
}
