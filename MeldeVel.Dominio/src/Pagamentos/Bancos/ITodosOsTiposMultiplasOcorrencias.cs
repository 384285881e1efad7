using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.Bancos
{
    /// <summary>
    /// Returns pairs of a short value and a text, rather than the enum itself.
    /// </summary>
    public interface ITodosOsTiposMultiplasOcorrencias
    {
        /// <summary>
        /// Obtem todos os Tipos do Multiplas ocorrencias que um banco pode ter
        /// </summary>
        /// <returns></returns>
        List<KeyValuePair<short, string>> ObterTodos();
    }
}
