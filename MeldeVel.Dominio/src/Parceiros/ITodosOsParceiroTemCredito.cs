/*
 * Declares a yes-or-no credit check for a partner code, which can optionally go by branch balance.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;

namespace MeldeVel.Dominio.Parceiros
{
    public interface ITodosOsParceiroTemCredito
    {
        bool ValidaSeOParceiroTemCredito(IEmpresaLocal empresaLocal, string parceiroCodigo, bool verificarSaldoPelaFilial);
    }
}
