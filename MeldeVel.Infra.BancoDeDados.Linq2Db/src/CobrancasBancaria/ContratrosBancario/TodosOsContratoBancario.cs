/*
 * Reads and writes bank contract records through linq2db, always against the database named by the
 * injected add-on, and also serves selection-list searches. Plain reads and writes hand off to the
 * inherited repository helpers, while two partial updates change only chosen columns of the
 * contract whose code matches. The filtered searches run up to two queries inside one
 * ExecutarComBancoETabela call: one for contracts matching the combined filters and, when company
 * ids are supplied, one for contracts linked to those companies through ContratoBancarioEmpresa.
 * The two results are merged by contract code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario.Filtros;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario
{
    public class TodosOsContratoBancario : Repositorio<Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario>, ITodosOsContratoBancario, ITodasListaDeSelecao<Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario>
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        private readonly ITodasAsEmpresaLocal _todasAsEmpresaLocal;
        /// <summary>
        /// Shared across calls: CombinarExpressaoComBancoDeDados sets its BancoDeDados property
        /// before each use, so the last database name stays on this object.
        /// </summary>
        private readonly IFiltroEmpresaLocalPorBancoDados _filtroEmpresaLocalPorBancoDados;
        public TodosOsContratoBancario(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon, ITodasAsEmpresaLocal todasAsEmpresaLocal, IFiltroEmpresaLocalPorBancoDados filtroEmpresaLocalPorBancoDados) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _todasAsEmpresaLocal = todasAsEmpresaLocal;
            _filtroEmpresaLocalPorBancoDados = filtroEmpresaLocalPorBancoDados;
        }

        /// <summary>
        /// No fluent mapping is added for this entity here.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public List<Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario> ObterTodos()
        {
            return ExecutarComTabela(_bancoDeDadosAddon.BancoDeDados, tabela =>
            {
                // Contracts come back in ascending Codigo order.
                return tabela.OrderBy(x => x.Codigo).ToList();
            });
        }

        public Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario ObterPor(int codigo)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, c => c.Codigo == codigo);
        }

        public int Incluir(Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario contratoBancario)
        {
            var resultado = IncluirComIdentity(_bancoDeDadosAddon.BancoDeDados, contratoBancario);
            // Convert.ToInt32 accepts whatever numeric type the identity comes back as. A value
            // outside the int range throws OverflowException.
            return Convert.ToInt32(resultado);
        }

        public void Atualizar(Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario contratoBancario)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, contratoBancario);
        }

        public void Remover(Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario contratoBancario)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, contratoBancario);
        }

        public void AtualizarProximoNossoNumero(Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario contratoBancario)
        {
            // Only ProximoNossoNumero is written, for the rows whose Codigo matches, so other
            // columns keep their stored values. No matching row means zero rows are updated and
            // nothing is thrown.
            ExecutarComBancoETabela(_bancoDeDadosAddon.BancoDeDados, (db, tabela) =>
            {
                tabela.Where(f => f.Codigo == contratoBancario.Codigo)
                    .Set(p => p.ProximoNossoNumero, contratoBancario.ProximoNossoNumero)
                    .Update();

                // The callback must return a value, and the caller ignores it.
                return null;
            });
        }
        public void AtualizarDadosApi(Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario contrato)
        {
            ExecutarComBancoETabela(_bancoDeDadosAddon.BancoDeDados, (db, tabela) =>
            {
                // Only the three API fields are written. The rest of the passed contract is not
                // saved.
                tabela.Where(f => f.Codigo == contrato.Codigo)
                    .Set(p => p.TokenApi, contrato.TokenApi)
                    .Set(p => p.ValidadeTokenApi, contrato.ValidadeTokenApi)
                    .Set(p => p.ChaveAutenticacao3Api, contrato.ChaveAutenticacao3Api)
                    .Update();
                return null;
            });
        }

        public List<Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario> ObterPor(string campoDePesquisa, string valorParaPesquisa,
            List<CondicaoListaDeSelecao>? condicaoLista = null, string? bancoDeDados = null)
        {
            // Conditions without filter objects go into the search expression. Conditions that
            // carry filters are handled below, and a null condicaoLista leaves both lists null.
            var listaCondicaoDatabase = condicaoLista?.Where(x => !x.Filtros.Any()).ToList();
            var expressaoCondicao = ObterExpressao(campoDePesquisa, valorParaPesquisa, listaCondicaoDatabase);
            // The database restriction is added to the main query only. The company-linked query
            // below uses expressaoCondicao, which does not include it.
            var expressao = CombinarExpressaoComBancoDeDados(bancoDeDados, expressaoCondicao);
            
            Expression<Func<Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario, bool>> expressaoContratoFiltros = null;
            
            var listaDeCondicoesComFiltros = condicaoLista?.Where(x => x.Filtros.Any()).ToList();
            var empresaIds = new List<int>();

            listaDeCondicoesComFiltros?.ForEach(c =>
            {
                c.Filtros.ForEach(f =>
                {
                    // Company-id filters add no expression here. Their ids widen the result
                    // through the second query instead.
                    if (f is IFiltroContratoBancarioPorEmpresaIds filtroContrato)
                    {
                        empresaIds.AddRange(filtroContrato.EmpresaIds);
                    }
                    else
                    {
                        // Any other filter is cast to IFiltroContratoBancario, so a filter of
                        // another type throws InvalidCastException.
                        Expression<Func<Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario, bool>>? expressaoFiltro = ((IFiltroContratoBancario)f).ObterExpressaoParaFiltro();
                        if(expressaoFiltro != null)
                        {
                            expressao = expressao != null ? expressao.CombinarComAClausulaAnd(expressaoFiltro) : expressaoFiltro;
                            // This value gathers only the non-company filters seen so far,
                            // without the text search or database restriction.
                            expressaoContratoFiltros = expressaoContratoFiltros != null ? expressaoContratoFiltros.CombinarComAClausulaAnd(expressaoFiltro) : expressaoFiltro;
                        }
                    }
                });
            });
            
            return ExecutarComBancoETabela(_bancoDeDadosAddon.BancoDeDados,
                (db, tabela) =>
            {
                // With no conditions, no filters and no database name, expressao stays null and
                // every contract is read.
                var contratos = expressao == null ? tabela.OrderBy(x => x.Codigo).ToList() : tabela.Where(expressao).OrderBy(x => x.Codigo).ToList();
                var outrosContratos = new List<Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario>();
                if (empresaIds.Any())
                {
                    var contratoBancarioEmpresas = ObterTabela<ContratoBancarioEmpresa>(db).Where(x => empresaIds.Contains(x.EmpresaCodigo)).ToList();
                    var contratoIds = contratoBancarioEmpresas.Select(x => x.ContratoCodigo).ToList();
                    // Example: if the main query finds contracts 1 and 3, and empresaIds [7] links
                    // to contracts 3 and 5 that also pass the search and the other filters, the
                    // result is 1, 3, 5.
                    Expression<Func<Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario, bool>> expressaoOutrosContratos = s => contratoIds.Contains(s.Codigo);
                    expressaoOutrosContratos = expressaoCondicao == null ? expressaoOutrosContratos : expressaoOutrosContratos.CombinarComAClausulaAnd(expressaoCondicao);
                    expressaoOutrosContratos = expressaoContratoFiltros != null ? expressaoOutrosContratos.CombinarComAClausulaAnd(expressaoContratoFiltros) : expressaoOutrosContratos;
                    outrosContratos = tabela.Where(expressaoOutrosContratos).ToList();
                }

                // Contracts found by both queries are kept once, by Codigo. The list is sorted
                // again because the added ones are appended at the end.
                contratos.AddRange(outrosContratos.ToList().Where(x => !contratos.Select(c => c.Codigo).ToList().Contains(x.Codigo)));
                return contratos.OrderBy(x => x.Codigo).ToList();
            });
        }
        
                private Expression<Func<Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario, bool>>? CombinarExpressaoComBancoDeDados(
            string? bancoDeDados,
            Expression<Func<Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario, bool>>? expressao)
        {
            // A null or empty name returns the expression unchanged, with no company lookup.
            if (string.IsNullOrEmpty(bancoDeDados)) return expressao;

            _filtroEmpresaLocalPorBancoDados.BancoDeDados = bancoDeDados;
            // Loads the local companies of the named database. Their codes are then compared with
            // each contract's EmpresaId.
            var empresaLocais = _todasAsEmpresaLocal.ObterPor(_filtroEmpresaLocalPorBancoDados);
            var empresasIds = empresaLocais.Select(x => x.Codigo).ToList();

            // If no local company is found, empresasIds is empty and the restriction matches no
            // contract.
            if (expressao == null)
            {
                expressao = s => empresasIds.Contains(s.EmpresaId);
            }
            else
            {
                expressao = expressao.CombinarComAClausulaAnd(s => empresasIds.Contains(s.EmpresaId));
            }
            return expressao;
        }

        public List<Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario> ObterPor(
            params IFiltroContratoBancario[] filtros)
        {
            // Built from all filters, the company-id filter included, so the main query also
            // applies whatever expression that filter returns.
            var filtrosContrato = MontaExpressaoDeFiltroParaContrato(filtros);
            // Matches the exact runtime type, so a derived class is not picked up, and only the
            // first such filter is used. The other ObterPor overload instead checks the interface
            // and collects ids from every matching filter.
            var filtroEmpresa = (IFiltroContratoBancarioPorEmpresaIds)filtros.FirstOrDefault(x => x.GetType() == typeof(FiltroContratoBancarioPorEmpresaIds));
            var empresaIds = new List<int>();
            if (filtroEmpresa != null)
            {
                empresaIds.AddRange(filtroEmpresa.EmpresaIds);
            }

            return ExecutarComBancoETabela(_bancoDeDadosAddon.BancoDeDados, (db, tabela) =>
            {
                var contratos = filtrosContrato == null ? tabela.OrderBy(x => x.Codigo).ToList() : tabela.Where(filtrosContrato).OrderBy(x => x.Codigo).ToList();
                List<Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario> outrosContratos = new List<Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario>();
                if (empresaIds.Any())
                {
                    var contratoBancarioEmpresas = ObterTabela<ContratoBancarioEmpresa>(db).Where(x => empresaIds.Contains(x.EmpresaCodigo)).ToList();
                    var contratoIds = contratoBancarioEmpresas.Select(x => x.ContratoCodigo).ToList();
                    // The second query uses every non-company filter together with the linked
                    // contract codes, so it narrows only inside those companies.
                    var outrosFiltros = filtros.Where(x => x.GetType() != typeof(FiltroContratoBancarioPorEmpresaIds)).ToList();
                    Expression<Func<Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario, bool>> filtrosContratoSemEmpresa = MontaExpressaoDeFiltroParaContrato(outrosFiltros);
                    // The cast gives the conditional a single expression type when no other filter
                    // yields an expression.
                    var expressao = filtrosContratoSemEmpresa != null ? filtrosContratoSemEmpresa.CombinarComAClausulaAnd(x => contratoIds.Contains(x.Codigo)) :
                        (Expression<Func<Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario, bool>>)(s => contratoIds.Contains(s.Codigo));

                    outrosContratos = tabela.Where(expressao).ToList();
                }

                contratos.AddRange(outrosContratos.ToList().Where(x => !contratos.Select(c => c.Codigo).ToList().Contains(x.Codigo)));
                return contratos.OrderBy(x => x.Codigo).ToList();
            });
        }

        /// <summary>
        /// Returns null when there are no filters or every filter returns a null expression.
        /// Example: three filters where the second yields null give the first and third combined
        /// with CombinarComAClausulaAnd.
        /// </summary>
        private static Expression<Func<Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario, bool>>? MontaExpressaoDeFiltroParaContrato(IEnumerable<IFiltroContratoBancario> filtros)
        {
            Expression<Func<Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario, bool>>? aux = null;
            foreach (var filtro in filtros)
            {
                Expression<Func<Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario, bool>>? expressaoFiltro = filtro.ObterExpressaoParaFiltro();
                if (expressaoFiltro != null) aux = aux != null ? aux.CombinarComAClausulaAnd(expressaoFiltro) : expressaoFiltro;
            }

            return aux;
        }

        public List<Dominio.CobrancaBancaria.ContratrosBancario.ContratoBancario> ObterTodosPor(int certificadoApiId)
        {
            // Matches on the CertificadoApi column, ordered however the inherited ObterPor returns
            // rows.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.CertificadoApi == certificadoApiId);
        }

        public bool ExistemContratosComCertificado(int certificadoApiId)
        {
            // Counts by loading the full list of matching contracts.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.CertificadoApi == certificadoApiId).Count > 0;
        }
    }
}
