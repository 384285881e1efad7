/*
 * Reads TaxOne entity rows, which TodasAsInvoiceProcesso uses to turn a company database name into
 * the entity ids stored in Process.CompanyId. The table is read from the company database in cloud
 * and from SBO_TaxOne otherwise.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.TaxOne;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.TaxOne
{
    public class TodasAsTaxOneEntidade : Repositorio<TaxOneEntidade>,
        MeldeVel.Dominio.Sbo.TaxOne.ITodasAsTaxOneEntidade
    {
        private readonly ITipoDeAmbiente _tipoDeAmbiente;
        /// <summary>
        /// Database holding the Entidade table outside a cloud environment.
        /// </summary>
        private string _bancoDeDadosTaxOne = "SBO_TaxOne";
        public TodasAsTaxOneEntidade(IControleDeTransacao controleDeTransacao,ITipoDeAmbiente tipoDeAmbiente) : base(controleDeTransacao)
        {
            _tipoDeAmbiente = tipoDeAmbiente;
        }
        /// <summary>
        /// Codigo maps to the ID column, the value matched against CompanyId in Process; EmpresaDb
        /// maps to CompanyDb, the column ObterPor filters on.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<TaxOneEntidade>()
             .HasTableName("Entidade")
            .Property(p => p.Codigo)
            .HasColumnName("ID")
            .IsPrimaryKey()
            .IsIdentity()
            .Property(p => p.RazaoSocial)
            .HasColumnName("RazaoSocial")
            .Property(p => p.NomeFantasia)
            .HasColumnName("NomeFantasia")
            .Property(p => p.Cnpj)
            .HasColumnName("CNPJ")
            .Property(p => p.InscricaoEstadual)           
            .HasColumnName("IE")
            .Property(p => p.InscricaoMunicipal)
            .HasColumnName("IM")
            .Property(p => p.EmpresaDb)
            .HasColumnName("CompanyDb")
            .Property(p => p.Matriz)
            .HasColumnName("MatrizConsolidadora")
            .Property(p => p.Projeto)
            .HasColumnName("PrjCode");

        }

        /// <summary>
        /// Returns every entity whose CompanyDb equals the given name, or an empty list when none
        /// does.
        /// </summary>
        public List<TaxOneEntidade> ObterPor(string empresaDb)
        {
            // The field is overwritten, so after a cloud call it keeps the last company database
            // instead of the fixed name; each cloud call sets it again before use.
            _bancoDeDadosTaxOne = _tipoDeAmbiente.AmbienteCloud ? empresaDb :_bancoDeDadosTaxOne;
            return ObterPor(_bancoDeDadosTaxOne, s => s.EmpresaDb == empresaDb);
        }
    }
    
}
