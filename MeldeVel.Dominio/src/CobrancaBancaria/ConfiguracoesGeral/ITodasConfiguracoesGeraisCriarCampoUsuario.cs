/*
 * Creates payer-data user fields on partner addresses; the EmpresaLocal argument is optional and
 * defaults to null.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;

namespace MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral
{
    public interface ITodasConfiguracoesGeraisCriarCampoUsuario
    {
        void CriarCamposDeDadosPagadorNoEnderecoPn(EmpresaLocal empresaLocal = null);
    }
}
