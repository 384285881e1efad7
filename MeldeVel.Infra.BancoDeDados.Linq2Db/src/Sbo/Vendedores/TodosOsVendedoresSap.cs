/*
 * Reads salespeople from the OSLP table and maps SlpCode, SlpName and Active onto VendedorSap,
 * with SlpCode as primary key and identity. Each lookup chooses the database the same way: the
 * BancoDeDados of the EmpresaLocal passed in, or the logged-in company's CompanyDb when the
 * argument is null. It then hands a predicate, or none, to the inherited query helpers.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Vendedores;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Vendedores
{
    public class TodosOsVendedoresSap : Repositorio<VendedorSap>, ITodosOsVendedoresSap
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeDaTabela = "OSLP";

        public TodosOsVendedoresSap(IControleDeTransacao controleDeTransacao,
            IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        public List<VendedorSap> ObterPor(List<int> codigos, EmpresaLocal empresaLocal = null)
        {
            // The predicate keeps only rows whose code appears in codigos, so an empty list
            // matches no salesperson.
            return ObterPor(empresaLocal?.BancoDeDados ?? _empresaLogada.CompanyDb, c => codigos.Contains(c.Codigo));
        }

        public VendedorSap ObterPor(int codigo, EmpresaLocal empresaLocal = null)
        {
            // Uses the base single-result helper with an equality predicate on the primary key
            // column.
            return ObterSimplesPor(empresaLocal?.BancoDeDados ?? _empresaLogada.CompanyDb, c => c.Codigo == codigo);
        }

        public List<VendedorSap> ObterTodos(EmpresaLocal empresaLocal = null)
        {
            return ObterTodas(empresaLocal?.BancoDeDados ?? _empresaLogada.CompanyDb);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<VendedorSap>()
                .Ignore(c => c.Ativo)
                .HasTableName(_nomeDaTabela)
                .Property(c => c.Codigo).HasColumnName("SlpCode")
                .IsPrimaryKey()
                .IsIdentity()
                .Property(c => c.Nome).HasColumnName("SlpName")
                .Property(c => c.CodigoAtivo).HasColumnName("Active");
        }
    }
}
