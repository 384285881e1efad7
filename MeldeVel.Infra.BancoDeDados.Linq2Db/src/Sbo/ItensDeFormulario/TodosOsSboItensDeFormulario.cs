/*
 * Reads rows of table OCFW (code, description and the Postable flag) through Linq2Db for the
 * company the user is logged into. ObterTodos returns only rows whose flag is 'Y'. ObterPor backs
 * selection lists: it drops conditions that carry filters, builds a search expression from the
 * rest and returns the matching rows, or every row when there is no expression, sorted by Codigo.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.ItensDeFormulario;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.ItensDeFormulario
{
    public class TodosOsSboItensDeFormulario : Repositorio<SboItensDeFormulario>, ITodosOsSboItensDeFormulario,
        ITodasListaDeSelecao<SboItensDeFormulario>
    {
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// This is the Postable value that ObterTodos keeps; rows with any other value are left
        /// out.
        /// </summary>
        private const char SimOuNaoY = 'Y';

        public TodosOsSboItensDeFormulario(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) :
            base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // Codigo, mapped to CFWId, is the only column declared as a primary key.
            fluentMappingBuilder
                .Entity<SboItensDeFormulario>()
                .HasTableName("OCFW")
                .Property(p => p.Codigo).HasColumnName("CFWId").IsPrimaryKey()
                .Property(p => p.Descricao).HasColumnName("CFWName")
                .Property(p => p.ItemDaLinhaDoAtivo).HasColumnName("Postable");
        }

        public List<SboItensDeFormulario> ObterTodos()
        {
            return base.ObterPor(_empresaLogada.CompanyDb,
                (s => s.ItemDaLinhaDoAtivo.Equals(SimOuNaoY)));
        }

        public List<SboItensDeFormulario> ObterPor(string campoDePesquisa, string valorParaPesquisa,
            List<CondicaoListaDeSelecao> condicaoLista = null, string bancoDeDados = null)
        {
            // Keeps only the conditions whose Filtros list is empty. Filtros must be a
            // List<object> at runtime, or the cast throws. A null condicaoLista stays null and is
            // passed on as null.
            List<CondicaoListaDeSelecao> condicaoListaLocal =
                condicaoLista?.Where(x =>
                        !((List<object>) x.Filtros)
                        .Any())
                    .ToList();

            var expressao = ObterExpressao(campoDePesquisa, valorParaPesquisa, condicaoListaLocal);
            // Without a database name, the logged company's CompanyDb is used. A null expression
            // means there is no criterion, so the whole table is returned, still ordered by
            // Codigo.
            return ExecutarComTabela(bancoDeDados ?? _empresaLogada.CompanyDb,
                tabela => expressao == null
                    ? tabela.OrderBy(x => x.Codigo).ToList()
                    : tabela.Where(expressao).OrderBy(x => x.Codigo).ToList());
        }
    }
}
