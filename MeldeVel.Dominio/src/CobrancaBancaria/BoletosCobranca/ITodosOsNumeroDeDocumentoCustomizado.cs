/*
 * Declares a lookup that returns a string for one company, document and installment, taking the
 * IEmpresaLocal interface.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Sbo.Documentos;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public interface ITodosOsNumeroDeDocumentoCustomizado
    {
        string ObterPor(IEmpresaLocal empresaLocal, IdDoDocumento idDoDocumento, int parcelaId);
    }
}
