/*
 * Sends every read, insert, update and delete of credit administration agreements to the generic
 * Repositorio base, giving each call the connection read from the injected addon at that moment.
 * Single lookups and deletes select rows by Codigo. Only agreement rows are handled here, and the
 * branch and layout repositories clear their own rows by the same code.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB.Mapping;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.ConveniosAdminCredito
{
    /// <summary>
    /// Repository for the credit administration agreements; Codigo is the identity key that the
    /// agreement's branches and layouts point to through ConvenioCodigo.
    /// </summary>
    public class TodosOsConvenioAdminCredito : Repositorio<ConvenioAdminCredito>, ITodosOsConvenioAdminCredito
    {
        /// <summary>
        /// Supplies the connection, and its BancoDeDados is read again on every call rather than
        /// kept.
        /// </summary>
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodosOsConvenioAdminCredito(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public List<ConvenioAdminCredito> ObterTodos()
        {
            return ObterTodos(_bancoDeDadosAddon.BancoDeDados);
        }

        public ConvenioAdminCredito ObterPor(int convenioId)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, c => c.Codigo == convenioId);
        }

        /// <summary>
        /// Converts whatever IncluirComIdentity returns to int through the To extension, so callers
        /// get the new key as an int.
        /// </summary>
        public int Incluir(ConvenioAdminCredito convenioAdminCredito)
        {
            return IncluirComIdentity(_bancoDeDadosAddon.BancoDeDados, convenioAdminCredito).To<int>();
        }

        public void Atualizar(ConvenioAdminCredito convenioAdminCredito)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, convenioAdminCredito);
        }

        public void RemoverPor(int convenioId)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, c => c.Codigo == convenioId);
        }
    }
}
