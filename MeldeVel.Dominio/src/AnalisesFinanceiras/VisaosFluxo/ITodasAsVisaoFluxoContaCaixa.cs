/*
 * Repository contract for a view's cash accounts, read by one view id, with batch insert, update
 * and removal of entity lists.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo
{
    public interface ITodasAsVisaoFluxoContaCaixa
    {
        List<VisaoFluxoContaCaixa> ObterPor(int visaoFluxoId);
        void Incluir(List<VisaoFluxoContaCaixa> contasCaixas);
        void Atualizar(List<VisaoFluxoContaCaixa> contasCaixas);
        void Remover(List<VisaoFluxoContaCaixa> contasCaixas);
    }
}
