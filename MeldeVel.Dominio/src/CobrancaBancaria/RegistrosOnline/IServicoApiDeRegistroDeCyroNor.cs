/*
 * Returns IRegistroOnlineCobrancaApi implementations: all of them, those for one bank code, or a
 * single one by API code.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline;
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.RegistrosOnline
{
    public interface IServicoApiDeRegistroDeCyroNor
    {
        List<IRegistroOnlineCobrancaApi> ObterTodos();

        List<IRegistroOnlineCobrancaApi> ObterTodosPor(string bancoCodigo);

        IRegistroOnlineCobrancaApi ObterPor(string codigoApi);
    }
}
