/*
 * Maps DDA protest codes to descriptions. Keys 1 to 5, 8 and 9 exist, so 6 and 7 are missing and
 * an indexer lookup of either throws KeyNotFoundException. Each call builds a new dictionary.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.DDAs.Dicionarios
{
    public static class DdaCodigoParaProtesto
    {
        public static Dictionary<short, string> GetDdaCodigoParaProtesto()
        {
            return new Dictionary<short, string>()
            {
                {1, "Protestar Dias Corridos"},
                {2, "Protestar Dias Úteis"},
                {3, "Não Protestar"},
                {4, "Protestar Fim Falimentar - Dias Úteis"},
                {5, "Protestar Fim Falimentar - Dias Corridos"},
                {8, "Negativação sem Protesto"},
                {9, "Cancelamento Protesto Automático"},
            };
        }
    }
}
