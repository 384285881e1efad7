/*
 * Base class for an online process that keeps a web-service response and a communication-test
 * response. Reading either response returns the stored value, or, when nothing is stored, calls
 * ProcessarNoWebService or TestarComunicacaoComunicacao.
 */
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.ProcessamentoOnline
{    public abstract class BaseServicoProcessoOnline
    {
        private object _respostaDoWebService;
        private object _respostaComunicacao;

        protected internal abstract object ProcessarNoWebService();

        protected abstract object TestarComunicacaoComunicacao(); //Usado para testar a comunicção de acordo com a documentação

        protected object RespostaDoWebService
        {
            // The fallback result is not stored. Each read while the field is null calls
            // ProcessarNoWebService again. The setter stores the hook's result in place of null,
            // so after that set, later reads reuse it.
            get { return _respostaDoWebService ?? (ProcessarNoWebService()); }
            set { _respostaDoWebService = value ?? (ProcessarNoWebService()); }
        }

        protected object RespostaDaComunicacaoDoWebService
        {
            get => _respostaComunicacao ?? TestarComunicacaoComunicacao();
            set => _respostaComunicacao = value ?? TestarComunicacaoComunicacao();
        }

        protected IProcessoOnlineComunicador ProcessoOnlineComunicador { get; set; }
        public IProcessoOnline ProcessoOnline { get; set; }
        public IProcessoOnlineApi ProcessoOnlineApi { get; set; }
    }
}
