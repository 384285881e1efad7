/*
 * Looks up discount rows from table CDC1, mapping Codigo, NumeroDias and Percentual to CdcCode,
 * NumOfDays and Discount, for one code or for a list of codes.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Descontos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Descontos
{
    public class TodosOsSboDesconto : Repositorio<SboDesconto>,
        ITodosOsSboDesconto
    {
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;

        public TodosOsSboDesconto(IControleDeTransacao controleDeTransacao, IEmpresaDoSapConectada empresaDoSapConectada) : base(controleDeTransacao)
        {
            _empresaDoSapConectada = empresaDoSapConectada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder
                .Entity<SboDesconto>()
                .HasTableName("CDC1")
                .Property(c => c.Codigo)
                .HasColumnName("CdcCode")
                .Property(c => c.NumeroDias)
                .HasColumnName("NumOfDays")
                .Property(c => c.Percentual)
                .HasColumnName("Discount");
        }

        public List<SboDesconto> ObterPor(string codigo, string bancoDeDados = null)
        {
            // When bancoDeDados is null the connected SAP company's CompanyDb is queried; the
            // predicate is handed to the base repository's ObterPor.
            return ObterPor(bancoDeDados ?? _empresaDoSapConectada.CompanyDb, c => c.Codigo == codigo);
        }

        public List<SboDesconto> ObterPor(List<string> codigos, string bancoDeDados = null)
        {
            // Contains over the list is translated by linq2db into an IN condition on CdcCode.
            return ObterPor(bancoDeDados ?? _empresaDoSapConectada.CompanyDb, c => codigos.Contains(c.Codigo));
        }
    }
}
