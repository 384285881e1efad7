using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoCora.SisPagV10.Retorno
{
    /// <summary>
    /// Retorno do termo de pagamento referente ao API de Pagamento versão 1.0 do Banco Cora.
    /// </summary>
    public class TermoDePagamentoSisPagCoraV10
    {
        /// <summary>
        /// A data para qual o pagamento foi agendado em formato YYYY-MM-DD, em horário de Brasília.
        /// </summary>
        public string due_date { get; set; }

        /// <summary>
        /// A data em que o valor será depositado na conta em formato YYYY-MM-DD, em horário de Brasília. O depósito pode ocorrer antecipadamente, caso a conta de destino receba depósitos de TED em dias não úteis.
        /// </summary>
        public Object available_date { get; set; }
    }
}
