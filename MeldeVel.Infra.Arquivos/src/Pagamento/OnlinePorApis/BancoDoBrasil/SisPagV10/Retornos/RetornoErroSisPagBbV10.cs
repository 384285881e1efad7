/*
 * Holds an error answer from the SisPag API: a code, a message, a token-error flag and a list of
 * field errors reachable under either the Erros or the Errors name.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoDoBrasil.SisPagV10.Retornos;

class RetornoErroSisPagBbV10
{
    List<RetornoErroCampoSisPagBbV10> _erros;
    List<RetornoErroCampoSisPagBbV10> _errors;

    public string codigo { get; set; }
    public string message { get; set; }

    /// <summary>
    /// Each getter returns its own field unless that is null and the other is set. Example: only
    /// Errors assigned makes both properties return that list; both assigned makes each return its
    /// own.
    /// </summary>
    public List<RetornoErroCampoSisPagBbV10> Erros {
        get {
            if (_erros == null && _errors != null)
            {
                return _errors;
            }
            else
                return _erros;
        }
        set => _erros = value;
    }

    public List<RetornoErroCampoSisPagBbV10> Errors {
        get {
            if (_errors == null && _erros != null)
            {
                return _erros;
            }
            else
                return _errors;
        }

        set => _errors = value;
    }

    public bool ErroToken { get; set; }
    public string JsonRetorno { get; set; }
}

class RetornoErroCampoSisPagBbV10
{
    public string codigo { get; set; }
    public string mensagem { get; set; }
    public string versao { get; set; }
    public string ocorrencia { get; set; }
}
