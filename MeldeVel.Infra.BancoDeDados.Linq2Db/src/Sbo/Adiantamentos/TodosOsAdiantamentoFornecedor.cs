using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Adiantamentos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Adiantamentos
{
    /// <summary>
    /// Reads the suppliers' down payments (ODPO, lines in DPO15) in the logged company. A down
    /// payment is open while it is not cancelled and more was paid on it than was already applied
    /// to invoices; Saldo holds that difference.
    /// </summary>
    public class TodosOsAdiantamentoFornecedor : Repositorio<AdiantamentoFornecedor>, ITodosOsAdiantamentoFornecedor
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodosOsAdiantamentoFornecedor(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public List<AdiantamentoFornecedor> ObterAbertoPor(List<string> parceirosCodigos)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var adiantamentos = ObterTabela(db)
                    .Where(a => parceirosCodigos.Contains(a.ParceiroCodigo) && a.Cancelado == "N" && a.ValorPago > a.ValorBaixado)
                    .ToList();
                if (!adiantamentos.Any()) return adiantamentos;

                var documentosIds = adiantamentos.Select(a => a.DocumentoId).ToList();
                var linhas = ObterTabela<AdiantamentoFornecedorLinha>(db).Where(l => documentosIds.Contains(l.DocumentoId)).ToList();
                foreach (var adiantamento in adiantamentos)
                {
                    adiantamento.Linhas = linhas.Where(l => l.DocumentoId == adiantamento.DocumentoId).ToList();
                    adiantamento.Saldo = adiantamento.ValorPago - adiantamento.ValorBaixado;
                }
                return adiantamentos;
            });
        }
    }
}
