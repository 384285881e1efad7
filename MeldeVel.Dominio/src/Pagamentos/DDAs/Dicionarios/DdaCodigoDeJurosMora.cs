/*
 * Maps DDA late-interest codes 0 to 5 to descriptions, with 0 meaning not informed. Each call
 * returns a fresh dictionary, so edits by one caller stay local.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.DDAs.Dicionarios
{
    public static class DdaCodigoDeJurosMora
    {
        public static Dictionary<short, string> GetDdaCodigoDeJurosMora()
        {
            return new Dictionary<short, string>()
            {
                {0, "Não Informado"},
                {1, "Valor ao Dia"},
                {2, "Percentual ao Dia"},
                {3, "Percentual ao Mês"},
                {4, "Percentual ao Ano"},
                {5, "Isento"}
            };
        }
    }
}
