/*
 * Reads exchange rates from the ORTT table of the logged-in company's database. Rates can be
 * fetched for one date, for one date and a set of currencies, or all at once.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.DetalhesDaEmpresa
{
    public class TodasAsTaxaDeCambio : Repositorio<TaxaDeCambio>, ITodasAsTaxaDeCambio
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodasAsTaxaDeCambio(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // RateDate is the only column mapped as a key, although the table holds one rate per
            // currency for each date.
            fluentMappingBuilder.Entity<TaxaDeCambio>().
                HasTableName("ORTT").
                Property(x => x.DataTaxa).HasColumnName("RateDate").IsPrimaryKey().
                Property(x => x.Moeda).HasColumnName("Currency").
                Property(x => x.Taxa).HasColumnName("Rate").
                Property(x => x.DataSource).HasColumnName("DataSource").
                Property(x => x.Usuario).HasColumnName("UserSign");
        }

        public List<TaxaDeCambio> ObterPor(List<string> moeda, DateTime dataTaxa)
        {
            // dataTaxa.Date drops the time part, so an argument at 15:30 still matches rows stored
            // at midnight of that day. The moeda list becomes an IN filter.
            return ObterPor(_empresaLogada.CompanyDb, t => moeda.Contains(t.Moeda) && t.DataTaxa == dataTaxa.Date);
        }

        public List<TaxaDeCambio> ObterPor(DateTime dataTaxa)
        {
            return ObterPor(_empresaLogada.CompanyDb, t => t.DataTaxa == dataTaxa.Date);
        }

        public List<TaxaDeCambio> ObterTodas()
        {
            return ObterTodas(_empresaLogada.CompanyDb);
        }
    }
}
