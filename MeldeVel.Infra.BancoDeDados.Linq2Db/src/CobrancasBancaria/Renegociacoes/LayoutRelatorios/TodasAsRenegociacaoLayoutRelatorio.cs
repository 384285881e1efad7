/*
 * Stores and reads report layouts for renegotiations through the generic Repositorio base. Each
 * public method forwards to a base helper and passes the connection taken from the add-on at call
 * time. Reads fetch one layout by Codigo or all of them. Writes insert and return the new code,
 * update, or remove one layout.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.LayoutRelatorios;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.Renegociacoes.LayoutRelatorios
{
    public class TodasAsRenegociacaoLayoutRelatorio : Repositorio<RenegociacaoLayoutRelatorio>, ITodasAsRenegociacaoLayoutRelatorio
    {
        /// <summary>
        /// Supplies the database connection. It is read on every call rather than kept, so each
        /// operation uses the add-on's current BancoDeDados.
        /// </summary>
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodasAsRenegociacaoLayoutRelatorio(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) 
            : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        /// <summary>
        /// Registers nothing. The other repositories here set a table name, ignored members and an
        /// identity key in this method.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public RenegociacaoLayoutRelatorio ObterPor(int codigo)
        {
            // Finds a single layout by Codigo through the base's ObterSimplesPor.
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, r =>
                r.Codigo == codigo);
        }

        public List<RenegociacaoLayoutRelatorio> ObterTodas()
        {
            return ObterTodos(_bancoDeDadosAddon.BancoDeDados);
        }

        public int Incluir(RenegociacaoLayoutRelatorio renegociacaoLayoutRelatorio)
        {
            // Converts the value returned by IncluirComIdentity to int with the To extension. That
            // value is handed back to the caller as the new layout's code.
            return IncluirComIdentity(_bancoDeDadosAddon.BancoDeDados, renegociacaoLayoutRelatorio)
                .To<int>();
        }

        public void Atualizar(RenegociacaoLayoutRelatorio renegociacaoLayoutRelatorio)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, renegociacaoLayoutRelatorio);
        }

        public void RemoverPor(RenegociacaoLayoutRelatorio renegociacaoLayoutRelatorio)
        {
            // Removes the given entity instance, so the caller must already hold the layout it
            // wants deleted.
            Remover(_bancoDeDadosAddon.BancoDeDados, renegociacaoLayoutRelatorio);
        }
    }
}
