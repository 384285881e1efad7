/*
 * Error body of the Itaú SisPag API, with per-field details. ErroToken is not part of the JSON and
 * is set when the HTTP status is 401.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoItau.SisPagV10.Retornos
{
    internal class RetornoErroCampoSisPagItauV10
    {
        public string campo { get; set; }
        public string mensagem { get; set; }
        public string valor { get; set; }
    }

    internal class RetornoErroSisPagItauV10
    {
        public string codigo { get; set; }
        public string mensagem { get; set; }
        public List<RetornoErroCampoSisPagItauV10> campos { get; set; }
        public bool ErroToken { get; set; }
    }
}
