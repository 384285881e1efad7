/*
 * Maps DDA fine codes 0 to 2 to descriptions, each of which ends with a trailing space. A fresh
 * dictionary is returned per call.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.DDAs.Dicionarios
{
    public static class DdaCodigoDeMulta
    {
        public static Dictionary<short, string> GetDdaCodigoDeMulta()
        {
            return new Dictionary<short, string>()
            {
                {0, "Não Definido "},
                {1, "Valor Fixo "},
                {2, "Percentual "},

            };
        }
    }
}
