/*
 * Holds the list of item strings from a successful API reply.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.VansOnlinePorApi.ESales
{
    public class RetornoSucessoVanESalesV10
    {
        public List<string> items { get; set; }
    }
}
