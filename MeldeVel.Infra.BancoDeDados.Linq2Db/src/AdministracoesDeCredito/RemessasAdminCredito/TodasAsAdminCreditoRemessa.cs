/*
 * Stores and reads credit-bureau remittance headers. Each public method takes the connection from
 * the injected addon at call time and passes it, with a predicate, to the generic repository
 * helpers. Every call therefore runs on whatever connection and transaction the addon and the
 * transaction control hold at that moment. Lookups filter by agreement (ConvenioId), status, date
 * or Codigo.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using System.Linq;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas;
using MeldeVel.Dominio.AdministracoesDeCredito.Remessas.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Integridade;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RemessasAdminCredito
{
    public class TodasAsAdminCreditoRemessa : Repositorio<AdminCreditoRemessa>, ITodasAsAdminCreditoRemessa
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        public TodasAsAdminCreditoRemessa(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder) { }

        public void Atualizar(AdminCreditoRemessa remessa)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, remessa);
        }

        public bool ExisteArquivoProcessado(string nomeDoArquivo, int contratoId)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
           {
               // True when at least one remittance of the agreement has this file name as
               // Descricao and a Status of 2; the same name under another agreement or status does
               // not count.
               return ObterTabela<AdminCreditoRemessa>(db).Count(r => r.ConvenioId == contratoId && r.Descricao == nomeDoArquivo && r.Status == 2) > 0;
           });
        }

        public int Incluir(AdminCreditoRemessa remessa)
        {
            // The identity value returned by the insert is converted to int and handed back to the
            // caller.
            return IncluirComIdentity(_bancoDeDadosAddon.BancoDeDados, remessa).To<int>();
        }

        public AdminCreditoRemessa ObterPor(int remessaId)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, c => c.Codigo == remessaId);
        }

        public List<AdminCreditoRemessa> ObterPor(int parametroId, RemessaCobrancaStatusEnum statusId)
        {
            // A statusId whose int value is 0 makes the second test true for every row, so it
            // lists all of the agreement's remittances; any other value must match Status exactly.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, s => s.ConvenioId == parametroId && (s.Status == (int)statusId || (int)statusId == 0));
        }

        public List<AdminCreditoRemessa> ObterPor(int parametroId, RemessaCobrancaStatusEnum statusId, DateTime data)
        {
            // Here the status must match exactly, with no 0 wildcard, and DataRemessa must fall
            // between data.FirstHour() and data.LastHour(), both inclusive.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, s => s.ConvenioId == parametroId && s.Status == (int)statusId && s.DataRemessa >= data.FirstHour() && s.DataRemessa <= data.LastHour());
        }

        public void Remover(AdminCreditoRemessa remessa)
        {
            // Deletes by Codigo alone; the other fields of the passed remittance are not used.
            Remover(_bancoDeDadosAddon.BancoDeDados, c => c.Codigo == remessa.Codigo);
        }

        public bool ExisteRemessasVinculadasAoConvenio(int convenioId)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                return ObterTabela<AdminCreditoRemessa>(db).Count(x => x.ConvenioId == convenioId) > 0;
            });
        }
    }
}
