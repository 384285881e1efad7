/*
 * Storage contract for VisaoFluxoStatusBoleto rows: ObterPor reads every row of one visaoFluxoId,
 * while each write takes a whole list.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo
{
    public interface ITodosOsVisaoFluxoStatusBoleto
    {
        List<VisaoFluxoStatusBoleto> ObterPor(int visaoFluxoId);

        void Incluir(List<VisaoFluxoStatusBoleto> statusBoletos);

        void Atualizar(List<VisaoFluxoStatusBoleto> statusBoletos);

        void Remover(List<VisaoFluxoStatusBoleto> statusBoletos);
    }
}
