/*
 * Loads third-party NFe records from a SAP company database by joining each document's header
 * table with its NFe row and XML row, and projecting the result into NfeTerceiro. Both public
 * lookups run inside Executar against the local company's database, or against the connected SAP
 * company's database when that is null. ObterQuery groups the requested ids by document type,
 * builds one joined query per group and unions them into a single query. The single-id lookup
 * keeps the first authorized row, while the list lookup returns every matched row whatever its
 * status.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro;
using MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfesB1Plus;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.TaxOne.NfesTerceiro.NfesB1Plus
{
    public class TodasAsNfeB1Plus : Repositorio<NfeTerceiro>, ITodasAsNfeB1Plus
    {
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        /// <summary>
        /// Holds the status values counted as authorized. StatusNota is compared against these as
        /// text, because the projection converts StatusNfe to a string.
        /// </summary>
        private List<string> StatusB1PlusNfeAutorizada { get => new List<string> { "2" }; }

        public TodasAsNfeB1Plus(IControleDeTransacao controleDeTransacao, IEmpresaDoSapConectada empresaDoSapConectada) : base(controleDeTransacao)
        {
            _empresaDoSapConectada = empresaDoSapConectada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {

        }

        public NfeTerceiro ObterPor(EmpresaLocal empresaLocal, IdDoDocumento idDoDocumento)
        {
            return Executar(empresaLocal.BancoDeDados ?? _empresaDoSapConectada.CompanyDb, db =>
           {
               var notas = ObterQuery(db, new List<IdDoDocumento> { idDoDocumento });
               // Returns null when no matched row has status "2". The query has no ordering, so if
               // several rows are authorized, which one comes back is not fixed.
               return notas.FirstOrDefault(x => StatusB1PlusNfeAutorizada.Contains(x.StatusNota));
           });
        }

        public List<NfeTerceiro> ObterPor(EmpresaLocal empresaLocal, List<IdDoDocumento> idDoDocumento)
        {
            return Executar(empresaLocal.BancoDeDados ?? _empresaDoSapConectada.CompanyDb, db =>
            {
                var notas = ObterQuery(db, idDoDocumento);
                // ToList runs the query inside the Executar callback instead of handing back a
                // deferred query.
                return notas.ToList();
            });
        }

        private IQueryable<NfeTerceiro> ObterQuery(DataConnection db, List<IdDoDocumento> idsDoDocumento)
        {
            var configNfe = ObterTabela<NfeConfigB1Plus>(db);

            // First() throws InvalidOperationException on an empty id list, so callers must pass
            // at least one id.
            var gruposPorTipoDoc = idsDoDocumento.GroupBy(d => d.TipoDoDocumento).ToList();
            var primeiroGrupo = gruposPorTipoDoc.First();
            var docEntriesDoPrimeiroRegistro = primeiroGrupo.Select(x => x.DocumentoId).ToList();
            // The NFe table stores the type as unsigned text, so a key of 5 and a key of -5 both
            // match the value "5".
            var tipoDoPrimeiroGrupo = Math.Abs(primeiroGrupo.Key).ToString();

            // The header table name depends on the group's document type. The inner joins drop any
            // document that lacks an NFe row or an XML row. The XML join matches on DocumentoId
            // alone.
            var notasComDocumentElectronicoNoSap = ObterTabela<DocumentoDoSap>(db)
                .TableName(primeiroGrupo.Key.ObterTabelaParaObjeto())
                .Where(x => docEntriesDoPrimeiroRegistro.Contains(x.DocumentoId))
                .InnerJoin(ObterTabela<NfeB1Plus>(db), (doc, nfe) => nfe.DocumentoId == doc.DocumentoId && nfe.DocumentoTipo == tipoDoPrimeiroGrupo, (doc, nfe) => new { doc, nfe })
                .InnerJoin(ObterTabela<NfeXmlB1Plus>(db), (doc, xml) => xml.DocumentoId == doc.nfe.DocumentoId, (doc, xml) => new { doc.doc, doc.nfe, xml });

            var select = notasComDocumentElectronicoNoSap.Select(doc => new NfeTerceiro()
            {
                DocumentoId = doc.nfe.DocumentoId,
                DocumentoTipo = doc.nfe.DocumentoTipo,
                Chave = doc.nfe.Chave,
                DataEmissao = doc.doc.DataDoDocumento,
                Numero = doc.doc.NumeroSerial.ToString(),
                ValorNota = doc.doc.ValorTotal,
                StatusNota = doc.nfe.StatusNfe.ToString(),
                Protocolo = doc.nfe.Protocolo,
                XmlNfe = doc.xml.XmlNfe,
                XmlRecibo = doc.xml.XmlRecibo,
                XmlCancelamento = doc.xml.XmlCancelamento,
                CaminhoPdf = configNfe.FirstOrDefault(c => c.FilialId == doc.doc.FilialId.ToString() || string.IsNullOrEmpty(c.FilialId)).CaminhoPdf ?? ""
            });

            // Skips the first group because its query already seeds select.
            foreach (var grupo in gruposPorTipoDoc.Skip(1))
            {
                var docEntries = grupo.Select(x => x.DocumentoId).ToList();
                var tipoDoGrupo = Math.Abs(grupo.Key).ToString();
                var notasoutroTipoDoc = ObterTabela<DocumentoDoSap>(db)
                   .TableName(grupo.Key.ObterTabelaParaObjeto())
                   .Where(x => docEntries.Contains(x.DocumentoId))
                   .InnerJoin(ObterTabela<NfeB1Plus>(db), (doc, nfe) => nfe.DocumentoId == doc.DocumentoId && nfe.DocumentoTipo == tipoDoGrupo, (doc, nfe) => new { doc, nfe })
                   .InnerJoin(ObterTabela<NfeXmlB1Plus>(db), (doc, xml) => xml.DocumentoId == doc.nfe.DocumentoId, (doc, xml) => new { doc.doc, doc.nfe, xml });

                var selectb = notasoutroTipoDoc.Select(doc => new NfeTerceiro()
                {
                    DocumentoId = doc.nfe.DocumentoId,
                    DocumentoTipo = doc.nfe.DocumentoTipo,
                    Chave = doc.nfe.Chave,
                    DataEmissao = doc.doc.DataDoDocumento,
                    Numero = doc.doc.NumeroSerial.ToString(),
                    ValorNota = doc.doc.ValorTotal,
                    StatusNota = doc.nfe.StatusNfe.ToString(),
                    Protocolo = doc.nfe.Protocolo,
                    XmlNfe = doc.xml.XmlNfe,
                    XmlRecibo = doc.xml.XmlRecibo,
                    XmlCancelamento = doc.xml.XmlCancelamento,
                    CaminhoPdf = configNfe.FirstOrDefault(c => c.FilialId == doc.doc.FilialId.ToString() || string.IsNullOrEmpty(c.FilialId)).CaminhoPdf ?? ""
                });

                // Union has set semantics, so a row that is identical in two groups appears only
                // once in the result.
                select = select.Union(selectb);
            }

            return select;
        }
    }
}
