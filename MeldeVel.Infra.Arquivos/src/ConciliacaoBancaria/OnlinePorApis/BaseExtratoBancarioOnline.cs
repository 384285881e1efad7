/*
 * Adds bank-statement typing to the generic online-process base. BaseServicoExtratoBancarioOnline
 * exposes the inherited ProcessoOnlineComunicador, ProcessoOnline and ProcessoOnlineApi as
 * statement interfaces. It casts them on each read and stores the value back unchanged on write.
 * BaseExtratoBancarioOnline adds a transaction list, a process type, and an abstract hook that
 * concrete classes implement to turn a web service response into a statement. It also adds a
 * communication test that returns the stored communication response.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis
{
    public abstract class BaseExtratoBancarioOnline : BaseServicoExtratoBancarioOnline
    {
        internal List<ExtratoTransacao> ExtratoTransacoes { get; set; }
        public EnumTipoProcessoWebService ProcessoWebService { get; set; }

        
        protected abstract IExtratoBancarioOnline ConverterRespostaRegistro(object respostaDoWebService);

        private object ObterProcessarNoWebService()
        {
            return this.RespostaDoWebService;
        }

        private object ObterComunicacaoWebService()
        {
            return this.RespostaDaComunicacaoDoWebService;
        }

        public object TestarComunicacaoComWebService()
        {
            return this.ObterComunicacaoWebService();
        }

    }


    public abstract class BaseServicoExtratoBancarioOnline : BaseServicoProcessoOnline
    {
        protected IExtratoBancarioOnlineComunicador ComunicadorWebService
        {
            // A null value passes this cast, but a stored object that lacks the interface throws
            // InvalidCastException here, not when it was set.
            get => (IExtratoBancarioOnlineComunicador) ProcessoOnlineComunicador;
            set => ProcessoOnlineComunicador = value;
        }
        
        public IExtratoBancarioOnline ExtratoBancarioOnline 
        {
            get => (IExtratoBancarioOnline)ProcessoOnline;
            set => ProcessoOnline = value;
        }

        public IExtratoBancarioOnlineApi ExtratoBancarioOnlineApi
        {
            get => (IExtratoBancarioOnlineApi)this.ProcessoOnlineApi;
            set => this.ProcessoOnlineApi = value;
        }
    }
}
