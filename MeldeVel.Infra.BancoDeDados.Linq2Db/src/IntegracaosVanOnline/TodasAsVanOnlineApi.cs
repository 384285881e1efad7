/*
 * Repository for VanOnlineApi records in the logged-in company's database, with read, insert,
 * update and delete delegated to the Repositorio base using _empresaLogada.CompanyDb.
 * ValidaVanVinculadaProcesso reports where a VAN entry with a given id is still referenced with
 * IntegracaoVanApi enabled: bank collection contracts are read from the addon database, while
 * payment contracts and statement reconciliation settings are read from the company database. The
 * two lookups run in separate Executar calls and share only the local message string they append
 * to.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.IntegracaosVanOnline.Vans;
using MeldeVel.Dominio.Integridade;
using LinqToDB.Mapping;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Contratos;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.IntegracaosVanOnline
{
    public class TodasAsVanOnlineApi : Repositorio<VanOnlineApi>, ITodasAsVanOnlineApi
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        /// <summary>
        /// Used only for its payment-contract mapping, which must be applied before
        /// ContratoBancarioDePagamento is queried.
        /// </summary>
        private readonly TodosOsContratos _todosOsContratos;

        public TodasAsVanOnlineApi(IControleDeTransacao controleDeTransacao, 
                                   IEmpresaLogada empresaLogada, 
                                   IBancoDeDadosAddon bancoDeDadosAddon,
                                   TodosOsContratos todosOsContratos)
            : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _todosOsContratos = todosOsContratos;
        }

        /// <summary>
        /// No extra fluent mapping is registered for VanOnlineApi here.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public VanOnlineApi ObterPor(int id)
        {
            // Yields null when no row has the id.
            return Executar(_empresaLogada.CompanyDb, db =>
              ObterTabela(db)
              .FirstOrDefault(x => x.Id == id));
        }
        
        public List<VanOnlineApi> ObterTodas()
        {
            return Executar(_empresaLogada.CompanyDb, db =>  ObterTabela(db).ToList());
        }
        
        public void Incluir(VanOnlineApi vanOnlineApi)
        {
            Incluir(_empresaLogada.CompanyDb,vanOnlineApi);
        }

        public void Atualizar(VanOnlineApi vanOnlineApi)
        {
            Atualizar(_empresaLogada.CompanyDb, vanOnlineApi);
        }

        public void Remover(VanOnlineApi vanOnlineApi)
        {
            Remover(_empresaLogada.CompanyDb, vanOnlineApi);
        }
        
        /// <summary>
        /// Returns an empty string when nothing references the id; otherwise one section per kind
        /// of link, each starting with a line break and two dashes, in the order collection
        /// contracts, payment contracts, reconciliation settings.
        /// </summary>
        public string ValidaVanVinculadaProcesso(int id)
        {
            var mensagem = string.Empty;
            
            // The lambda returns null only to give Executar a result type; that result is
            // discarded and the text leaves through the captured mensagem.
            Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                // Only contracts with IntegracaoVanApi set count; one pointing at the id with the
                // flag off is ignored.
                var contratosCobrancaBancaria = ObterTabela<ContratoBancario>(db)
                                                       .Where(x => x.VanApiCodigo == id && x.IntegracaoVanApi == true);

                var contratos = contratosCobrancaBancaria.ToList();

                if (contratos.Any())
                {
                    // Example: contracts with Codigo 3 and 7 give a line break followed by
                    // --Contratos de Cobrança Nº(s) [3,7] vinculados.
                    mensagem = "\n--Contratos de Cobrança Nº(s) [" + string.Join(",", contratos.Select(x => x.Codigo)) + "] vinculados";;
                }

                return (string)null;
            });
            
            Executar(_empresaLogada.CompanyDb, db =>
            {
                var mapping = new FluentMappingBuilder(db.MappingSchema);
                _todosOsContratos.MapearEstrutura(mapping); mapping.Build();
                
                var contratosPagamentos = ObterTabela<ContratoBancarioDePagamento>(db).Where(x => x.VanApiCodigo == id && x.IntegracaoVanApi == true);
                var contratosPgto = contratosPagamentos.ToList();
                
                if (contratosPgto.Any())
                {
                    // Appends after any collection-contract text, so the sections keep a fixed
                    // order in the message.
                    mensagem = string.IsNullOrEmpty(mensagem) ? "\n--Contratos de Pagamentos Nº(s) [" + string.Join(",", contratosPgto.Select(x => x.Codigo)) + "] vinculados" :
                        mensagem + "\n--Contratos de Pagamentos Nº(s) [" + string.Join(",", contratosPgto.Select(x => x.Codigo)) + "] vinculados";
                }

                var configuracoesExtrato = ObterTabela<ExtratoConfiguracao>(db).Where(x => x.VanApiCodigo == id && x.IntegracaoVanApi == true);
                var configuracoes = configuracoesExtrato.ToList();
                
                if (configuracoes.Any())
                {
                    // Lists the BancoCodigo of each matching configuration, not a contract code,
                    // so the section names banks.
                    mensagem = string.IsNullOrEmpty(mensagem) ? "\n--Conciliação bancárias dos bancos Nº(s) [" + string.Join(",", configuracoes.Select(x => x.BancoCodigo)) + "] vinculados" :
                    mensagem + "\n--Conciliação bancárias dos bancos Nº(s) [" + string.Join(",", configuracoes.Select(x => x.BancoCodigo)) + "] vinculados";
                }

                return (string)null;
            });
            
            return mensagem;
        }
    }
}
