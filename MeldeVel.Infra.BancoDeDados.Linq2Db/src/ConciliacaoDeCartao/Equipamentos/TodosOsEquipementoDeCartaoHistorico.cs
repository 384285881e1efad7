/*
 * Stores and queries the history records of card equipment, always against the database of the
 * company logged in when each method runs. The mapping makes Codigo a database-generated identity
 * key and leaves StatusEquipamentoEnum unmapped. Reads can find the record whose period covers a
 * date range, or list all records of one equipment with the highest Codigo first. Writes turn the
 * given lists into arrays for the base insert, update and remove calls. One overload deletes every
 * record of an equipment directly in the database.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.Equipamentos;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.Equipamentos
{
public class TodosOsEquipementoDeCartaoHistorico : Repositorio<EquipamentoDeCartaoHistorico>, ITodosOsEquipementoDeCartaoHistorico
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeDaTabela = "EquipamentoDeCartaoHistorico".PrefixoDeTabela();

        public TodosOsEquipementoDeCartaoHistorico(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// IsIdentity lets the database assign Codigo on insert. Ignore keeps the enum property out
        /// of the table columns.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<EquipamentoDeCartaoHistorico>()
                .HasTableName(_nomeDaTabela)
                .Ignore(x => x.StatusEquipamentoEnum)
            .Property(p => p.Codigo)
                .IsPrimaryKey()
                .IsIdentity();
        }

        /// <summary>
        /// Matches a record that starts on or before dataInicio's date and is open-ended or ends on
        /// or after dataFinal's date. Time parts of both arguments are dropped. For example, a
        /// record starting on day 1 with no DataTermino matches a query for days 5 to 20. A record
        /// starting on day 1 and ending on day 15 does not match.
        /// </summary>
        public EquipamentoDeCartaoHistorico ObterPor(string equipamentoCodigo, DateTime dataInicio, DateTime dataFinal)
        {
            return ObterSimplesPor(_empresaLogada.CompanyDb, s =>
               s.EquipamentoCodigo == equipamentoCodigo
               &&
               s.DataInicio <= dataInicio.Date
               &&
               (
                   s.DataTermino == null
                   ||
                   s.DataTermino >= dataFinal.Date
               )
            );
        }

        /// <summary>
        /// Ordering by Codigo descending puts the most recently generated identity first.
        /// </summary>
        public List<EquipamentoDeCartaoHistorico> ObterPor(string equipamentoCodigo)
        {
            return Executar(_empresaLogada.CompanyDb, db => db.GetTable<EquipamentoDeCartaoHistorico>().Where(s => s.EquipamentoCodigo == equipamentoCodigo).OrderByDescending(x => x.Codigo).ToList());
        }

        public void Incluir(List<EquipamentoDeCartaoHistorico> historicos)
        {
            Incluir(_empresaLogada.CompanyDb, historicos.ToArray());
        }

        public void Atualizar(List<EquipamentoDeCartaoHistorico> historicos)
        {
            Atualizar(_empresaLogada.CompanyDb, historicos.ToArray());
        }

        public void Remover(List<EquipamentoDeCartaoHistorico> historicos)
        {
            Remover(_empresaLogada.CompanyDb, historicos.ToArray());
        }

        /// <summary>
        /// Issues one DELETE filtered by EquipamentoCodigo without loading the records first. The
        /// lambda returns null only because the helper expects a result.
        /// </summary>
        public void Remover(string equipamentoCodigo)
        {
            ExecutarComBancoETabela<EquipamentoDeCartaoHistorico>(_empresaLogada.CompanyDb, (db, tabela) =>
                {
                    tabela.Where(x => x.EquipamentoCodigo == equipamentoCodigo)
                        .Delete();

                    return null;
                }
            );
        }
    }
}
