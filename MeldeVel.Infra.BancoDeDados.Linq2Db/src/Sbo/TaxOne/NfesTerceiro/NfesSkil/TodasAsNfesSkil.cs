/*
 * Reads third-party invoice records for SAP documents by loading rows of an invoice table and
 * joining each to the header table of the document they belong to. Requested ids are grouped by
 * document type, because each type has its own header table and its own two-letter code in the
 * invoice table. One query is built per group, and the queries are chained with Union into a
 * single IQueryable. That query runs inside Executar against the company's database. One public
 * method returns every matching record; the other returns only the first authorized one.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro;
using MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfesSkil;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.TaxOne.NfesTerceiro.NfesSkil
{
    /// <summary>
    /// Only the invoice entity is mapped here. The joined header rows come through the
    /// DocumentoDoSap mapping, with the table name set per query.
    /// </summary>
    public class TodasAsNfesSkil : Repositorio<MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfeTerceiro>, ITodasAsNfesSkil
    {
        /// <summary>
        /// Status value that marks an invoice as authorized. Only the single-document lookup
        /// filters on it.
        /// </summary>
        private const string StatusNfeNfseTerceiroT1Autorizada = "3";

        public TodasAsNfesSkil(IControleDeTransacao controleDeTransacao) : base(controleDeTransacao)
        {
        }

        /// <summary>
        /// The ignored properties have no column in the invoice table. ObterQuery fills them from
        /// the joined document header instead.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfesSkil.NfeSkil>()
                .HasTableName("@SKL25NFE")
                .Ignore(p => p.Numero)
                .Ignore(p => p.ValorNota)
                .Ignore(p => p.DataEmissao)
                .Ignore(p => p.Autorizada)
                .Ignore(p => p.XmlNfe)
                .Ignore(p => p.XmlRecibo)
                .Ignore(p => p.XmlCancelamento)
                .Ignore(p => p.CaminhoDanfe)
                .Ignore(p => p.CaminhoPdf)
                .Property(p => p.DocumentoId).HasColumnName("U_DocEntry").IsPrimaryKey()
                .Property(p => p.DocumentoTipo).HasColumnName("U_tipoDocumento")
                .Property(p => p.Chave).HasColumnName("U_ChaveAcesso")
                .Property(p => p.StatusNota).HasColumnName("U_inStatus")
                .Property(p => p.Protocolo).HasColumnName("U_ProtAut")
                ;
        }

        /// <summary>
        /// Returns null when the document has no row with status "3". If there are several
        /// authorized rows, the first one the database returns is used.
        /// </summary>
        public MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfeTerceiro ObterPor(EmpresaLocal empresaLocal, IdDoDocumento idDoDocumento)
        {
            return Executar(empresaLocal.BancoDeDados, db =>
            {
                var notasDoTipoDeDocumento = ObterQuery(db, new List<IdDoDocumento> { idDoDocumento });
                return notasDoTipoDeDocumento.FirstOrDefault(x => x.StatusNota == StatusNfeNfseTerceiroT1Autorizada);
            });
        }

        /// <summary>
        /// Unlike the single lookup, no status filter is applied, so records in any status are
        /// returned. The list must not be empty, because ObterQuery calls First on its groups.
        /// </summary>
        public List<MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfeTerceiro> ObterPor(EmpresaLocal empresaLocal, List<IdDoDocumento> idsDoDocumento)
        {
            return Executar(empresaLocal.BancoDeDados, db =>
            {
                var notasDoTipoDeDocumento = ObterQuery(db, idsDoDocumento);
                return notasDoTipoDeDocumento.ToList();
            });
        }

        private IQueryable<MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfeTerceiro> ObterQuery(DataConnection db, List<IdDoDocumento> idsDoDocumento)
        {
            // Example: ids (type 13, doc 5), (type 18, doc 7) and (type 13, doc 9) give group 13
            // with [5, 9] and group 18 with [7]. Group 13 seeds the query and group 18 is unioned
            // onto it.
            var id = idsDoDocumento.GroupBy(d => d.TipoDoDocumento).ToList();
            // primeira tabela, usaremos ela para popular a primeira parte da query
            var primeiraTabela = id.First();

            var docEntries = primeiraTabela.Select(x => x.DocumentoId).ToList();

            var nfeTerceiroT1 = ObterTabela<NfeSkil>(db)
                .Where(x => docEntries.Contains(x.DocumentoId) && x.DocumentoTipo == ObterTipoDoDocumentoNfe(primeiraTabela.Key));

            // The same DocumentoDoSap mapping is pointed at the header table for this group's
            // object type.
            var tabelaDoDocumento = ObterTabela<DocumentoDoSap>(db)
                .TableName(TipoDeObjetosDoSapExtencao.ObterTabelaParaObjeto(primeiraTabela.Key, TipoDeObjectoEnum.TabelaCabecalho));

            var query = nfeTerceiroT1.InnerJoin(tabelaDoDocumento, (nfe, doc) => doc.DocumentoId == nfe.DocumentoId, (nfe, documento) => new {nfe, documento})
                .Select(nota => new MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfeTerceiro
                {
                    Numero = nota.documento.NumeroSerial.ToString(),
                    DocumentoId = nota.nfe.DocumentoId,
                    DataEmissao = nota.documento.DataDoDocumento,
                    ValorNota = nota.documento.ValorTotal,
                    Chave = nota.nfe.Chave,
                    DocumentoTipo = nota.documento.DocumentoTipo.ToString(),
                    StatusNota = nota.nfe.StatusNota,
                    Protocolo = nota.nfe.Protocolo.Substring(0, 100)
                });

            // Each later group repeats the seed query's filter, join and projection. The
            // projections must stay field-for-field identical for the union to line up. Union,
            // rather than Concat, merges identical rows.
            foreach (var docuemnto in id.Skip(1))
            {
                var idDoDocumento = docuemnto.Select(x => x.DocumentoId).ToList();
                query = query.Union(ObterTabela<NfeSkil>(db)
                    .Where(x => idDoDocumento.Contains(x.DocumentoId) && x.DocumentoTipo == ObterTipoDoDocumentoNfe(docuemnto.Key))
                    .InnerJoin(ObterTabela<DocumentoDoSap>(db).TableName(TipoDeObjetosDoSapExtencao.ObterTabelaParaObjeto(docuemnto.Key, TipoDeObjectoEnum.TabelaCabecalho)), (nfe, doc) => doc.DocumentoId == nfe.DocumentoId, (nfe, documento) => new {nfe, documento})
                    .Select(nota => new MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfeTerceiro
                    {
                        Numero = nota.documento.NumeroSerial.ToString(),
                        DocumentoId = nota.nfe.DocumentoId,
                        DataEmissao = nota.documento.DataDoDocumento,
                        ValorNota = nota.documento.ValorTotal,
                        Chave = nota.nfe.Chave,
                        DocumentoTipo = nota.documento.DocumentoTipo.ToString(),
                        StatusNota = nota.nfe.StatusNota,
                        Protocolo = nota.nfe.Protocolo.Substring(0, 100)
                    }));
            }

            return query;
        }

        /// <summary>
        /// Translates a document-type number into the two-letter code stored in U_tipoDocumento.
        /// For example, NotaDeServicoTerceiro gives "NS". The dictionary is rebuilt on every call.
        /// </summary>
        private static string ObterTipoDoDocumentoNfe(int tipoDeDocumento)
        {
            var tiposDeNotas = new Dictionary<int, string>
            {
                {(int) TipoDeDocumentoTerceiro.NotaDeServicoTerceiro, "NS"},
                {(int) TipoDeDocumentoTerceiro.DevolucaoNotaTerceiro, "DN"},
                {(int) TipoDeDocumentoTerceiro.EntradaDeMercadoriaTerceiro, "EM"},
                {(int) TipoDeDocumentoTerceiro.DevolucaoNotaDeTerceiro, "DT"},
                {(int) TipoDeDocumentoTerceiro.NotaDeEntradaTerceiro, "NE"},
                {(int) TipoDeDocumentoTerceiro.DevolucaoDeEntradaTerceiro, "DE"},
                {(int) TipoDeDocumentoTerceiro.DevolucaoDeRservaNotaTerceiro, "RM"},
                {(int) TipoDeDocumentoTerceiro.DevolucaDeMercadoriaTerceiro, "DM"}
            };

            // For a missing key, FirstOrDefault yields a default pair whose Value is null, and ??
            // turns that into "".
            return tiposDeNotas.FirstOrDefault(x => x.Key == tipoDeDocumento).Value ?? ""
                ;
        }
    }
}
