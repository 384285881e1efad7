/*
 * Reads payment address rows for SAP documents into DocumentoDoSapEnderecoPagamento, using the
 * same per-type table lookup as the recipient address repository but mapping properties to columns
 * ending in B. DefinirExtrutura holds that mapping and MapearEstrutura exposes it to outside
 * callers. ObterQueryEnderecoDocumento binds a projection query to each table for the requested
 * types, unions them and filters the union. The two ObterPor overloads run it inside the callback
 * they give to Executar, and the list overload narrows the rows again in memory.
 */
using System;
using System.Collections.Generic;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Filtros;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Data;
using LinqToDB.Mapping;
using System.Linq;
using DataConnection = MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.DataConnection;
using System.Linq.Expressions;
using MeldeVel.Dominio.Sbo.Itens;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Documentos
{
    public class TodosOsDocumentoDoSapEnderecoPagamento : Repositorio<DocumentoDoSapEnderecoPagamento>, ITodosOsDocumentoDoSapEnderecoPagamento
    {

        public TodosOsDocumentoDoSapEnderecoPagamento(IControleDeTransacao controleDeTransacao) : base(controleDeTransacao)
        {
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // No table is named here; the queries choose it with TableName, and TaxId0 and TaxId4
            // fill Cnpj and Cpf.
            var builder = fluentMappingBuilder.Entity<DocumentoDoSapEnderecoPagamento>(null)
                .Property(p => p.DocumentoId).HasColumnName("DocEntry")
                .Property(p => p.TipoDocumento).HasColumnName("ObjectType")
                .Property(p => p.Cnpj).HasColumnName("TaxId0")
                .Property(p => p.Cpf).HasColumnName("TaxId4")
                .Property(p => p.TipoEndereco).HasColumnName("AddrTypeB")
                .Property(p => p.Logradouro).HasColumnName("StreetB")
                .Property(p => p.Numero).HasColumnName("StreetNoB")
                .Property(p => p.Bairro).HasColumnName("BlockB")
                .Property(p => p.Complemento).HasColumnName("BuildingB")
                .Property(p => p.CodMunicipio).HasColumnName("CountyB")
                .Property(p => p.Municipio).HasColumnName("CityB")
                .Property(p => p.Cep).HasColumnName("ZipCodeB")
                .Property(p => p.Estado).HasColumnName("StateB")
                .Property(p => p.Pais).HasColumnName("CountryB");

        }
        public void MapearEstrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            DefinirExtrutura(fluentMappingBuilder);
        }

        public DocumentoDoSapEnderecoPagamento ObterPor(IEmpresaLocal empresaLocal, IdDoDocumento idDoDocumento)
        {
            // Only the tables of this document's type are read, and the filter matches its single
            // DocEntry.
            var documentosTipos = new List<int> { idDoDocumento.TipoDoDocumento };
            Expression<Func<DocumentoDoSapEnderecoPagamento, bool>> filtros = d => d.DocumentoId == idDoDocumento.DocumentoId;
            return Executar(empresaLocal.BancoDeDados,
                       (db) =>
                       {
                           var query = ObterQueryEnderecoDocumento(empresaLocal, db, documentosTipos, filtros);
                           // Yields the first matching row, or the default when none matches.
                           return query.FirstOrDefault();
                       });
        }


        /// <summary>
        /// Only document ids go into the SQL filter. The rows read are then kept only when their
        /// type matches the type under which that id was requested.
        /// </summary>
        public List<DocumentoDoSapEnderecoPagamento> ObterPor(IEmpresaLocal empresaLocal, List<IdDoDocumento> idDoDocumento)
        {
            // Ids of every type are merged into one list, so the SQL filter can match a DocEntry
            // in the table of a type it was not requested for; for example, requests (type 1, id
            // 5) and (type 2, id 7) read ids 5 and 7 from the tables of both types.
            var documentosIds = idDoDocumento.Select(x => x.DocumentoId).ToList();
            var documentosTipos = idDoDocumento.GroupBy(t => t.TipoDoDocumento).Select(t => t.Key).ToList();

            Expression<Func<DocumentoDoSapEnderecoPagamento, bool>> filtros = d => documentosIds.Contains(d.DocumentoId);

            return Executar(empresaLocal.BancoDeDados,
                       (db) =>
                       {
                           var query = ObterQueryEnderecoDocumento(empresaLocal, db, documentosTipos, filtros);
                           // ToList runs the SQL first, so the type check with Convert.ToInt32
                           // runs in memory; in the example, a row of type 1 with id 7 is read but
                           // dropped here, because id 7 was requested only under type 2.
                           return query?.ToList()
                               .Where(d => idDoDocumento.Any(i => i.DocumentoId == d.DocumentoId && i.TipoDoDocumento == Convert.ToInt32(d.TipoDocumento)))
                               .ToList() ?? new List<DocumentoDoSapEnderecoPagamento>();
                       });
        }

        /// <summary>
        /// Unions the per-table queries and then filters the combined rows. It yields null when
        /// there are no types or no tables, which the list ObterPor turns into an empty list.
        /// </summary>
        public IQueryable<DocumentoDoSapEnderecoPagamento> ObterQueryEnderecoDocumento
            (IEmpresaLocal empresaLocal, DataConnection db, List<int> tiposDeDocumento, Expression<Func<DocumentoDoSapEnderecoPagamento, bool>> filtros = null)
        {

            // Tables are looked up under TipoDeObjectoEnum.EnderecoDestinatario, so payment
            // addresses are read from the same tables as recipient addresses, through their B
            // columns.
            var listaTabelas = TipoDeObjetosDoSapExtencao.ObterTabelaParaObjeto(tiposDeDocumento, TipoDeObjectoEnum.EnderecoDestinatario);

            IQueryable<DocumentoDoSapEnderecoPagamento> resultado = null;
            foreach (var nomeDaTabela in listaTabelas)
            {
                var queryRow = ObterQueryDoDocumentoDoSapEnderecoDestinatario(db, nomeDaTabela);
                // The first table starts the chain and each later one joins through Union, which
                // as a SQL UNION returns identical rows once.
                resultado = resultado?.Union(queryRow) ?? queryRow;
            }
            // With no filter the union comes back unfiltered and reads every row of those tables.
            resultado = filtros == null ? resultado : resultado?.Where(filtros);
            return resultado;

        }

        private IQueryable<DocumentoDoSapEnderecoPagamento> ObterQueryDoDocumentoDoSapEnderecoDestinatario(DataConnection db, string nomeDaTabela)
        {
            // Unlike the recipient query, this builds a new object per row, so only the listed
            // fields are filled; Complemento is cut to at most its first 1000 characters.
            var query = this.ObterTabela(db).TableName(nomeDaTabela).Select(doc => new DocumentoDoSapEnderecoPagamento
            {
                DocumentoId = doc.DocumentoId,
                TipoDocumento = doc.TipoDocumento,
                Cpf = doc.Cpf,
                Cnpj = doc.Cnpj,
                TipoEndereco = doc.TipoEndereco,
                Logradouro = doc.Logradouro,
                Complemento = doc.Complemento.Substring(0,1000),
                Numero = doc.Numero,
                Bairro = doc.Bairro,
                Cep = doc.Cep,
                CodMunicipio = doc.CodMunicipio,
                Municipio= doc.Municipio,
                Estado= doc.Estado,
                Pais= doc.Pais
            });
            return query;
        }
    }
}
