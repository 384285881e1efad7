using MeldeVel.Dominio.AdministracoesDeCredito.Remessas.DadosCadastrais;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RemessasAdminCredito.DadosCadastrais
{
    /// <summary>
    /// Repository for the partner-data remittances sent to the credit administrator, kept like
    /// TodasAsAdminCreditoRemessa: Codigo is the identity key, ConvenioId the agreement.
    /// </summary>
    public class TodasAsAdminCreditoRemessaDadosCadastrais : Repositorio<AdminCreditoRemessaDadosParceiros>, ITodasAsRemessaDadosParceiros
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodasAsAdminCreditoRemessaDadosCadastrais(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public AdminCreditoRemessaDadosParceiros ObterPor(int remessaId)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, c => c.Codigo == remessaId);
        }

        /// <summary>
        /// A status of zero (NaoInformado) switches the status filter off.
        /// </summary>
        public List<AdminCreditoRemessaDadosParceiros> ObterPor(int convenioId, RemessaCobrancaStatusEnum statusId)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, s => s.ConvenioId == convenioId && (s.Status == (int)statusId || (int)statusId == 0));
        }

        /// <summary>
        /// Only the remittances of that day (from its first to its last hour) match.
        /// </summary>
        public List<AdminCreditoRemessaDadosParceiros> ObterPor(int convenioId, RemessaCobrancaStatusEnum statusId, DateTime data)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, s => s.ConvenioId == convenioId && s.Status == (int)statusId && s.DataRemessa >= data.FirstHour() && s.DataRemessa <= data.LastHour());
        }

        public int Incluir(AdminCreditoRemessaDadosParceiros remessa)
        {
            return IncluirComIdentity(_bancoDeDadosAddon.BancoDeDados, remessa).To<int>();
        }

        public void Atualizar(AdminCreditoRemessaDadosParceiros remessa)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, remessa);
        }

        public void Remover(AdminCreditoRemessaDadosParceiros remessa)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, c => c.Codigo == remessa.Codigo);
        }

        /// <summary>
        /// A file counts as processed only in a remittance of the same agreement in status 2
        /// (Processada).
        /// </summary>
        public bool ExisteArquivoProcessado(string nomeDoArquivo, int convenioId)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
                ObterTabela<AdminCreditoRemessaDadosParceiros>(db).Count(r => r.ConvenioId == convenioId && r.Descricao == nomeDoArquivo && r.Status == (int)RemessaCobrancaStatusEnum.Processada) > 0);
        }

        public bool ExisteRemessasVinculadasAoConvenio(int convenioId)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
                ObterTabela<AdminCreditoRemessaDadosParceiros>(db).Count(x => x.ConvenioId == convenioId) > 0);
        }
    }
}
