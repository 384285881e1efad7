/*
 * Reads recipient address rows for SAP documents into DocumentoDoSapEnderecoDestinatario, where
 * the document's type decides which table holds the row. DefinirExtrutura maps properties to
 * column names but names no table, and MapearEstrutura exposes that mapping to outside callers.
 * Each query asks TipoDeObjetosDoSapExtencao for the tables of the requested types, binds a query
 * to each table name, unions them and applies the id filter to the union. Both ObterPor overloads
 * do that work inside the callback they pass to Executar, which supplies the DataConnection.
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
    public class TodosOsDocumentoDoSapEnderecoDestinatario : Repositorio<DocumentoDoSapEnderecoDestinatario>, ITodosOsDocumentoDoSapEnderecoDestinatario
    {

        public TodosOsDocumentoDoSapEnderecoDestinatario(IControleDeTransacao controleDeTransacao) : base(controleDeTransacao)
        {
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // Most address fields come from the columns ending in S, while
            // CodEstadoEnderecoCobranca and CodMunicipioEnderecoCobranca read StateB and CountyB,
            // so one row carries fields from both sets. No table name is set here; each query
            // supplies it through TableName.
            var builder = fluentMappingBuilder.Entity<DocumentoDoSapEnderecoDestinatario>(null)
                .Property(p => p.DocumentoId).HasColumnName("DocEntry")
                .Property(p => p.TipoDocumento).HasColumnName("ObjectType")
                .Property(p => p.Cnpj).HasColumnName("TaxId0")
                .Property(p => p.Cpf).HasColumnName("TaxId4")
                .Property(p => p.TipoEndereco).HasColumnName("AddrTypeS")
                .Property(p => p.Logradouro).HasColumnName("StreetS")
                .Property(p => p.Numero).HasColumnName("StreetNoS")
                .Property(p => p.Bairro).HasColumnName("BlockS")
                .Property(p => p.Complemento).HasColumnName("BuildingS")
                .Property(p => p.CodMunicipio).HasColumnName("County")
                .Property(p => p.Municipio).HasColumnName("CityS")
                .Property(p => p.Cep).HasColumnName("ZipCodeS")
                .Property(p => p.Estado).HasColumnName("StateS")
                .Property(p => p.Pais).HasColumnName("CountryS")
                .Property(p => p.CodEstadoEnderecoCobranca).HasColumnName("StateB")
                .Property(p => p.CodMunicipioEnderecoCobranca).HasColumnName("CountyB");


        }
        public void MapearEstrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            DefinirExtrutura(fluentMappingBuilder);
        }

        public DocumentoDoSapEnderecoDestinatario ObterPor(IEmpresaLocal empresaLocal, IdDoDocumento idDoDocumento)
        {
            // A one-element type list means only the tables for this document's type are read, and
            // the filter then matches the single DocEntry.
            var documentosTipos = new List<int> { idDoDocumento.TipoDoDocumento };
            Expression<Func<DocumentoDoSapEnderecoDestinatario, bool>> filtros = d => d.DocumentoId == idDoDocumento.DocumentoId;
            return Executar(empresaLocal.BancoDeDados,
                       (db) =>
                       {
                           var query = ObterQueryEnderecoDocumento(empresaLocal, db, documentosTipos, filtros);
                           // Yields the first matching row, or the default when no row has this
                           // DocumentoId.
                           return query.FirstOrDefault();
                       });
        }


        /// <summary>
        /// Each type is queried with its own ids only, so a DocEntry asked for under one type does not
        /// match rows with the same DocEntry in the tables of the other requested types.
        /// </summary>
        public List<DocumentoDoSapEnderecoDestinatario> ObterPor(IEmpresaLocal empresaLocal, List<IdDoDocumento> idDoDocumento)
        {
            // Distinct types come from the GroupBy keys; for example, requests (type 1, id 5),
            // (type 2, id 5) and (type 1, id 7) give types [1, 2].
            var documentosTipos = idDoDocumento.GroupBy(t => t.TipoDoDocumento).Select(t => t.Key).ToList();

            return Executar(empresaLocal.BancoDeDados,
                       (db) =>
                       {
                           var resultado = new List<DocumentoDoSapEnderecoDestinatario>();
                           foreach (var tipo in documentosTipos)
                           {
                               // Continuing the example, type 1 filters on ids [5, 7] and type 2
                               // on [5].
                               var documentosIds = idDoDocumento.Where(x => x.TipoDoDocumento == tipo).Select(x => x.DocumentoId).ToList();
                               Expression<Func<DocumentoDoSapEnderecoDestinatario, bool>> filtros = d => documentosIds.Contains(d.DocumentoId);
                               var query = ObterQueryEnderecoDocumento(empresaLocal, db, new List<int> { tipo }, filtros);
                               // A null query means no table was found for this type, so that type
                               // adds nothing instead of failing the whole call.
                               if (query != null)
                                   resultado.AddRange(query.ToList());
                           }
                           return resultado;
                       });
        }

        public IQueryable<DocumentoDoSapEnderecoDestinatario> ObterQueryEnderecoDocumento
            (IEmpresaLocal empresaLocal, DataConnection db, List<int> tiposDeDocumento, Expression<Func<DocumentoDoSapEnderecoDestinatario, bool>> filtros = null)
        {
            // The tables are looked up with TipoDeObjectoEnum.EnderecoDestinatario; an empty list
            // of types or tables leaves resultado null, and the method then returns null.
            var listaTabelas = TipoDeObjetosDoSapExtencao.ObterTabelaParaObjeto(tiposDeDocumento, TipoDeObjectoEnum.EnderecoDestinatario);
            IQueryable<DocumentoDoSapEnderecoDestinatario> resultado = null;
            foreach (var nomeDaTabela in listaTabelas)
            {
                var queryRow = ObterQueryDoDocumentoDoSapEnderecoDestinatario(db, nomeDaTabela);
                // The first table starts the chain and each later one is added with Union; as a
                // SQL UNION, identical rows found in two tables come back once.
                resultado = resultado?.Union(queryRow) ?? queryRow;
            }
            // The filter is applied after the union, so it holds for the rows of every table.
            resultado = filtros == null ? resultado : resultado?.Where(filtros);
            return resultado;
        }

        private IQueryable<DocumentoDoSapEnderecoDestinatario> ObterQueryDoDocumentoDoSapEnderecoDestinatario(DataConnection db, string nomeDaTabela)
        {
            // TableName points the mapped entity at the given table, so one mapping serves every
            // document table; the Select returns the entity unchanged.
            var query = this.ObterTabela(db).TableName(nomeDaTabela).Select(doc => doc);
            return query;
        }
    }
}
