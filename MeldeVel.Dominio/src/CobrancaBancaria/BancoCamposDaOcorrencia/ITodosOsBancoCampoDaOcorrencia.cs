/*
 * Reads BancoCampoDaOcorrencia entries for a bancoCodigo, either plainly or through
 * ObterAgrupadoComNovosCampos.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.CobrancaBancaria.BancoCamposDaOcorrencia
{
    public interface ITodosOsBancoCampoDaOcorrencia
    {
        List<BancoCampoDaOcorrencia> ObterTodosPor(string bancoCodigo);
        List<BancoCampoDaOcorrencia> ObterAgrupadoComNovosCampos(string bancoCodigo);
	}
}
