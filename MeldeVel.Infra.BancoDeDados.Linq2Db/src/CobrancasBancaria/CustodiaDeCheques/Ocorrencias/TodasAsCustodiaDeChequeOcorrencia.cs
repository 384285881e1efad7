/*
 * Repository for the occurrences recorded against a cheque custody entry. Each public method takes
 * the shared database from IBancoDeDadosAddon and hands it to an inherited Repositorio helper.
 * Updates and inserts take a whole list at once, and reads return every occurrence of one custody
 * entry. DefinirExtrutura adds no fluent mapping for this entity.
 */
using MeldeVel.Dominio.CobrancaBancaria.CustodiaDeCheques.Ocorrencias;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.CustodiaDeCheques.Ocorrencias
{
    public class TodasAsCustodiaDeChequeOcorrencia:Repositorio<CustodiaDeChequeOcorrencia>,ITodasAsCustodiaDeChequeOcorrencia
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodasAsCustodiaDeChequeOcorrencia(IControleDeTransacao controleDeTransacao,IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            
        }

        public void Atualizar(List<CustodiaDeChequeOcorrencia> custodiaDeChequeOcorrencia)
        {
            // The base write helpers take an array, so the list is copied with ToArray first.
            Atualizar(_bancoDeDadosAddon.BancoDeDados,custodiaDeChequeOcorrencia.ToArray());
        }

        public void Incluir(List<CustodiaDeChequeOcorrencia> custodiaDeChequeOcorrencia)
        {
            // Inserts go through the base IncluirBook rather than the base Incluir that the
            // contract repository uses.
            IncluirBook(_bancoDeDadosAddon.BancoDeDados,custodiaDeChequeOcorrencia.ToArray());
        }

        public List<CustodiaDeChequeOcorrencia> ObterPor(int custodiaDeChequeId)
        {
           // Returns all occurrences whose CustodiaDeChequeId matches, as a list from the base
           // ObterPor.
           return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.CustodiaDeChequeId == custodiaDeChequeId);
        }
    }
}
