using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis
{
    /// <summary>
    /// A typed view over BaseServicoProcessoOnline. Each property casts the stored base object, so
    /// storing an object that does not implement the interface makes the getter throw
    /// InvalidCastException.
    /// </summary>
    public abstract class BaseServicoPagamentoOnline : BaseServicoProcessoOnline
    {
    	/// <summary>
        /// Dados de credencial e configurações para comunicação online com o serviço Web do banco
        /// </summary>
        public IPagamentoOnline PagamentoOnline
        {
            // The getter and setter share storage with ProcessoOnline, so assigning either one
            // replaces the other.
            get { return (IPagamentoOnline)ProcessoOnline; }
            set { ProcessoOnline = value; }
        }

        /// <summary>
        /// Caminho da comunicação da Api do banco
        /// Autenticação
        /// Set do ENUM na comunicação etc..
        /// </summary>
        protected IPagamentoOnlineComunicador ComunicadorWebService
        {
            get { return (IPagamentoOnlineComunicador)ProcessoOnlineComunicador; }
            set { ProcessoOnlineComunicador = value; }
        }

        /// <summary>
        /// A API
        /// </summary>
        public IPagamentoOnlineApi PagamentoOnlineApi
        {
            get { return (IPagamentoOnlineApi)ProcessoOnlineApi; }
            set { ProcessoOnlineApi = value; }
        }
    }
}
