/*
 * Stores the boleto layout formats attached to a contract in an environment-prefixed table. They
 * can be looked up by code, by format name or by contract. Inserts, updates and removals work on
 * whole lists. Inserts and updates turn the list into an array for the base class. Removal turns
 * it into a set of codes and deletes them with one query.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario
{
    public class TodosOsContratoBancarioLayoutBoleto : Repositorio<ContratoBancarioLayoutBoleto>, ITodosOsContratoBancarioLayoutBoleto
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        private readonly string _nomeDaTabela = "ContratoBancarioLayoutBoleto";

        public TodosOsContratoBancarioLayoutBoleto(IControleDeTransacao controleDeTransacao,
            ITipoDeAmbiente tipoDeAmbiente, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }
        /// <summary>
        /// Only the table name, the ignored stream and the identity key are declared. Every other
        /// property keeps the library's default mapping by property name.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<ContratoBancarioLayoutBoleto>()
                .HasTableName( _nomeDaTabela)
                .Ignore(p => p.FormatoStream)
                .Property<int>(p => p.Codigo).IsPrimaryKey().IsIdentity();

        }
        /// <summary>
        /// The code and the format name each pick one record. These overloads differ only by
        /// parameter type, so a call passing a string always takes the name lookup.
        /// </summary>
        public ContratoBancarioLayoutBoleto ObterPor(int codigo)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, s => s.Codigo == codigo);
        }
        public ContratoBancarioLayoutBoleto ObterPor(string nomeFormato)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, s => s.NomeFormato == nomeFormato);
        }

        /// <summary>
        /// Returns every format whose contract code matches, rather than a single record.
        /// </summary>
        public List<ContratoBancarioLayoutBoleto> ObterPorContrato(int contratoCodigo)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, s => s.ContratoCodigo == contratoCodigo);
        }

        /// <summary>
        /// Codes come from the identity column, so entities being inserted need no code set.
        /// </summary>
        public void Incluir(List<ContratoBancarioLayoutBoleto> contratoBancarioLayoutsBoleto)
        {
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, contratoBancarioLayoutsBoleto.ToArray());
        }

        public void Atualizar(List<ContratoBancarioLayoutBoleto> contratoBancarioLayoutsBoleto)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, contratoBancarioLayoutsBoleto.ToArray());
        }

        public void Remover(List<ContratoBancarioLayoutBoleto> contratoBancarioLayoutsBoleto)
        {
            // Only the codes are kept, so the delete filters by key. For example, items with codes
            // 3 and 7 delete rows 3 and 7 in one statement, whatever else differs in the passed
            // objects.
            var idsParaRemocao = contratoBancarioLayoutsBoleto.Select(x => x.Codigo).ToList();
            this.ExecutarComBancoETabela(_bancoDeDadosAddon.BancoDeDados, (db, tabela) =>
            {
                tabela.Where(x => idsParaRemocao.Contains(x.Codigo))
                    .Delete();
                return null;
            });
        }
    }
}
