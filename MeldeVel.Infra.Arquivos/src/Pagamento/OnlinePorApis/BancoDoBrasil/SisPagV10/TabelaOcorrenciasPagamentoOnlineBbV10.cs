/*
 * Translates a Banco do Brasil payment status word into the program's occurrence situation code
 * and into a Portuguese description. Each lookup rebuilds its dictionary, upper-cases the given
 * code and scans for a matching key, returning the default pair when nothing matches. Several
 * status words share one situation: CONSISTENTE, DEBITADO, PENDENTE and PROCESSADO map to
 * Agendado, DEVOLVIDO and INCONSISTENTE to Estorno, and VENCIDO and BLOQUEADO to Rejeitado.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoDoBrasil.SisPagV10;

public class TabelaOcorrenciasPagamentoOnlineBbV10
{
    public KeyValuePair<string, int> ObterSituacaoDasOcorrenciaPor(string codigoOcorrencia)
    {
        // Example: "pago" becomes "PAGO" and yields the pair holding the Liquidado value converted
        // by To<int>. An unknown word yields a pair with a null key and value 0, and a null
        // argument throws on ToUpper.
        return ObterSituacaoDasOcorrencias().FirstOrDefault(c => c.Key == codigoOcorrencia.ToUpper());
    }

    /// <summary>
    /// A fresh dictionary on each call means no state is shared between lookups, at the cost of
    /// rebuilding twelve entries every time.
    /// </summary>
    Dictionary<string, int> ObterSituacaoDasOcorrencias()
    {
        return new Dictionary<string, int>
        {
            { "AGENDADO", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Agendado.To<int>() },
            { "CANCELADO", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Cancelado.To<int>() },
            { "CONSISTENTE", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Agendado.To<int>() },
            { "DEVOLVIDO", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Estorno.To<int>() },
            { "INCONSISTENTE", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Estorno.To<int>() },
            { "PAGO", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Liquidado.To<int>() },
            { "DEBITADO", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Agendado.To<int>() },
            { "PENDENTE", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Agendado.To<int>() },
            { "REJEITADO", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
            { "VENCIDO", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
            { "BLOQUEADO", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Rejeitado.To<int>() },
            { "PROCESSADO", Bancos.Ocorrencias.SituacaoDaOcorrenciaEnum.Agendado.To<int>() }
        };
    }

    public KeyValuePair<string, string> ObterOcorrenciaPor(string codigoOcorrencia)
    {
        // Same matching as the situation lookup; an unknown word returns a pair whose key and
        // value are both null. DEBITADO has a situation but no description here, so it lands in
        // that default case.
        return ObterOcorrencias().FirstOrDefault(c => c.Key == codigoOcorrencia.ToUpper());
    }

    Dictionary<string, string> ObterOcorrencias()
    {
        return new Dictionary<string, string>
        {
            {"AGENDADO", "Pagamento aguardando a data para efetivação do crédito"},
            {"CANCELADO", "Pagamento cancelado pelo Cliente Conveniado antes da data do crédito"},
            {"CONSISTENTE", "Dados recebidos pelo Banco sem ocorrências quanto ao formato. Aguardando validação dos dados para liberação/efetivação dos pagamentos"},
            {"DEVOLVIDO", "Pagamento efetuado e posteriormente recusado pelo recebedor. O valor é devolvida para a Conta corrente onde ocorreu o débito da requisição"},
            {"INCONSISTENTE", "Pagamento efetuado e posteriormente recusado pelo recebedor. O valor é devolvida para a Conta corrente onde ocorreu o débito da requisição"},
            {"PAGO", "Pagamento efetuado"},
            {"PENDENTE", "Falta autorização para o débito do pagamento na conta do cliente conveniado"},
            {"REJEITADO", "Dados do pagamento não passaram na validações físicas e/ou lógicas. Ex: agência e conta não existem, conta não pertence ao CPF informado"},
            {"VENCIDO", "Pagamento não efetuado na data indicada por falta de saldo ou falta de autorização para débito do pagamento na conta do cliente conveniado"},
            {"BLOQUEADO", "Pagamento bloqueado."},
            {"PROCESSADO", "Pagamento processado."}
        };
    }
}
