/*
 * Reads the installment rows of SAP documents from the company database and changes their due
 * dates through the Service Layer. Read methods run inside the inherited Executar against a chosen
 * database. They pick each document type's installment table through ObterTabelaParaObjeto and set
 * it on the query with TableName. When ids of several document types are given, one query is built
 * per type and the queries are combined with Union. Two readers then pass the rows to
 * ComCamposDeUsuarios, keyed on DocEntry and InstlmntID, to fill the requested user fields.
 */
using LinqToDB;
using B1SLayer;
using LinqToDB.Mapping;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CamposDeUsuario;
using SimpleJson;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Documentos
{
    public class TodasAsParcelasDosDocumentosDoSapSl : Repositorio<ParcelaDoDocumentoDoSap>, ITodasAsParcelasDosDocumentosDoSap
    {
        /// <summary>
        /// Supplies the default CompanyDb, which only ObterPorComCampoDeUsuario uses when no
        /// companyDb is passed.
        /// </summary>
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        /// <summary>
        /// Handed to ComCamposDeUsuarios whenever user fields are loaded.
        /// </summary>
        private readonly ITodasAsTemplateDeString _todasAsTemplateDeString;
        /// <summary>
        /// Used only by AtualizarVencimentoDasParcelas; all reads go through the database instead.
        /// </summary>
        private readonly IServiceLayerApi _serviceLayerApi;
        public TodasAsParcelasDosDocumentosDoSapSl(
            MeldeVel.Dominio.Integridade.IControleDeTransacao controleDeTransacao,
            IEmpresaDoSapConectada empresaDoSapConectada,
            ITodasAsTemplateDeString todasAsTemplateDeString,
            IServiceLayerApi serviceLayerApi
        ) : base(controleDeTransacao)
        {
            _empresaDoSapConectada = empresaDoSapConectada;
            _todasAsTemplateDeString = todasAsTemplateDeString;
            _serviceLayerApi = serviceLayerApi;
        }

        /// <summary>
        /// Adds no fluent mapping, because every query sets its table at run time with TableName.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public List<ParcelaDoDocumentoDoSap> ObterTodasPor(IEmpresaLocal empresaLocal, params IdDoDocumento[] idsDeDocumento)
        {
            // Returning early avoids opening the database and keeps First() below from throwing on
            // an empty grouping.
            if (!idsDeDocumento.Any()) return new List<ParcelaDoDocumentoDoSap>();
            return Executar(empresaLocal.BancoDeDados, db =>
            {
                // For ids (Invoice 10), (Invoice 11) and (DownPayment 5), this gives two groups:
                // the invoice group with DocEntry 10 and 11, and the down payment group with 5.
                var grupoDeIdDoDocumento = idsDeDocumento.GroupBy(d => (int)d.TipoDoDocumento).ToList();
                var parcelaPrimeiroTipoDeDocumento = grupoDeIdDoDocumento.First();
                var docEntriesDoPrimeiroRegistro = parcelaPrimeiroTipoDeDocumento.Select(x => x.DocumentoId).ToList();
                var parcelasQuery = db.
                   GetTable<ParcelaDoDocumentoDoSap>().
                   TableName(parcelaPrimeiroTipoDeDocumento.Key.ObterTabelaParaObjeto(TipoDeObjectoEnum.ParcelasDoDocumento)).
                   Where(x => docEntriesDoPrimeiroRegistro.Contains((int)x.DocEntry));

                // Each further document type adds a query on its own installment table. Union
                // becomes SQL UNION, so identical rows from different parts appear once.
                foreach (var parcelaDoTipoDeDocumento in grupoDeIdDoDocumento.Skip(1))
                {
                    var idDoDocumento = parcelaDoTipoDeDocumento.Select(x => x.DocumentoId).ToList();
                    parcelasQuery = parcelasQuery.Union(db.
                   GetTable<ParcelaDoDocumentoDoSap>().
                   TableName(parcelaDoTipoDeDocumento.Key.ObterTabelaParaObjeto(TipoDeObjectoEnum.ParcelasDoDocumento)).
                   Where(x => idDoDocumento.Contains((int)x.DocEntry)));
                }

                var listaDeParcelas = parcelasQuery.ToList();
                return listaDeParcelas;
            });
        }

        public ParcelaDoDocumentoDoSap ObterPor(
         IEmpresaLocal empresaLocal,
         IdDoDocumento[] idsDeDocumento,
         int parcelaId)
        {
            // Returns null rather than an empty result, since the method yields a single
            // installment.
            if (!idsDeDocumento.Any()) return null;

            return Executar(empresaLocal.BancoDeDados, db =>
            {
                var grupoDeIdDoDocumento = idsDeDocumento.GroupBy(d => (int)d.TipoDoDocumento).ToList();
                var parcelaPrimeiroTipoDeDocumento = grupoDeIdDoDocumento.First();
                var docEntriesDoPrimeiroRegistro = parcelaPrimeiroTipoDeDocumento.Select(x => x.DocumentoId).ToList();

                var parcelasQuery = db.
                  GetTable<ParcelaDoDocumentoDoSap>().
                  TableName(parcelaPrimeiroTipoDeDocumento.Key.ObterTabelaParaObjeto(TipoDeObjectoEnum.ParcelasDoDocumento)).
                  Where(x => docEntriesDoPrimeiroRegistro.Contains((int)x.DocEntry) && x.InstlmntID == parcelaId);
                // Same per-type Union as ObterTodasPor, with the installment number also fixed to
                // parcelaId.
                foreach (var parcelaDoTipoDeDocumento in grupoDeIdDoDocumento.Skip(1))
                {
                    var idDoDocumento = parcelaDoTipoDeDocumento.Select(x => x.DocumentoId).ToList();
                    parcelasQuery = parcelasQuery.Union(db.
                    GetTable<ParcelaDoDocumentoDoSap>().
                    TableName(parcelaDoTipoDeDocumento.Key.ObterTabelaParaObjeto(TipoDeObjectoEnum.ParcelasDoDocumento)).
                    Where(x => idDoDocumento.Contains((int)x.DocEntry) && x.InstlmntID == parcelaId));
                }

                // No ordering is applied. The result is null when no table holds that installment
                // for any of the documents.
                var listaDeParcelas = parcelasQuery.FirstOrDefault();
                return listaDeParcelas;
            });

        }

        public ParcelaDoDocumentoDoSap ObterComCampoDeUsuario(
            IEmpresaLocal empresaLocal,
            IdDoDocumento idDodocumento,
            int parcelaId,
            params string[] camposDeUsuario)
        {
            return Executar(empresaLocal.BancoDeDados, (db) =>
            {
                var tabela = idDodocumento.TipoDoDocumento.ObterTabelaParaObjeto(TipoDeObjectoEnum.ParcelasDoDocumento);
                // Only one document is involved, so a single table is queried and no Union is
                // needed.
                var registrosQuery = ObterTabela<ParcelaDoDocumentoDoSap>(db, null).
                    TableName(tabela).
                    Where(x => idDodocumento.DocumentoId == (int)x.DocEntry && x.InstlmntID == parcelaId);

                var listaDeParcelas = registrosQuery.ToList();
                // The rows are materialized first so ComCamposDeUsuarios can add the user fields,
                // matching rows on DocEntry plus InstlmntID in the same table.
                var parcelaDoDocumentoDoSap = listaDeParcelas.ComCamposDeUsuarios(
                    db,
                    new[] { "DocEntry", "InstlmntID" },
                    camposDeUsuario,
                    _todasAsTemplateDeString,
                    tabela).FirstOrDefault();

                return parcelaDoDocumentoDoSap;
            });
        }


        public List<DocumentoOuParcela> AtualizarVencimentoDasParcelas(
          EmpresaLocal empresaLocal,
         List<DocumentoOuParcela> listaDeDocumentoOuParcelaParaAtualizar,
         bool retornaDocumentoComErros = false)
        {
            // One Service Layer instance is reused for every PATCH in the loop.
            var serviceLayer = _serviceLayerApi.ObterServiceLayer(null);
            var listaDeDocumentoOuParcelaComErro = new List<DocumentoOuParcela>();
            foreach (var documentoOuParcela in listaDeDocumentoOuParcelaParaAtualizar)
            {
                try
                {
                    // The body is {"DocumentInstallments":[{"InstallmentId":..,"DueDate":..}]}.
                    // The date is written as year-month-day with hyphens, and only the listed
                    // installment is sent.
                    var data = new JsonObject();
                    var documentInstallmentJsonArray = new JsonArray();
                    var documentInstallment = new JsonObject {
                        { "InstallmentId", documentoOuParcela.ParcelaId },
                        { "DueDate", documentoOuParcela.VencimentoDaParcela.ToString("yyyy-MM-dd") },
                    };
                    documentInstallmentJsonArray.Add(documentInstallment);

                    data.Add("DocumentInstallments", documentInstallmentJsonArray);
                    // The request targets the entity of the item's document type: the DI object's
                    // name without its "o" (oInvoices is Invoices, oDownPayments is DownPayments).
                    var entidade = ((SAPbobsCOM.BoObjectTypes)documentoOuParcela.TipoDoDocumento).ToString().Substring(1);
                    var task = serviceLayer.Request(entidade, documentoOuParcela.DocumentoId).PatchAsync(data);
                    // Blocking here makes the items go one at a time in list order, and lets
                    // failures reach the catch below.
                    task.Wait();
                }
                catch (Exception ex)
                {
                    // In this mode the first failure ends the loop. Items patched before it keep
                    // their new due date, and only the message is carried in the new exception.
                    if (!retornaDocumentoComErros)
                    {
                        throw new Exception(ex.Message);
                    }

                    // The error text is stored on the item itself, and the loop continues with the
                    // next one.
                    documentoOuParcela.LogErros = ex.Message;
                    listaDeDocumentoOuParcelaComErro.Add(documentoOuParcela);
                }

            }

            // This list is empty when every PATCH succeeded, or when failures were thrown instead
            // of collected.
            return listaDeDocumentoOuParcelaComErro;
        }

        public bool EhParcelaPagaOuFechada(
           IEmpresaLocal empresaLocal,
           IdDoDocumento idDoDocumento,
           int parcelaId)
        {
            return Executar(empresaLocal.BancoDeDados, db =>
            {
                var tabela = idDoDocumento.TipoDoDocumento.ObterTabelaParaObjeto(TipoDeObjectoEnum.ParcelasDoDocumento);
                var registrosQuery = ObterTabela<ParcelaDoDocumentoDoSap>(db, null).
                    TableName(tabela);

                // With InsTotal 100 and Paid 100, the difference is 0 and the result is true. With
                // Paid 60, the result is true only if Status equals the closed status code. A
                // missing row counts 0 and gives false.
                var quantidadeEncontrada = registrosQuery.Count((c) =>
                 c.DocEntry == idDoDocumento.DocumentoId &&
                                       c.InstlmntID == parcelaId &&
                  (c.InsTotal - c.Paid == 0 || c.Status == TipoDeObjetosDoSapExtencao.GetStatusDoDocumentoEnum(StatusDoDocumentoEnum.Fechada)));

                return quantidadeEncontrada > 0;

            });
        }

        public List<ParcelaDoDocumentoDoSap> ObterPorComCampoDeUsuario(List<IdDoDocumento> idsDeDocumento, List<int> parcelasIds, string[] camposDeUsuario, string companyDb = null)
        {
            var listaDeParcelas = new List<ParcelaDoDocumentoDoSap>();
            if (!idsDeDocumento.Any()) return listaDeParcelas;

            // An explicit companyDb wins over the connected company's database.
            var banco = companyDb ?? _empresaDoSapConectada.CompanyDb;
            return Executar(banco, db =>
            {
                var grupoDeIdDoDocumento = idsDeDocumento.GroupBy(d => (int)d.TipoDoDocumento).ToList();
                var parcelaPrimeiroTipoDeDocumento = grupoDeIdDoDocumento.First();
                var docEntriesDoPrimeiroRegistro = parcelaPrimeiroTipoDeDocumento.Select(x => x.DocumentoId).ToList();

                // Documents and installment numbers are matched independently, not in pairs. For
                // documents 10 and 11 with parcelasIds 1 and 2, installments 1 and 2 of both
                // documents are returned where they exist.
                var parcelasQuery = db.
                   GetTable<ParcelaDoDocumentoDoSap>().
                   TableName(parcelaPrimeiroTipoDeDocumento.Key.ObterTabelaParaObjeto(TipoDeObjectoEnum.ParcelasDoDocumento)).
                   Where(x => docEntriesDoPrimeiroRegistro.Contains((int)x.DocEntry) && parcelasIds.Contains((int)x.InstlmntID));

                foreach (var parcelaDoTipoDeDocumento in grupoDeIdDoDocumento.Skip(1))
                {
                    var idDoDocumento = parcelaDoTipoDeDocumento.Select(x => x.DocumentoId).ToList();
                    parcelasQuery = parcelasQuery.Union(db.
                   GetTable<ParcelaDoDocumentoDoSap>().
                   TableName(parcelaDoTipoDeDocumento.Key.ObterTabelaParaObjeto(TipoDeObjectoEnum.ParcelasDoDocumento)).
                   Where(x => idDoDocumento.Contains((int)x.DocEntry) && parcelasIds.Contains((int)x.InstlmntID)));
                }

                var listaDeParcelasSemCampo = parcelasQuery.ToList();
                // The returned rows are regrouped by their own ObjType, because each type's user
                // fields live in that type's installment table.
                var listaDeParcelasSemCampoPorTipoDeObjeto = listaDeParcelasSemCampo.GroupBy(p => p.ObjType).ToList();

                listaDeParcelasSemCampoPorTipoDeObjeto.ForEach(g =>
                {
                   var valUser = g.Key.ObterTabelaParaObjeto(TipoDeObjectoEnum.ParcelasDoDocumento);
                   // Each group gets its user fields from its own table, and the result is
                   // appended to listaDeParcelas, which is the list returned.
                   var listaDeParcelasListaDeCampos = g.ToList().ComCamposDeUsuarios(db, new[] { "DocEntry", "InstlmntID" }, camposDeUsuario, _todasAsTemplateDeString, valUser);
                   listaDeParcelas.AddRange(listaDeParcelasListaDeCampos);
                });

                return listaDeParcelas;
            });
        }

    }
}
