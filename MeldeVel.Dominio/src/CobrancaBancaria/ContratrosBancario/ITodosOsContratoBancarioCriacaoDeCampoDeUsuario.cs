/*
 * Creates bank-contract user fields in four groups. Three of the methods accept an optional
 * EmpresaLocal, but the fine/interest method requires the argument to be passed.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;

namespace MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario
{
    public interface ITodosOsContratoBancarioCriacaoDeCampoDeUsuario
    {
        void CriarCamposDeUsuario(EmpresaLocal empresaLocal = null);

        void CriarCamposDeUsuarioQueryNfse(EmpresaLocal empresaLocal = null);

        void CriarCamposDeUsuarioIdentificaaoClienteNoDocumento(EmpresaLocal empresaLocal = null);

        void CriarCamposDeUsuarioMultaJurosNoDocumento(EmpresaLocal empresaLocal);
    }
}
