/*
 * Reads holiday periods from the HLD1 table of the logged-in company's database. Each period
 * belongs to a holiday table code and has a start and an end date. Callers can find the period
 * that covers a date or list every period of a table.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.DetalhesDaEmpresa
{
    public class TodosOsDetalhesDoFeriado : Repositorio<DetalheDoFeriado>, ITodosOsDetalhesDoFeriado
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeDaTabela = "HLD1";

        public TodosOsDetalhesDoFeriado(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.
                Entity<DetalheDoFeriado>().
                    HasTableName(_nomeDaTabela).
                    HasColumn(f => f.CodigoDaTabelaDeFeriado).
                    HasColumn(f => f.DataDeInicio).
                    HasColumn(f => f.DataDoTermino).
                    HasColumn(f => f.Descricao).
                    Property(f => f.CodigoDaTabelaDeFeriado).HasColumnName("HldCode").
                    Property(f => f.DataDeInicio).HasColumnName("StrDate").
                    Property(f => f.DataDoTermino).HasColumnName("EndDate").
                    Property(f => f.Descricao).HasColumnName("Rmrks");
        }

        public DetalheDoFeriado ObterPorData(string codigoDaTabela, DateTime data)
        {
            // Both bounds are inclusive, so a date equal to the start or the end date matches. The
            // argument is compared with its time part, which is not truncated as it is in the
            // exchange-rate queries.
            return ObterSimplesPor(_empresaLogada.CompanyDb, f => f.CodigoDaTabelaDeFeriado == codigoDaTabela && f.DataDeInicio <= data && f.DataDoTermino >= data);
        }

        public List<DetalheDoFeriado> ObterTodosPor(string codigoDaTabela)
        {
            return ObterPor(_empresaLogada.CompanyDb, f => f.CodigoDaTabelaDeFeriado == codigoDaTabela).ToList();
        }
    }
}
