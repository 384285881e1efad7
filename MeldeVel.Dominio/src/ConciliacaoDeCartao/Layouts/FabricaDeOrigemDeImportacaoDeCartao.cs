/*
 * Builds the list of card import sources from the active credit card contracts. MontaLista groups
 * those contracts by consolidator and runs the file pass before the web service pass. Both passes
 * write into the shared OrigensDeImportacaoDeCartao dictionary and skip keys it already holds, so
 * repeated calls only add entries. At most one file source is made for all file-based
 * consolidators. Each web service source is keyed by operator and layout code and takes its
 * credentials from one contract.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.TiposDeComunicacao;


namespace MeldeVel.Dominio.ConciliacaoDeCartao.Layouts
{
    public class FabricaDeOrigemDeImportacaoDeCartao : IFabricaDeOrigemDeImportacaoDeCartao
    {
        private readonly IServicoDeContratoDeCartaoDeCredito _servicoDeContratoDeCartaoDeCredito;
        private readonly ITodosConsolidadorDeCartao _todosConsolidadorDeCartao;
        private readonly IServicoDeLayoutDeConciliacaoDeCartao _servicoDeLayoutDeConciliacaoDeCartao;

        /// <summary>
        /// Filled only by MontaLista; the key is the communication type name for the file source
        /// and OperadoraCodigo-CodigoDoLayout for web service sources.
        /// </summary>
        public Dictionary<string, OrigemDeImportacaoDeCartao> OrigensDeImportacaoDeCartao { get; }

        public FabricaDeOrigemDeImportacaoDeCartao(IServicoDeContratoDeCartaoDeCredito servicoDeContratoDeCartaoDeCredito, ITodosConsolidadorDeCartao todosConsolidadorDeCartao, IServicoDeLayoutDeConciliacaoDeCartao servicoDeLayoutDeConciliacaoDeCartao)
        {
            _servicoDeContratoDeCartaoDeCredito = servicoDeContratoDeCartaoDeCredito;
            _todosConsolidadorDeCartao = todosConsolidadorDeCartao;
            _servicoDeLayoutDeConciliacaoDeCartao = servicoDeLayoutDeConciliacaoDeCartao;
            
            OrigensDeImportacaoDeCartao = new Dictionary<string, OrigemDeImportacaoDeCartao>();
        }

        public void MontaLista(TipoDeConciliacao tipoDeConciliacao)
        {
            // Only contracts with status Ativo count; with none, the method returns and the
            // dictionary keeps whatever it already held.
            var contratosDeCredito = _servicoDeContratoDeCartaoDeCredito.ObterTodos().Where(x => x.StatusEnum == StatusDoContratoEnum.Ativo).ToList();
            if (!contratosDeCredito.Any())
                return;

            
            // One group per ConsolidadorCodigo, so each pass looks up a consolidator once even
            // when it has several contracts.
            var grupoDeConsolidador = contratosDeCredito.GroupBy(c => c.ConsolidadorCodigo).ToList();
            
            MontaOrigemPorArquivo(grupoDeConsolidador);
            MontaOrigemPorWebService(grupoDeConsolidador, contratosDeCredito, tipoDeConciliacao);
            
        }

        private void MontaOrigemPorWebService(List<IGrouping<string?, ContratoDeCartaoDeCredito>> grupoDeConsolidador, List<ContratoDeCartaoDeCredito> listaDeContratos, TipoDeConciliacao tipoDeConciliacao)
        {
            foreach (var grupo in grupoDeConsolidador)
            {
                var consolidador = _todosConsolidadorDeCartao.ObterPor(grupo.Key);
                if (consolidador.TipoDeComunicacaoEnum == TipoDeComunicacaoEnum.Arquivo)
                    continue;

               // The first active contract whose ConsolidadorCodigo matches this Codigo supplies
               // the credentials, store code and layout preference for the whole group; other
               // contracts of that consolidator are not read.
               var primeiroContratoDoConsolidador = listaDeContratos.FirstOrDefault(c => c.ConsolidadorCodigo == consolidador.Codigo);
               if (primeiroContratoDoConsolidador == null)
                   continue;

               var layoutsPelaOperadora = _servicoDeLayoutDeConciliacaoDeCartao.ObterLayoutsPorOperadora(consolidador.Codigo);
               // With no layout code on the contract, the first layout for the requested type or
               // for Todas wins; with one, CodigoDoLayout must also match. Example: the requested
               // type is X and the layouts are [Todas, X], so Todas is taken.
               var webService = string.IsNullOrEmpty(primeiroContratoDoConsolidador.WsCodigoDoLayout)
                   ? layoutsPelaOperadora.FirstOrDefault(x => x.TipoDeConciliacao == tipoDeConciliacao || x.TipoDeConciliacao == TipoDeConciliacao.Todas)
                   : layoutsPelaOperadora.FirstOrDefault(x => (x.TipoDeConciliacao == tipoDeConciliacao || 
                                                              x.TipoDeConciliacao == TipoDeConciliacao.Todas) && x.CodigoDoLayout ==
                                                              primeiroContratoDoConsolidador.WsCodigoDoLayout);
               
               // No suitable layout means this consolidator gets no source, and no error is
               // raised.
               if (webService is null)
                   continue;
               
               
               // The key joins OperadoraCodigo, a hyphen and CodigoDoLayout, so operator A with
               // layout 2 gives A-2; on a repeat key, the source added first is kept.
               if(OrigensDeImportacaoDeCartao.ContainsKey(webService.OperadoraCodigo + '-' + webService.CodigoDoLayout))
                   continue;
               


               // AdquirenteId comes from the contract's OperadoraCodigo, not from the layout.
               OrigensDeImportacaoDeCartao.Add(webService.OperadoraCodigo + '-' + webService.CodigoDoLayout,
                        new OrigemDeImportacaoDeCartao
                        {
                            TipoDeComunicacao = consolidador.TipoDeComunicacaoEnum,
                            Descricao = "WebService - " + consolidador.Nome,
                            WsChaveDeAutorizacao = primeiroContratoDoConsolidador.WsChaveDeAutorizacao,
                            WsSenha = primeiroContratoDoConsolidador.WsSenha,
                            WsUsuario = primeiroContratoDoConsolidador.WsUsuario,
                            WsUrl = primeiroContratoDoConsolidador.WsUrl,
                            LayoutDeConciliacao = webService, //Pegando o primeiro
                            ContratoAdquirente = primeiroContratoDoConsolidador.NumeroDoContrato,
                            CodigoLoja = primeiroContratoDoConsolidador.CodigoLoja,
                            AdquirenteId = primeiroContratoDoConsolidador.OperadoraCodigo,
                            WsChaveAutorizacaoRawData = primeiroContratoDoConsolidador.WsChaveAutorizacaoRawData,
                            WsChaveAutorizacaoEncryptedData = primeiroContratoDoConsolidador.WsChaveAutorizacaoEncryptedData
                        });
            }
        }

        /// <summary>
        /// The first file-based consolidator creates the single file source with empty credentials
        /// and no layout, then the method returns without reading later groups.
        /// </summary>
        private void MontaOrigemPorArquivo(List<IGrouping<string?, ContratoDeCartaoDeCredito>> grupoDeConsolidador)
        {
            foreach (var grupo in grupoDeConsolidador)
            {
                var consolidador = _todosConsolidadorDeCartao.ObterPor(grupo.Key);

                if (consolidador.TipoDeComunicacaoEnum != TipoDeComunicacaoEnum.Arquivo)
                    continue;
                
                // The key is the enum member name; when an earlier MontaLista call already added
                // it, the loop moves on, and later file-based groups hit the same key.
                if(OrigensDeImportacaoDeCartao.ContainsKey(consolidador.TipoDeComunicacaoEnum.ToString()))
                    continue;
                
                OrigensDeImportacaoDeCartao.Add(consolidador.TipoDeComunicacaoEnum.ToString(),
                    new OrigemDeImportacaoDeCartao
                    {
                        TipoDeComunicacao = consolidador.TipoDeComunicacaoEnum,
                        Descricao = "Importação de Arquivo",
                        WsChaveDeAutorizacao = string.Empty,
                        WsSenha = string.Empty,
                        WsUsuario = string.Empty,
                        WsUrl = string.Empty,
                        LayoutDeConciliacao = null,
                        CodigoLoja = null,
                        ContratoAdquirente = null
                    });

                //se for Arquivo, todos tem a mesma origem
                return;
            }
        }
    }
}
