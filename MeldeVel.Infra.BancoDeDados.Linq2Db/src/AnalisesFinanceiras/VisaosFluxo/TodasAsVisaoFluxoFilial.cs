/*
 * Keeps the branch (filial) rows linked to a VisaoFluxo in the logged company's database. One read
 * goes by view id, and list-based insert, update and delete delegate to
 * Repositorio<VisaoFluxoFilial>.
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
    public class TodasAsVisaoFluxoFilial : BancoDeDados.Repositorio<VisaoFluxoFilial>, ITodasAsVisaoFluxoFilial
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodasAsVisaoFluxoFilial(IControleDeTransacao controleDeTransacao,
                                                    IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        { }

        /// <summary>
        /// A view id with no linked branches yields an empty list.
        /// </summary>
        public List<VisaoFluxoFilial> ObterPor(int visaoFluxoId)
        {
            return Executar(_empresaLogada.CompanyDb, db => ObterTabela(db).Where(x => x.VisaoFluxoId == visaoFluxoId).ToList());
        }

        /// <summary>
        /// The whole list goes to the base in one call; a null list throws NullReferenceException
        /// at ToArray.
        /// </summary>
        public void Incluir(List<VisaoFluxoFilial> filiais)
        {
            Incluir(_empresaLogada.CompanyDb, filiais.ToArray());
        }

        public void Atualizar(List<VisaoFluxoFilial> filiais)
        {
            Atualizar(_empresaLogada.CompanyDb, filiais.ToArray());
        }

        public void Remover(List<VisaoFluxoFilial> filiais)
        {
            Remover(_empresaLogada.CompanyDb, filiais.ToArray());
        }
    }
}
