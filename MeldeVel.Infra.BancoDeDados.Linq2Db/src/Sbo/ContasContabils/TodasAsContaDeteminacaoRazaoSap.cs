/*
 * Reads ContaDeteminacaoRazaoSap rows through the shared Repositorio helpers: by period, as the
 * latest row, or all at once. Each method takes an optional database name and falls back to the
 * logged-in company's CompanyDb when it is null.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.ContasContabils
{
    public class TodasAsContaDeteminacaoRazaoSap : Repositorio<ContaDeteminacaoRazaoSap>, ITodasAsContaDeteminacaoRazaoSap
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodasAsContaDeteminacaoRazaoSap(IControleDeTransacao controleDeTransacao,
            IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }



        /// <summary>
        /// Matches Periodo as exact text.
        /// </summary>
        public ContaDeteminacaoRazaoSap ObterPor(string periodo,string bancoDeDados = null)
        {
            return ObterSimplesPor(bancoDeDados??_empresaLogada.CompanyDb, (c => c.Periodo == periodo));
        }

        /// <summary>
        /// Latest means the highest Codigo, not the highest Periodo, and an empty table yields the
        /// FirstOrDefault default.
        /// </summary>
        public ContaDeteminacaoRazaoSap ObterUltimoPeriodo(string bancoDeDados = null)
        {
            return ExecutarComTabela(bancoDeDados ?? _empresaLogada.CompanyDb, tabela =>
            {
                return tabela.OrderByDescending(x=>x.Codigo).FirstOrDefault();
            });
        }

        public List<ContaDeteminacaoRazaoSap> ObterTodasPor(string bancoDeDados = null)
        {
            return ObterTodos(bancoDeDados ?? _empresaLogada.CompanyDb);
        }
    }
    
}
