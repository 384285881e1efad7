/*
 * Reads and writes the financial-category rows tied to a VisaoFluxo, always in the logged
 * company's database. Reads filter by VisaoFluxoId. Writes hand the whole list to the Repositorio
 * base as an array in a single call.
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
    public class TodasAsVisaoFluxoCategoriaFinanceira : BancoDeDados.Repositorio<VisaoFluxoCategoriaFinanceira>, ITodasAsVisaoFluxoCategoriaFinanceira
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodasAsVisaoFluxoCategoriaFinanceira(IControleDeTransacao controleDeTransacao,
                                                    IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        { }

        /// <summary>
        /// Returns an empty list, never null, when the view has no categories, because ToList
        /// always produces a list.
        /// </summary>
        public List<VisaoFluxoCategoriaFinanceira> ObterPor(int visaoFluxoId)
        {
            return Executar(_empresaLogada.CompanyDb, db => ObterTabela(db).Where(x => x.VisaoFluxoId == visaoFluxoId).ToList());
        }

        /// <summary>
        /// List&lt;T&gt;.ToArray is an instance call, so a null list throws NullReferenceException
        /// before any database work, while an empty list reaches the base as an empty array.
        /// </summary>
        public void Incluir(List<VisaoFluxoCategoriaFinanceira> categorias)
        {
            Incluir(_empresaLogada.CompanyDb, categorias.ToArray());
        }

        public void Atualizar(List<VisaoFluxoCategoriaFinanceira> categorias)
        {
            Atualizar(_empresaLogada.CompanyDb, categorias.ToArray());
        }

        public void Remover(List<VisaoFluxoCategoriaFinanceira> categorias)
        {
            Remover(_empresaLogada.CompanyDb, categorias.ToArray());
        }
    }
}
