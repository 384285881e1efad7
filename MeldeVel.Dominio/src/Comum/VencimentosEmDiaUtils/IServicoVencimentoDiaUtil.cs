/*
 * Business-day date helpers; the due date passed to ObterProximoVencimentoDiaUtil is nullable.
 */
using System;

namespace MeldeVel.Dominio.Comum.VencimentosEmDiaUtils
{
    public interface IServicoVencimentoDiaUtil
    {
        DateTime ObterProximoVencimentoDiaUtil(DateTime? vencimento);
        bool EhDiaUtil(DateTime data);
        int ObterDiasUtil(DateTime dataInicio, DateTime dataFinal);
    }
}
