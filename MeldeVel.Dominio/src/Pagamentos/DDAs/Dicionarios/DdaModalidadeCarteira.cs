/*
 * Maps DDA portfolio-mode codes 1 to 5 to descriptions; there is no entry for 0, and each call
 * returns a newly built dictionary.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.DDAs.Dicionarios
{
    public static class DdaModalidadeCarteira
    {
        public static Dictionary<short, string> GetDdaModalidadeCarteira()
        {
            return new Dictionary<short, string>()
            {
                {1, "Cobrança Simples"},
                {2, "Cobrança Vinculada"},
                {3, "Cobrança Caucionada"},
                {4, "Cobrança Descontada"},
                {5, "Cobrança Vendor"}
            };
        }
    }
}
