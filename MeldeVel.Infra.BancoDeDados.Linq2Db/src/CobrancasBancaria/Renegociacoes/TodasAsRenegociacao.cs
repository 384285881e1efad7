/*
 * Reads and writes renegotiation records with Linq2Db, always against the connection held by the
 * database addon and always through the base repository's Executar and ObterTabela helpers.
 * DefinirExtrutura maps the entity to its environment-prefixed table and also registers the
 * local-company mapping on the same builder, which the open-renegotiation join needs. Filtered
 * reads AND together the expressions returned by filter objects. Reflection turns an entity, and
 * optionally its company, into field lists and name-to-value dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.EmpresasLocal;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Renegociacoes
{
    public class TodasAsRenegociacao : Repositorio<Renegociacao>, ITodasAsRenegociacao
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        private readonly IEmpresaLocalLogada _empresaLocalLogada;
        private readonly TodasAsEmpresaLocal _todasAsEmpresaLocal;
        /// <summary>
        /// The table name starts as the bare name, and the constructor replaces it with the
        /// prefixed one. The mapping reads whatever value the field holds when DefinirExtrutura
        /// runs.
        /// </summary>
        private readonly string _nomeTabela = "Renegociacao";

        public TodasAsRenegociacao(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon,
            IEmpresaLocalLogada empresaLocalLogada, ITipoDeAmbiente tipoDeAmbiente, TodasAsEmpresaLocal todasAsEmpresaLocal) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _empresaLocalLogada = empresaLocalLogada;
            _todasAsEmpresaLocal = todasAsEmpresaLocal;
            // The prefix comes from the environment, so different environments resolve this entity
            // to differently named tables.
            _nomeTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeTabela);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // Ignored properties get no column. Codigo is the primary key and an identity column,
            // so the database generates it on insert, and Adicionar returns that generated value.
            fluentMappingBuilder.Entity<Renegociacao>()
                .HasTableName(_nomeTabela)
                .Ignore(c => c.Propostas)
                .Ignore(c => c.ParcelaRenegociadas)
                .Ignore(c => c.Status)
                .Ignore(c => c.Historicos)
                .Ignore(c => c.FormaDePagamentoProposta)
                .Ignore(c => c.EmpresaCombo)
                .Ignore(c => c.FilialCombo)
                .Ignore(c => c.StatusCombo)
                .Ignore(c => c.ParceiroCombo)
                .Ignore(c => c.FormaDePagamentoCombo)
                .Ignore(c => c.RenegociacaoComErro)
                .Property(c => c.Codigo).IsPrimaryKey().IsIdentity();
            
            // The local-company entity goes on the same builder so that ObterTabela<EmpresaLocal>
            // in ExisteRenegociacaoEmAberto resolves to a mapped table.
            _todasAsEmpresaLocal.MapearEstrutura(fluentMappingBuilder);
        }

        public List<Renegociacao> ObterPor(IFiltroRenegociacao[] filtros)
        {
            // The combined expression is built once, before the query. It is null when no filter
            // supplies an expression, which includes an empty array, and in that case every row is
            // returned.
            var expressaoDeFiltros = MontaExpressaoDeFiltro(filtros);

            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                var queryable = ObterTabela<Renegociacao>(db)
                    .Select(renegociacao => renegociacao);

                return expressaoDeFiltros != null ? queryable.Where(expressaoDeFiltros).ToList() : queryable.ToList();
            });
        }

        public List<Renegociacao> ObterPor(List<int> renegociacaoIds, StatusRenegociacaoEnum status)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                var queryable = ObterTabela<Renegociacao>(db)
                    .Where(c => renegociacaoIds.Contains(c.Codigo) && c.StatusId == (int)status);

                return queryable.ToList();
            });
        }
        
        public Renegociacao ObterPor(int codigo)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                var queryable = ObterTabela<Renegociacao>(db)
                    .Where(c => c.Codigo == codigo);

                // Returns null when no row has the given code.
                return queryable.FirstOrDefault();
            });
        }

        /// <summary>
        /// Folds the filters left to right and skips any that return null. For example, with
        /// filters A, B and C where B yields null, the result is A AND C.
        /// </summary>
        private Expression<Func<Renegociacao, bool>> MontaExpressaoDeFiltro(IFiltroRenegociacao[] filtros)
        {
            Expression<Func<Renegociacao, bool>> expressaoDeFiltro = null;
            foreach (var filtro in filtros)
            {
                var expressaoFiltro = filtro.ObterExpressaoParaFiltro();
                if (expressaoFiltro != null)
                    expressaoDeFiltro = expressaoDeFiltro != null
                        ? expressaoDeFiltro.CombinarComAClausulaAnd(expressaoFiltro)
                        : expressaoFiltro;
            }

            return expressaoDeFiltro;
        }
        
        public void Atualizar(List<Renegociacao> renegociacoes)
        {
            // Both overloads go to the base Atualizar with an array, so a single entity is wrapped
            // in a one-element array.
            Atualizar(_bancoDeDadosAddon.BancoDeDados, renegociacoes.ToArray());
        }
        
        public void Atualizar(Renegociacao renegociacao)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, new [] {renegociacao});
        }

        public int Adicionar(Renegociacao renegociacao)
        {
            var codigo = IncluirComIdentity(_bancoDeDadosAddon.BancoDeDados, renegociacao);
            // The base helper returns the generated identity, which is converted to int here, and
            // Convert throws if that value does not fit in an int.
            return Convert.ToInt32(codigo);
        }

        public void RemoverPor(int codigo)
        {
            Executar(_bancoDeDadosAddon.BancoDeDados, db =>
                ObterTabela<Renegociacao>(db).Where(c => c.Codigo == codigo).Delete());
        }

        public void RemoverPor(Renegociacao renegociacao)
        {
            // Only Codigo is used, so the delete matches by key and ignores every other property.
            Executar(_bancoDeDadosAddon.BancoDeDados, db =>
                ObterTabela<Renegociacao>(db).Where(c => c.Codigo == renegociacao.Codigo).Delete());
        }

        public List<KeyValuePair<string, string>> ObterCampos(Renegociacao renegociacao = null, bool somenteRenegociacao = false)
        {
            // With no entity, a fresh instance supplies the property list. GetType gives the
            // runtime type, so a derived instance adds its own properties.
            renegociacao ??= new Renegociacao();
            var camposParaIgnorar = new List<string> {"Propostas", "ParcelaRenegociadas", "Historicos", "Status"};

            var properties = renegociacao.GetType().GetProperties();
            // Each entry has the property name as both key and value. Navigation and status
            // properties are left out.
            var camposDaRenegociacao = properties
                .ToDictionary(c => c.Name, c => c.Name)
                .ToList()
                .Where(c => !camposParaIgnorar.Contains(c.Key)).ToList();
            
            // When the flag is set, the two company fields below are not appended.
            if (somenteRenegociacao) return camposDaRenegociacao;
            
            var nomeEmpresa = new KeyValuePair<string, string>("NomeDaEmpresa", "NomeDaEmpresa");
            var bancoDeDados = new KeyValuePair<string, string>("BancoDeDados", "BancoDeDados");
            camposDaRenegociacao.Add(nomeEmpresa);
            camposDaRenegociacao.Add(bancoDeDados);
            return camposDaRenegociacao;
        }

        public Dictionary<string, dynamic> ObterCamposDaRenegociacaoEValor(Renegociacao renegociacao, EmpresaLocal empresaLocal, bool somenteRenegociacao = false)
        {
            var camposDaRenegociacao = ObterCampos(renegociacao, somenteRenegociacao);

            var renegociacaoDictionary = new Dictionary<string, dynamic>();
            foreach (var campo in camposDaRenegociacao)
            {
                // Each field name is looked up on the renegotiation, and names it lacks, such as
                // the appended company fields, are skipped in this pass.
                var value = renegociacao.GetType().GetProperty(campo.Key);
                if (value != null && !renegociacaoDictionary.ContainsKey(value.Name))
                    renegociacaoDictionary.Add(campo.Key, value.GetValue(renegociacao));
            }
            
            if (somenteRenegociacao) return renegociacaoDictionary;
            // The second pass takes from empresaLocal only names not already filled, so the
            // renegotiation's value wins when both share a name. A null empresaLocal adds nothing.
            foreach (var campo in camposDaRenegociacao)
            {
                var value = empresaLocal?.GetType().GetProperty(campo.Key);
                if (value != null && !renegociacaoDictionary.ContainsKey(value.Name))
                    renegociacaoDictionary.Add(campo.Key, value.GetValue(empresaLocal));
            }
            
            return renegociacaoDictionary;
        }
        
        public bool ExisteRenegociacaoEmAberto()
        {
            // Only EmAndamento counts as open.
            var statusRenegociacaoAberto = new List<int>
            {
                StatusRenegociacaoEnum.EmAndamento.To<int>()
            };

            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                var tabelaRenegociacao = ObterTabela<Renegociacao>(db);
                var tabelaEmpresaLocal = ObterTabela<EmpresaLocal>(db);
                Expression<Func<Renegociacao, EmpresaLocal, bool>> joinCondition = (reneg, empresa) => reneg.EmpresaId == empresa.Codigo;
                // The inner join drops renegotiations that have no matching company, and the
                // filter keeps only companies in the logged-in company's database.
                var query = tabelaRenegociacao.InnerJoin(tabelaEmpresaLocal,joinCondition, 
                        (reneg, empresa) => new { reneg, empresa })
                    .Where(renegociacao => renegociacao.empresa.BancoDeDados == _empresaLocalLogada.BancoDeDados).Select(renegociacao => renegociacao.reneg);

                // Count with the status condition is compared to zero, so one open renegotiation
                // is enough to return true.
                return query.Count(renegociacao => statusRenegociacaoAberto.Contains(renegociacao.StatusId)) > 0;
            });
        }
    }
}
