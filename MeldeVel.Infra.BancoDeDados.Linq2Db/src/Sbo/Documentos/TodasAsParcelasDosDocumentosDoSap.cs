/*
 * Reads and updates installment rows of SAP Business One documents. Read methods resolve each
 * document type's installment table with ObterTabelaParaObjeto and query it through linq2db inside
 * the base Executar call against a company database. When document types are mixed, they build one
 * query per type and join them with Union. Some reads then add user-defined fields through
 * ComCamposDeUsuarios, keyed by DocEntry and InstlmntID. The due-date update instead uses the DI
 * API Company object taken from a transaction created by the injected controller, and completes
 * that transaction only after the whole list is processed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CamposDeUsuario;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB;
using LinqToDB.Mapping;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Documentos
{
    public class TodasAsParcelasDosDocumentosDoSap : Repositorio<ParcelaDoDocumentoDoSap>, ITodasAsParcelasDosDocumentosDoSap
    {
        /// <summary>
        /// Kept in addition to the base class because AtualizarVencimentoDasParcelas creates its
        /// own transaction to reach the DI API Company object.
        /// </summary>
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly ITodasAsTemplateDeString _todasAsTemplateDeString;

        public TodasAsParcelasDosDocumentosDoSap(IControleDeTransacao controleDeTransacao, IEmpresaDoSapConectada empresaDoSapConectada, IUsuarioConectado usuarioConectado, ITodasAsTemplateDeString todasAsTemplateDeString)
            :base(controleDeTransacao)
        {
            _controleDeTransacao = controleDeTransacao;
            _empresaDoSapConectada = empresaDoSapConectada;
            _usuarioConectado = usuarioConectado;
            _todasAsTemplateDeString = todasAsTemplateDeString;
        }

        /// <summary>
        /// No fluent mapping is added; every query sets its table name at call time with TableName,
        /// since the table depends on the document type.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            
        }


        /// <summary>
        /// Returns the installments of every given document; an empty array returns an empty list
        /// without opening the database.
        /// </summary>
        public List<ParcelaDoDocumentoDoSap> ObterTodasPor(IEmpresaLocal empresaLocal, params IdDoDocumento[] idsDeDocumento)
        {
            if (!idsDeDocumento.Any())
                return new List<ParcelaDoDocumentoDoSap>();
            
            return Executar(empresaLocal.BancoDeDados, db =>
            {
                // Example: ids (A,1), (A,2), (B,7) give group A with DocEntries [1,2] and group B
                // with [7], so A's installment table is filtered by 1 and 2 and unioned with B's
                // table filtered by 7.
                var documentosAgrupadoPorTipoDeDocumento = idsDeDocumento.GroupBy(d => d.TipoDoDocumento).ToList();
                var primeiroGroup = documentosAgrupadoPorTipoDeDocumento.First();
                var docEntriesDoPrimeiroRegistro = primeiroGroup.Select(x => x.DocumentoId).ToList();

                // The first group seeds the query, and the guard above ensures First has a group
                // to take; later groups are appended with Union, which linq2db emits as SQL UNION,
                // so identical rows collapse.
                var query = db.GetTable<ParcelaDoDocumentoDoSap>().TableName(primeiroGroup.Key.ObterTabelaParaObjeto(TipoDeObjectoEnum.ParcelasDoDocumento))
                    .Where(x => docEntriesDoPrimeiroRegistro.Contains(x.DocEntry));

                foreach (var group in documentosAgrupadoPorTipoDeDocumento.Skip(1))
                {
                    var idDoDocumento = group.Select(x => x.DocumentoId).ToList();
                    query = query.Union(db.GetTable<ParcelaDoDocumentoDoSap>().TableName(group.Key.ObterTabelaParaObjeto(TipoDeObjectoEnum.ParcelasDoDocumento))
                        .Where(x => idDoDocumento.Contains(x.DocEntry)));
                }
                var parcelasDoDocumentoDoSaps = query.ToList();
                return parcelasDoDocumentoDoSaps;
            });
        }

        /// <summary>
        /// Applies the same per-type union as ObterTodasPor, but filters on one installment number;
        /// no ordering is applied, so when several documents have that installment the returned row
        /// depends on the database. An empty array returns null.
        /// </summary>
        public ParcelaDoDocumentoDoSap ObterPor(IEmpresaLocal empresaLocal, IdDoDocumento[] idsDeDocumento, int parcelaId)
        {
            if (!idsDeDocumento.Any())
                return null;

            return Executar(empresaLocal.BancoDeDados, db =>
            {
                var documentosAgrupadoPorTipoDeDocumento = idsDeDocumento.GroupBy(d => d.TipoDoDocumento).ToList();
                var primeiroGroup = documentosAgrupadoPorTipoDeDocumento.First();
                var docEntriesDoPrimeiroRegistro = primeiroGroup.Select(x => x.DocumentoId).ToList();

                var query = db.GetTable<ParcelaDoDocumentoDoSap>().TableName(primeiroGroup.Key.ObterTabelaParaObjeto(TipoDeObjectoEnum.ParcelasDoDocumento))
                    .Where(x => docEntriesDoPrimeiroRegistro.Contains(x.DocEntry) && x.InstlmntID == parcelaId);

                foreach (var group in documentosAgrupadoPorTipoDeDocumento.Skip(1))
                {
                    var idDoDocumento = group.Select(x => x.DocumentoId).ToList();
                    query = query.Union(db.GetTable<ParcelaDoDocumentoDoSap>().TableName(group.Key.ObterTabelaParaObjeto(TipoDeObjectoEnum.ParcelasDoDocumento))
                        .Where(x => idDoDocumento.Contains(x.DocEntry) && x.InstlmntID == parcelaId));
                }
                var parcelaDoDocumentoDoSap= query.FirstOrDefault();
                return parcelaDoDocumentoDoSap;
            });
        }

        /// <summary>
        /// Loads the installment of a single document, then passes the rows, the key columns
        /// DocEntry and InstlmntID, and the same table name to ComCamposDeUsuarios to fill the
        /// requested user fields; returns null when nothing matches.
        /// </summary>
        public ParcelaDoDocumentoDoSap ObterComCampoDeUsuario(IEmpresaLocal empresaLocal, IdDoDocumento idDodocumento, int parcelaId, params string[] camposDeUsuario)
        {
            return Executar(empresaLocal.BancoDeDados, db =>
            {
                var tabelaDoDocumento = idDodocumento.TipoDoDocumento.ObterTabelaParaObjeto(TipoDeObjectoEnum.ParcelasDoDocumento);
                var parcelasDoDocumentoDoSaps = ObterTabela<ParcelaDoDocumentoDoSap>(db).TableName(tabelaDoDocumento)
                    .Where(c => c.DocEntry == idDodocumento.DocumentoId && c.InstlmntID == parcelaId)
                    .ToList();
                var parclas = parcelasDoDocumentoDoSaps.ComCamposDeUsuarios(db, new[] {"DocEntry", "InstlmntID"}, camposDeUsuario, _todasAsTemplateDeString, tabelaDoDocumento);
                return parclas.FirstOrDefault();
            });
        }

        public List<DocumentoOuParcela> AtualizarVencimentoDasParcelas(EmpresaLocal empresaLocal, List<DocumentoOuParcela> listaDeDocumentoOuParcelaParaAtualizar, bool retornaDocumentoComErros = false)
        {
            var documentosOuParcelasComErrosDeAlteracaoDeVencimenmto = new List<DocumentoOuParcela>();
            // All updates run in this one transaction; an exception that escapes the loop leaves
            // the using block without Complete being called.
            using (var transacao = _controleDeTransacao.Crie())
            {
                var sapDiApi = transacao.Company<ICompany>(_empresaDoSapConectada, _usuarioConectado);

                foreach (var documentoOuParcela in listaDeDocumentoOuParcelaParaAtualizar)
                {
                    // The enum's int value is cast straight to BoObjectTypes, so its values have
                    // to equal SAP object type codes. A missing document throws outside the try
                    // block, so it aborts the whole run even when retornaDocumentoComErros is
                    // true.
                    var documento = (Documents) sapDiApi.GetBusinessObject((BoObjectTypes)documentoOuParcela.TipoDeDocumentoEnum.To<int>());
                    if (!documento.GetByKey(documentoOuParcela.DocumentoId))
                        throw new Exception($"Erro documento de DocEntry [{documentoOuParcela.DocumentoId}]  não encontrato no sap, para a alteração de vecimento");

                    var linhaCorrespondenteAParcela = documentoOuParcela.ParcelaId - 1;
                    documento.Installments.SetCurrentLine(linhaCorrespondenteAParcela);
                    // An unchanged due date skips the Update call for that item.
                    if (documento.Installments.DueDate == documentoOuParcela.VencimentoDaParcela) continue;

                    documento.Installments.DueDate = documentoOuParcela.VencimentoDaParcela;
                    try
                    {
                        // Update returns non-zero on failure; the error is thrown inside the try
                        // so that the catch below decides between collecting it and rethrowing it.
                        if(documento.Update() !=0)
                            throw new Exception($"Erro [{sapDiApi.GetLastErrorCode()} - {sapDiApi.GetLastErrorDescription()}] ao tentar atualizar a data de vencimento para o documento [{documentoOuParcela.DocumentoId}] e Parcela Nº [{documentoOuParcela.ParcelaId}]");
                    }
                    catch (Exception e)
                    {
                        // With the flag set, the message is stored on the item, the item is
                        // collected, and the loop moves on, so the transaction is still completed
                        // for the other items.
                        if (retornaDocumentoComErros)
                        {
                            documentoOuParcela.LogErros = e.Message;
                            documentosOuParcelasComErrosDeAlteracaoDeVencimenmto.Add(documentoOuParcela);
                            continue;
                        }
                        throw;
                    }
                }
                transacao.Complete();
            }
            // Empty when every update succeeded; without the flag, any failure throws instead of
            // reaching this line.
            return documentosOuParcelasComErrosDeAlteracaoDeVencimenmto;
        }

        /// <summary>
        /// Counts rows of that installment that are fully paid or closed. For example, InsTotal 100
        /// and Paid 100 give 0 and return true; Paid 60 returns true only if the status equals the
        /// closed code.
        /// </summary>
        public bool EhParcelaPagaOuFechada(IEmpresaLocal empresaLocal, IdDoDocumento idDoDocumento, int parcelaId)
        {
            return Executar(empresaLocal.BancoDeDados, db =>
            {
                var tabelaDoDocumento = idDoDocumento.TipoDoDocumento.ObterTabelaParaObjeto(TipoDeObjectoEnum.ParcelasDoDocumento);
                var count = ObterTabela<ParcelaDoDocumentoDoSap>(db).TableName(tabelaDoDocumento)
                    .Count(c => c.DocEntry == idDoDocumento.DocumentoId && c.InstlmntID == parcelaId &&
                                (c.InsTotal - c.Paid == 0 || c.Status == TipoDeObjetosDoSapExtencao.GetStatusDoDocumentoEnum(StatusDoDocumentoEnum.Fechado)));
                return count > 0M;
            });
        }

        /// <summary>
        /// Defaults to the connected company's database when companyDb is null. The installment
        /// filter applies to every document: documents 1 and 2 with installments 1 and 3 return
        /// whichever of the four pairs exist.
        /// </summary>
        public List<ParcelaDoDocumentoDoSap> ObterPorComCampoDeUsuario(List<IdDoDocumento> idsDeDocumento, List<int> parcelasIds, string[] camposDeUsuario, string companyDb = null)
        {
            var listaDeParcelas = new List<ParcelaDoDocumentoDoSap>();
            if (!idsDeDocumento.Any())
                return listaDeParcelas;

            string bancoDeDados = companyDb ?? _empresaDoSapConectada.CompanyDb;
            return Executar(bancoDeDados, db =>
            {
                var documentosAgrupadoPorTipoDeDocumento = idsDeDocumento.GroupBy(d => d.TipoDoDocumento).ToList();
                var primeiroGroup = documentosAgrupadoPorTipoDeDocumento.First();
                var docEntriesDoPrimeiroRegistro = primeiroGroup.Select(x => x.DocumentoId).ToList();

                var query = db.GetTable<ParcelaDoDocumentoDoSap>().TableName(primeiroGroup.Key.ObterTabelaParaObjeto(TipoDeObjectoEnum.ParcelasDoDocumento))
                    .Where(x => docEntriesDoPrimeiroRegistro.Contains(x.DocEntry) && parcelasIds.Contains(x.InstlmntID));

                foreach (var group in documentosAgrupadoPorTipoDeDocumento.Skip(1))
                {
                    var idDoDocumento = group.Select(x => x.DocumentoId).ToList();
                    query = query.Union(db.GetTable<ParcelaDoDocumentoDoSap>().TableName(group.Key.ObterTabelaParaObjeto(TipoDeObjectoEnum.ParcelasDoDocumento))
                        .Where(x => idDoDocumento.Contains(x.DocEntry) && parcelasIds.Contains(x.InstlmntID)));
                }
                var parcelasDoDocumentoDoSaps = query.ToList();

                // Rows are regrouped by their own ObjType because each ComCamposDeUsuarios call
                // takes a single table name; each group's table is resolved from that ObjType.
                var grupos = parcelasDoDocumentoDoSaps.GroupBy(p => p.ObjType).ToList();
                grupos.ForEach(g =>
                {
                    var tabelaNoBanco = g.Key.ObterTabelaParaObjeto(TipoDeObjectoEnum.ParcelasDoDocumento);
                    var parcelasComUsuarios = g.ToList().ComCamposDeUsuarios(db, new[] { "DocEntry", "InstlmntID" }, camposDeUsuario, _todasAsTemplateDeString, tabelaNoBanco);

                    listaDeParcelas.AddRange(parcelasComUsuarios);
                });

                // The result is ordered group by group, in the order in which ObjType values first
                // appear in the query result.
                return listaDeParcelas;
            });
        }
    }
}
