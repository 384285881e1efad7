/*
 * Maps DDA discount codes 1 to 7 to their descriptions. Each call builds and returns a new
 * dictionary, so a caller may change its copy without affecting others. Looking up a missing key
 * such as 0 with the indexer throws KeyNotFoundException.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.Pagamentos.DDAs.Dicionarios
{
    public static class DdaCodigoDeDesconto
    {
        public static Dictionary<short, string> GetDdaCodigoDeDesconto()
        {
            return new Dictionary<short, string>()
            {
                {1, "Valor Fixo Até a Data Informada"},
                {2, "Percentual Até a Data Informada"},
                {3, "Valor por Antecipação Dia Corrido"},
                {4, "Valor por Antecipação Dia Útil"},
                {5, "Percentual Sobre o Valor Nominal Dia Corrido"},
                {6, "Percentual Sobre o Valor Nominal Dia Útil"},
                {7, "Cancelamento de Desconto"}


            };
        }
    }
}
