/*
 * Maps the boleto situations selected for a VisaoFluxo to rows in the logged company's database,
 * in the same pattern as the other VisaoFluxo child repositories. Reads filter on VisaoFluxoId,
 * and writes convert the list to an array for the base class.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.VisaosFluxo
{
    public class TodasAsVisaoFluxoSituacaoBoleto : BancoDeDados.Repositorio<VisaoFluxoSituacaoBoleto>, ITodasAsVisaoFluxoSituacaoBoleto
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodasAsVisaoFluxoSituacaoBoleto(IControleDeTransacao controleDeTransacao,
                                               IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        { }

        /// <summary>
        /// The query is materialized inside Executar, so the returned list needs no further
        /// database access.
        /// </summary>
        public List<VisaoFluxoSituacaoBoleto> ObterPor(int visaoFluxoId)
        {
            return Executar(_empresaLogada.CompanyDb, db => ObterTabela(db).Where(x => x.VisaoFluxoId == visaoFluxoId).ToList());
        }

        public void Incluir(List<VisaoFluxoSituacaoBoleto> situacoesBoleto)
        {
            Incluir(_empresaLogada.CompanyDb, situacoesBoleto.ToArray());
        }

        public void Atualizar(List<VisaoFluxoSituacaoBoleto> situacoesBoleto)
        {
            Atualizar(_empresaLogada.CompanyDb, situacoesBoleto.ToArray());
        }

        /// <summary>
        /// Takes entity objects rather than ids; ObterPor with the same view id returns a list in
        /// that form.
        /// </summary>
        public void Remover(List<VisaoFluxoSituacaoBoleto> situacoesBoleto)
        {
            Remover(_empresaLogada.CompanyDb, situacoesBoleto.ToArray());
        }
    }
}
