/*
 * Declares a single insert operation for a client advance, `AdiantamentoCliente`, which returns an
 * `int`; `empresaLocal` may be omitted and then arrives as null.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;

namespace MeldeVel.Dominio.Sbo.Adiantamentos
{
    public interface ITodosOsAdiantamentoDeCliente
    {
        int Incluir(AdiantamentoCliente adiantamentoCliente, EmpresaLocal empresaLocal = null);
    }
}
