/*
 * Loads third-party service invoice records for one or more SAP documents from a company's
 * database and maps them to NfseTerceiro objects. The requested ids are grouped by document type.
 * Each group reads its own document table, is inner-joined to the NfseB1Plus rows of that type,
 * and is left-joined to branch and company-detail data to resolve a CNPJ. The groups are combined
 * with Union into one query. Both public ObterPor overloads run that query inside Executar, then
 * fill a blank CNPJ with the company's CNPJ when multiple branches are not enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro;
using MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfesB1Plus;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.TaxOne.NfesTerceiro.NfesB1Plus
{
    public class TodasAsNfseB1Plus : Repositorio<NfseTerceiro>, ITodasAsNfseB1Plus
    {
        private readonly IDetalhesDaEmpresa _detalhesDaEmpresa;

        /// <summary>
        /// A new list is built on each access. Only the single-document ObterPor filters by it,
        /// keeping rows whose StatusNota text equals "2".
        /// </summary>
        private List<string> StatusB1PlusNfseAutorizada => new List<string> { "2" };

        public TodasAsNfseB1Plus(IControleDeTransacao controleDeTransacao, IDetalhesDaEmpresa detalhesDaEmpresa) : base(controleDeTransacao)
        {
            _detalhesDaEmpresa = detalhesDaEmpresa;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public NfseTerceiro ObterPor(EmpresaLocal empresaLocal, IdDoDocumento idDoDocumento)
        {
            // The company details are read before Executar opens the delegate, so the fallback
            // CNPJ and branch flag are ready for the post-query step.
            var detalheDaEmpresa = _detalhesDaEmpresa.Obter(empresaLocal.BancoDeDados);

            return Executar(empresaLocal.BancoDeDados,
                db =>
                {
                    var query = ObterQuery(db, new List<IdDoDocumento> { idDoDocumento });

                    // The status filter runs over the whole union, and the first match is taken.
                    // If no row has an accepted status, the result is null.
                    var testado = query.FirstOrDefault(x => StatusB1PlusNfseAutorizada.Contains(x.StatusNota));

                    // Only a blank CNPJ is filled, and only when multiple branches are off. A CNPJ
                    // resolved from the branch or detail join is kept.
                    if (testado != null && string.IsNullOrEmpty(testado.EmpresaCnpj) && !detalheDaEmpresa.MultiplasFiliaisAtivada)
                    {
                        testado.EmpresaCnpj = detalheDaEmpresa.Cnpj;
                    }

                    return testado;
                });
        }

        public List<NfseTerceiro> ObterPor(EmpresaLocal empresaLocal, List<IdDoDocumento> idDoDocumento)
        {
            var detalheDaEmpresa = _detalhesDaEmpresa.Obter(empresaLocal.BancoDeDados);

            return Executar(empresaLocal.BancoDeDados,
                db =>
                {
                    var query = ObterQuery(db, idDoDocumento);

                    // Unlike the single-id overload, this list is not filtered by status, so every
                    // joined row is returned regardless of StatusNota.
                    var lista = query.ToList();

                    lista.ForEach(n =>
                    {
                        if (string.IsNullOrEmpty(n.EmpresaCnpj) && !detalheDaEmpresa.MultiplasFiliaisAtivada)
                        {
                            n.EmpresaCnpj = detalheDaEmpresa.Cnpj;
                        }
                    });

                    return lista;
                });
        }

        private IQueryable<NfseTerceiro> ObterQuery(DataConnection db, List<IdDoDocumento> idsDoDocumento)
        {
            // Grouping by type lets each group target its own table. An empty id list makes
            // First() below throw InvalidOperationException.
            var agrupado = idsDoDocumento.GroupBy(d => d.TipoDoDocumento).ToList();

            var docEntriesDoPrimeiroRegistro = agrupado.First().Select(x => x.DocumentoId).ToList();
            // The type compared with NfseB1Plus.TipoDocumento is the absolute value as text, e.g.
            // a key of -13 or 13 both give "13". The table lookup below receives the raw key
            // instead.
            var tipoDoPrimeiroRegistro = Math.Abs(agrupado.First().Key).ToString();

            // The join condition is always true, so each branch is paired with every
            // DetalheDaEmpresa row. With two detail rows, each matching document appears twice.
            var filiaisNoSapD1 = ObterTabela<Dominio.Filiais.Filial>(db)
                .LeftJoin(
                    ObterTabela<Dominio.DetalhesDaEmpresas.DetalheDaEmpresa>(db),
                    (filial, detalhe) => true,
                    (filial, detalhe) => new { filial, detalhe }
                );

            // The first group seeds the query. Its document table name comes from
            // ObterTabelaParaObjeto for that group's type key.
            var nfseQuery = ObterTabela<DocumentoDoSap>(db)
                .TableName(TipoDeObjetosDoSapExtencao.ObterTabelaParaObjeto(agrupado.First().Key))
                .Where(x => docEntriesDoPrimeiroRegistro.Contains(x.DocumentoId))
                .InnerJoin(ObterTabela<NfseB1Plus>(db), (doc, nfse) => nfse.DocumentoId == doc.DocumentoId && nfse.TipoDocumento == tipoDoPrimeiroRegistro,
                    (doc, nfse) => new { doc, nfse })
                .LeftJoin(filiaisNoSapD1, (doc, sboEmpresa) => doc.doc.FilialId == sboEmpresa.filial.Codigo,
                    (doc, sboEmpresa) => new { doc.doc, doc.nfse, sboEmpresa })
                .Select(doc => new NfseTerceiro
                {
                    DocumentoId = doc.nfse.DocumentoId,
                    DocumentoTipo = doc.nfse.TipoDocumento,
                    Chave = doc.nfse.ChaveAcesso,
                    DataEmissao = doc.doc.DataDoDocumento,
                    Numero = doc.doc.NumeroSerial.ToString(),
                    ValorNota = doc.doc.ValorTotal,
                    StatusNota = doc.nfse.Status.ToString(),
                    Protocolo = doc.nfse.Protocolo,
                    NumeroRps = doc.nfse.NumeroRps,
                    LinkNfse = doc.nfse.LinkNfse,
                    Modelo = doc.nfse.Modelo,
                    CodRetorno = doc.nfse.CodRetorno,
                    EmpresaCnpj = !string.IsNullOrEmpty(doc.sboEmpresa.filial.Cnpj) ? doc.sboEmpresa.filial.Cnpj : doc.sboEmpresa.detalhe.Cnpj,
                    NumeroNfse = doc.nfse.NumeroNfse
                });

            // Every other group repeats the same join and projection against its own table and
            // type string.
            foreach (var grupoAgrupado in agrupado.Skip(1))
            {
                var idDoDocumento = grupoAgrupado.Select(x => x.DocumentoId).ToList();
                var tipoDoGrupo = Math.Abs(grupoAgrupado.Key).ToString();

                var queryOutroDocumento = ObterTabela<DocumentoDoSap>(db)
                    .TableName(TipoDeObjetosDoSapExtencao.ObterTabelaParaObjeto(grupoAgrupado.Key))
                    .Where(x => idDoDocumento.Contains(x.DocumentoId))
                    .InnerJoin(ObterTabela<NfseB1Plus>(db), (doc, nfse) => nfse.DocumentoId == doc.DocumentoId && nfse.TipoDocumento == tipoDoGrupo,
                        (doc, nfse) => new { doc, nfse })
                    .LeftJoin(filiaisNoSapD1, (doc, sboEmpresa) => doc.doc.FilialId == sboEmpresa.filial.Codigo,
                        (doc, sboEmpresa) => new { doc.doc, doc.nfse, sboEmpresa })
                    .Select(doc => new NfseTerceiro
                    {
                        DocumentoId = doc.nfse.DocumentoId,
                        DocumentoTipo = doc.nfse.TipoDocumento,
                        Chave = doc.nfse.ChaveAcesso,
                        DataEmissao = doc.doc.DataDoDocumento,
                        Numero = doc.doc.NumeroSerial.ToString(),
                        ValorNota = doc.doc.ValorTotal,
                        StatusNota = doc.nfse.Status.ToString(),
                        Protocolo = doc.nfse.Protocolo,
                        NumeroRps = doc.nfse.NumeroRps,
                        LinkNfse = doc.nfse.LinkNfse,
                        Modelo = doc.nfse.Modelo,
                        CodRetorno = doc.nfse.CodRetorno,
                        EmpresaCnpj = !string.IsNullOrEmpty(doc.sboEmpresa.filial.Cnpj) ? doc.sboEmpresa.filial.Cnpj : doc.sboEmpresa.detalhe.Cnpj,
                        NumeroNfse = doc.nfse.NumeroNfse
                    });

                // Union, not Concat, is used, so identical projected rows across groups collapse
                // into one.
                nfseQuery = nfseQuery.Union(queryOutroDocumento);
            }

            return nfseQuery;
        }
    }
}
