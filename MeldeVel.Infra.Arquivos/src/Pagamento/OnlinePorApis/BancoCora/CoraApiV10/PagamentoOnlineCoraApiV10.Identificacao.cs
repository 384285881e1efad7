using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoCora.CoraApiV10
{
    /// <summary>
    /// Esta classe implementa os tributos e métodos para configuração do fornecimento
    /// personalizado de WEB APIs requisitadas por processos on-line.
    /// </summary>
    public partial class PagamentoOnlineCoraApiV10 : IPagamentoOnlineApi
    {
        /// <summary>
        /// Construtor
        /// </summary>
        public PagamentoOnlineCoraApiV10()
        {
            // The list is created here so that callers can add parameters without a null check.
            // The communicator calls Any() on its own ParametrosApi, so whatever list is handed to
            // it must be non-null as well.
            ParametrosApi = new List<ProcessamentoOnline.IParametroApi>();
        }

        /// <summary>
        /// Identificador da API junto ao agente fornecedor (banco).
        /// Cada API disponibilizada por um determinado agente deve ter um código distinto.
        /// Este código não tem qualquer validade, é usado apenas para diferenciar APIS.
        /// </summary>
        public string CodigoApi
        {
            // The prefix repeats BancoCodigo. The value only has to be unique among APIs, so
            // changing it may detach configurations already saved under the old code.
            get { return "403_CORAAPI_V1.0"; }
        }

        /// <summary>
        /// Breve definição descritiva da API para composição de telas de sistema
        /// </summary>
        public string DescricaoApi
        {
            // Only shown on system screens. It is not sent to the bank.
            get { return "BANCO CORA Pagamento Online V1.0"; }
        }

        /// <summary>
        /// Código do Banco ao qual esta API está associada
        /// </summary>
        public string BancoCodigo
        {
            // Kept as a string and must match the prefix of CodigoApi.
            get { return "403"; }
        }

        /// <summary>
        /// Código de País ao qual esta API está associada
        /// </summary>
        public string Pais
        {
            // Two-letter country code, returned as a fixed value.
            get { return "BR"; }
        }
    }
}
