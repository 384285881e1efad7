using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis
{
    /// <summary>
    /// Classe base que manipula a criação de "manipuladores" de APIs para Pagamento Online
    /// de um determinado Banco.
    /// Para cada banco tem a comunicação de um determinado Banco.
    /// </summary>
    public class ManipuladorPagamentoOnline<TBaseRegistroNoWebService>
    {
        /// <summary>
        /// Guarda todos os tipos que são herdados dessa classe e suas instancias
        /// </summary>
        protected ManipuladorPagamentoOnline()
        {
            // Every instance builds its own map once, at construction time.
            CarregeOsTiposDisponiveis();
        }

        // "Dictionary chave codigoDaApi valor do tipo das classes descendentes"
        Dictionary<String, Type> ManipuladorDeApis { get; set; }

        /// <summary>
        /// Cria um objeto descendente que contém a lógica para tratar o pagamento
        /// de uma determinada API.
        /// </summary>
        public TBaseRegistroNoWebService CrieManipuladorDeWebService(IPagamentoOnlineApi pagamentoOnlineApi)
        {
            try
            {
                // Busca o leitor desse codigo de API que deve existir no assembly
                Type tipoDoLeitorDeWebService = ObtenhaTipoDoLeitorDeWebService(pagamentoOnlineApi.CodigoApi);
                //Cria o leitor de (BaseProcessoRetorno) baseado na assinatura encontrada
                var manipuladorPagamentoOnline = (TBaseRegistroNoWebService)Activator.CreateInstance(tipoDoLeitorDeWebService);
                // A new handler is created on each call, and no handler instances are cached.
                return manipuladorPagamentoOnline;
            }
            catch (Exception ex)
            {
                // An unknown CodigoApi makes the lookup return null, and creating an instance from
                // a null type throws. Both failures, and any constructor failure, arrive here
                // wrapped with the API in the message.
                throw new Exception("Não foi possível criar um manipulador para " + $" a API {pagamentoOnlineApi} de Pagamento.", ex);
            }
        }

        /// <summary>
        /// Busca o Tipo referente ao codigo da API
        /// </summary>
        /// <param name="codigoApi">código da api para pagamento online com ênfase em pagamento indo procurar no dictionary ManipuladorDeApis Acima </param>
        private Type ObtenhaTipoDoLeitorDeWebService(String codigoApi)
        {
            Type tipoPagamentoOnline;
            // Matching on the code is exact and case-sensitive.
            return ManipuladorDeApis.TryGetValue(codigoApi, out tipoPagamentoOnline) ? tipoPagamentoOnline : null;
        }

        /// <summary>
        /// Busca em tempo de execução por tipos cujo o "BaseType" é BaseManipuladorDeWebService
        /// </summary>
        private void CarregeOsTiposDisponiveis()
        {
            // Maps CodigoApi to the handler type. Each handler is instantiated once during the
            // scan only to read its code.
            ManipuladorDeApis = new Dictionary<String, Type>();

            //Carrega o assembly do compilado, esse nomeAssembly já sabe que é MeldeVel.Infra.Arquivos
            Assembly assembly = typeof(TBaseRegistroNoWebService).Assembly;

            //Busca todos os assemblys que de fato são do tipo todas as classes derivadas de BaseManipuladorDeWebService
            var tiposDeRetornos = assembly.GetTypes()
                .Where(t => t.BaseType == typeof(TBaseRegistroNoWebService));

            TBaseRegistroNoWebService manipuladorPagamentoOnline = default(TBaseRegistroNoWebService);

            //Percorre todos os manipuladores de Apis
            foreach (Type tipoPagamentoOnline in tiposDeRetornos)
            {
                //Cria o manipulador de Api
                object criadorDeTipoDePagamentoOnline = Activator.CreateInstance(tipoPagamentoOnline);
                var quemTrataPagamentoOnline = criadorDeTipoDePagamentoOnline is TBaseRegistroNoWebService;

                if (!quemTrataPagamentoOnline)
	                continue;
				
                manipuladorPagamentoOnline = (TBaseRegistroNoWebService)criadorDeTipoDePagamentoOnline;
                var baseServicoPagamentoOnline = manipuladorPagamentoOnline as BaseServicoProcessoOnline;

                if (baseServicoPagamentoOnline == null)
	                return;
				
                // The constructor must set ProcessoOnlineApi, or this line throws.
                var codigoApi = baseServicoPagamentoOnline.ProcessoOnlineApi.CodigoApi;
                // Add throws on a repeated code, so two handlers with the same CodigoApi stop the
                // whole factory from being built.
                ManipuladorDeApis.Add(codigoApi, tipoPagamentoOnline);
            }
        }
    }
}
