/*
 * Repository for VisaoFluxoTipoDeDocumento rows in the logged-in company's CompanyDb database,
 * plus a fixed catalogue of supported document objects. Updates and removals pass arrays like the
 * sibling repositories do. Inclusion goes through the base IncluirBook, and reading uses the base
 * ObterPor predicate overload. ObterTodos touches no database: it turns a hard-coded list of
 * ObjetoDeDocumentoEnum values into code and description pairs.
 */
using MeldeVel.Dominio.AnalisesFinanceiras.VisaosFluxo;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AnalisesFinanceiras.VisaosFluxo
{
    public class TodosOsVisaoFluxoTipoDeDocumento : Repositorio<VisaoFluxoTipoDeDocumento>, ITodosOsVisaoFluxoTipoDeDocumento
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodosOsVisaoFluxoTipoDeDocumento(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {

        }

        public void Atualizar(List<VisaoFluxoTipoDeDocumento> visaoFluxoTipoDeDocumentos)
        {
            Atualizar(_empresaLogada.CompanyDb, visaoFluxoTipoDeDocumentos.ToArray());
        }

        public void Incluir(List<VisaoFluxoTipoDeDocumento> visaoFluxoTipoDeDocumentos)
        {
            // Inserts go through the base class's IncluirBook rather than the Incluir overload
            // used elsewhere in these repositories. ToArray still throws first on a null list.
            IncluirBook(_empresaLogada.CompanyDb, visaoFluxoTipoDeDocumentos.ToArray());
        }

        public List<VisaoFluxoTipoDeDocumento> ObterPor(int visaoFluxoId)
        {
            // Uses the base ObterPor with a predicate instead of an Executar callback, so building
            // the returned list is left to the base class.
            return ObterPor(_empresaLogada.CompanyDb, c => c.VisaoFluxoId == visaoFluxoId);
        }

        /// <summary>
        /// Returns one entry for each listed enum value that is non-zero and has a non-empty name,
        /// in the list's order. Neither the company nor its database is consulted.
        /// </summary>
        public List<ObjetoDeDocumento> ObterTodos()
        {
            var objetosDeDocumento = new List<ObjetoDeDocumento>();

            var objetosDeDocumentoApoiados = new List<ObjetoDeDocumentoEnum>
                {
                    ObjetoDeDocumentoEnum.DevolucaoDeNotaFiscalDeSaida,
                    ObjetoDeDocumentoEnum.ContasAReceber,
                    ObjetoDeDocumentoEnum.NotaFiscalDeSaida,
                    ObjetoDeDocumentoEnum.NotaFiscalDeEntrada,
                    ObjetoDeDocumentoEnum.oJournalEntry,
                    ObjetoDeDocumentoEnum.DevolucaoDeNotaFiscalDeEntrada,
                    ObjetoDeDocumentoEnum.ContasAPagar,
                    ObjetoDeDocumentoEnum.AdiantamentoParaFornecedor,
                    ObjetoDeDocumentoEnum.TransacaoDeBoleto,
                    ObjetoDeDocumentoEnum.AdiantamentoDeCliente,
                    ObjetoDeDocumentoEnum.EntradaDeMercadorias,
                    ObjetoDeDocumentoEnum.SaidaDeMercadorias,
                    ObjetoDeDocumentoEnum.Entrega,
                    ObjetoDeDocumentoEnum.OrdemDeProducao,
                    ObjetoDeDocumentoEnum.Deposito,
                    ObjetoDeDocumentoEnum.DocumentoFiscalDeServico
                }
                .ToList();

            foreach (var objetoDeDocumentoApoiado in objetosDeDocumentoApoiados)
            {
                // Skips any listed member whose underlying value is zero, so no entry with Codigo
                // 0 is produced.
                if (objetoDeDocumentoApoiado == (ObjetoDeDocumentoEnum)0)
                    continue;

                var objetoDeDocumentoNome = TipoDeObjetosDoSapExtencao.ObterNome(objetoDeDocumentoApoiado);

                // Values that ObterNome maps to null or an empty string are dropped rather than
                // added with a blank description.
                if (string.IsNullOrEmpty(objetoDeDocumentoNome))
                    continue;

                // Codigo is the enum's integer value and Descricao the name from ObterNome. For
                // example, ContasAReceber gives Codigo (int)ContasAReceber paired with its name.
                objetosDeDocumento.Add(new ObjetoDeDocumento
                {
                    Codigo = (int)objetoDeDocumentoApoiado,
                    Descricao = objetoDeDocumentoNome
                });
            }

            return objetosDeDocumento;
        }

        public void Remover(List<VisaoFluxoTipoDeDocumento> visaoFluxoTipoDeDocumentos)
        {
            Remover(_empresaLogada.CompanyDb, visaoFluxoTipoDeDocumentos.ToArray());
        }
    }
}
