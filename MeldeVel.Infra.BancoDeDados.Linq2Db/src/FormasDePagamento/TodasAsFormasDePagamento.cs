/*
 * Reads payment methods from a company database, defaulting to the logged-in company's database
 * when no name is given. Filters compare stored codes: the type and means enums become those codes
 * by setting them on a throwaway FormaDePagamento and reading back its code property, so the
 * enum-to-code translation stays in the domain entity. The type-based reads keep only rows whose
 * Ativo equals the Sim string, while the lookups by code and the search overload return inactive
 * rows too.
 */
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.FormasDePagamento
{
    public class TodasAsFormasDePagamento : Repositorio<Dominio.FormasDePagamento.FormaDePagamento>, ITodasAsFormasDePagamento, Dominio.Comum.ListaDeSelecao.ITodasListaDeSelecao<Dominio.FormasDePagamento.FormaDePagamento>
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodasAsFormasDePagamento(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        /// <summary>
        /// Exposes the protected mapping step to outside callers; as DefinirExtrutura is empty
        /// here, calling it adds no mappings.
        /// </summary>
        public void MapearEstrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            DefinirExtrutura(fluentMappingBuilder);
        }

        public List<Dominio.FormasDePagamento.FormaDePagamento> ObterPorTipo(TiposDaFormaDePagamento formaDePagamento, MeiosDaFormaDePagamento meioDePagamento, string bancoDeDados = null)
        {
            // A null database name falls back to the logged-in company's database.
            bancoDeDados = bancoDeDados ?? _empresaLogada.CompanyDb;
            return Executar(bancoDeDados, db =>
            {
                var query = ObterTabela<Dominio.FormasDePagamento.FormaDePagamento>(db).Where(s =>
                   s.CodigoDoTipoDePagamento == ObterTipoDePagamento(formaDePagamento) &&
                   (meioDePagamento == MeiosDaFormaDePagamento.Todas || ObterTipoDeFormaDePagamento(new List<MeiosDaFormaDePagamento> { meioDePagamento }).Contains(s.CodigoDoMeioDeDePagamento)) &&
                   s.Ativo == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim));

                return query.ToList();
            });
        }

        public List<Dominio.FormasDePagamento.FormaDePagamento> ObterPor(TiposDaFormaDePagamento formaDePagamento, List<MeiosDaFormaDePagamento> meioDePagamento, string bancoDeDados = null)
        {
            bancoDeDados = bancoDeDados ?? _empresaLogada.CompanyDb;
            return Executar(bancoDeDados, db =>
            {
                var query = ObterTabela<Dominio.FormasDePagamento.FormaDePagamento>(db).Where(s =>
                   s.CodigoDoTipoDePagamento == ObterTipoDePagamento(formaDePagamento) &&
                   ObterTipoDeFormaDePagamento(meioDePagamento).Contains(s.CodigoDoMeioDeDePagamento) &&
                   s.Ativo == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim));

                return query.ToList();
            });
        }


        public List<Dominio.FormasDePagamento.FormaDePagamento> ObterPorTipo(TiposDaFormaDePagamento formaDePagamento)
        {
            // Always queries the logged-in company's database and applies no means filter.
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var query = ObterTabela<Dominio.FormasDePagamento.FormaDePagamento>(db).Where(s =>
                    s.CodigoDoTipoDePagamento == ObterTipoDePagamento(formaDePagamento) &&
                    s.Ativo == SimNaoClasse.ParaSimNaoString(SimNaoEnum.Sim));

                return query.ToList();
            });
        }

        private string ObterTipoDePagamento(TiposDaFormaDePagamento formaDePagamento) => new Dominio.FormasDePagamento.FormaDePagamento { TipoDePagamento = formaDePagamento }.CodigoDoTipoDePagamento;

        private List<string> ObterTipoDeFormaDePagamento(List<MeiosDaFormaDePagamento> meiosDePagamento)
        {
            // Produces one code per input value, in the same order, keeping duplicates.
            var resultado = meiosDePagamento.Select(meioDePagamento => new Dominio.FormasDePagamento.FormaDePagamento { MeioDePagamento = meioDePagamento }.CodigoDoMeioDeDePagamento).ToList();

            return resultado;
        }

        public Dominio.FormasDePagamento.FormaDePagamento ObterPor(string codigo, string bancoDeDados = null)
        {
            bancoDeDados = bancoDeDados ?? _empresaLogada.CompanyDb;
            return Executar(bancoDeDados, db =>
            {
                var query = ObterTabela<Dominio.FormasDePagamento.FormaDePagamento>(db).Where(s => s.Codigo == codigo);
                // No Ativo filter is applied; returns null when no row has this code.
                return query.FirstOrDefault();
            });
        }

        public List<Dominio.FormasDePagamento.FormaDePagamento> ObterPor(List<string> codigos, string bancoDeDados = null)
        {
            bancoDeDados = bancoDeDados ?? _empresaLogada.CompanyDb;
            return Executar(bancoDeDados, db =>
            {
                // Matches any row whose Codigo is in the list, active or not; an empty list yields
                // an empty result.
                var query = ObterTabela<Dominio.FormasDePagamento.FormaDePagamento>(db).Where(s => codigos.Contains(s.Codigo));
                return query.ToList();
            });
        }
        public List<Dominio.FormasDePagamento.FormaDePagamento> ObterPor(string campoDePesquisa, string valorParaPesquisa, List<Dominio.Comum.ListaDeSelecao.CondicaoListaDeSelecao> condicaoLista = null, string bancoDeDados = null)
        {
            // When the expression is null the whole table is returned, with no Ativo filter.
            var expressao = ObterExpressao(campoDePesquisa, valorParaPesquisa, condicaoLista);

            var banco = bancoDeDados ?? _empresaLogada.CompanyDb;
            return Executar<List<Dominio.FormasDePagamento.FormaDePagamento>>(banco, db =>
            {
                var tabela = ObterTabela<Dominio.FormasDePagamento.FormaDePagamento>(db);

                if (expressao != null)
                {
                    return tabela.Where(expressao).ToList();
                }
                return tabela.ToList();
            });
        }
    }
}
