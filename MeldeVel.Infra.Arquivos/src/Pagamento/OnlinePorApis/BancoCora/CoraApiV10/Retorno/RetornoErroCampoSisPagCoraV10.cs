/*
 * Shapes an error reply: a code and a message, plus a list of per-field errors, each with an id
 * and its own message.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoCora.CoraApiV10.Retorno
{
    internal class RetornoErroCampoSisPagCoraV10
    {
        public string id { get; set; }
        public string message { get; set; }
    }

    internal class RetornoErroCoraApiV10
    {
        public string code { get; set; }
        public string message { get; set; }
        public List<RetornoErroCampoSisPagCoraV10> errors { get; set; }
        /// <summary>
        /// This flag is not one of the reply's own fields, and it stays false unless it is set.
        /// </summary>
        public bool ErroToken { get; set; }
    }
}
