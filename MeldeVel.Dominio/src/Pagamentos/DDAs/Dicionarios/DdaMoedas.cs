/*
 * Maps DDA currency codes to descriptions, with 0 meaning not informed. Key 1 is absent, so the
 * present keys are 0 and 2 to 14, and looking up 1 through the indexer throws
 * KeyNotFoundException. Each call returns a new dictionary.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.DDAs.Dicionarios
{
    public static class DdaMoedas
    {
        public static Dictionary<short, string> GetDdaMoedas()
        {
            return new Dictionary<short, string>()
            {
                {0, "Não Informada"},
                {2, "Dólar Americano Comercial (Venda)"},//conforme o BACEN
                {3, "Dólar Americano Turismo (Venda)"},//conforme o BACEN
                {4, "ITRD"},
                {5, "IDTR"},
                {6, "UFIR Diária"},
                {7, "UFIR Mensal"},
                {8, "FAJ-TR"},
                {9, "Real"},
                {10, "TR"},
                {11, "IGPM"},
                {12, "CDI"},
                {13, "Percentual do CDI"},
                {14, "Euro"}
            };
        }
    }
}
