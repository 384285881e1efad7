/*
 * Repository for CustodiaDeChequeRetornoOcorrenciaMotivo rows, which hang off occurrences through
 * OcorrenciaId. Lookup and the id-based removal both take a list of occurrence ids and match rows
 * whose OcorrenciaId is in it, so the motives of several occurrences are read or deleted together.
 * Inserts and entity removals pass the list on as an array.
 */
using System.Collections.Generic;

using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Retornos;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.CustodiaDeCheques.Retornos
{
    public class TodasAsCustodiaDeChequeRetornoOcorrenciaMotivo : Repositorio<CustodiaDeChequeRetornoOcorrenciaMotivo>, ITodasAsCustodiaDeChequeRetornoOcorrenciaMotivo
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodasAsCustodiaDeChequeRetornoOcorrenciaMotivo(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public void Incluir(List<CustodiaDeChequeRetornoOcorrenciaMotivo> motivos)
        {
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, motivos.ToArray());
        }

        public List<CustodiaDeChequeRetornoOcorrenciaMotivo> ObterPor(List<int> ocorrenciaIds)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => ocorrenciaIds.Contains(c.OcorrenciaId));
        }

        public void Remover(List<CustodiaDeChequeRetornoOcorrenciaMotivo> motivos)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, motivos.ToArray());
        }

        public void Remover(List<int> ocorrenciaIds)
        {
            // Deletes by predicate, so callers holding only occurrence ids need not load the
            // motive rows first.
            Remover(_bancoDeDadosAddon.BancoDeDados, c => ocorrenciaIds.Contains(c.OcorrenciaId));
        }
    }
}
