/*
 * Reads third-party service invoice (NFS-e) records from a company's SBO database and projects
 * them into NfseTerceiro results. DefinirExtrutura maps NfseSkil onto the "@SKILL_NOFSNFSE001"
 * user table. Both ObterPor overloads run through Executar against the company's own database and
 * hand the work to ObterQuery. ObterQuery groups the requested ids by document type, joins each
 * group's document table to the NFS-e table and to branch data, and unions the groups into one
 * query.
 */
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.TaxOne.NfesTerceiro.NfesSkil
{
    using LinqToDB;
    using LinqToDB.Mapping;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using MeldeVel.Dominio.CobrancaBancaria.Empresa;
    using MeldeVel.Dominio.DetalhesDaEmpresas;
    using MeldeVel.Dominio.Filiais;
    using MeldeVel.Dominio.Integridade;
    using MeldeVel.Dominio.Sbo.Documentos;
    using MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro;
    using MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfesSkil;
    using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

    public class TodasAsNfsesSkil : Repositorio<NfseTerceiro>, ITodasAsNfsesSkil
    {
        /// <summary>
        /// Compared as a string because ObterQuery projects StatusNota through ToString.
        /// </summary>
        private const string StatusNfseTerceiroT1Autorizada = "10001";

        public TodasAsNfsesSkil(IControleDeTransacao controleDeTransacao)
            : base(controleDeTransacao)
        {
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // Value, issue date and document type are ignored here because ObterQuery fills them
            // from the source document. U_NrDocEntry is the key matched against the document's
            // DocumentoId.
            fluentMappingBuilder.Entity<NfseSkil>()
                .HasTableName("@SKILL_NOFSNFSE001")
                .Ignore(p => p.ValorNota)
                .Ignore(p => p.DataEmissao)
                .Ignore(p => p.DocumentoTipo)
                .Property(p => p.DocumentoId).HasColumnName("U_NrDocEntry").IsPrimaryKey()
                .Property(p => p.Chave).HasColumnName("U_NrRetNFSE")
                .Property(p => p.StatusNota).HasColumnName("U_CdStatus")
                .Property(p => p.Protocolo).HasColumnName("U_CdProtocoloNFSE")
                .Property(p => p.Numero).HasColumnName("U_NrNFSE")
                .Property(p => p.NumeroRps).HasColumnName("U_NrRPS")
                .Property(p => p.HoraEmissao).HasColumnName("U_HoraEmiss");
        }

        public NfseTerceiro ObterPor(EmpresaLocal empresaLocal, IdDoDocumento idDoDocumento)
        {
            return Executar(empresaLocal.BancoDeDados, db =>
            {
                // The single id is wrapped in a list to reuse the grouped query. FirstOrDefault
                // yields null when no authorized row exists.
                var query = ObterQuery(db, new List<IdDoDocumento> { idDoDocumento });
                return query.FirstOrDefault(x => x.StatusNota == StatusNfseTerceiroT1Autorizada);
            });
        }

        public List<NfseTerceiro> ObterPor(EmpresaLocal empresaLocal, List<IdDoDocumento> idsDoDocumento)
        {
            return Executar(empresaLocal.BancoDeDados, db =>
            {
                var query = ObterQuery(db, idsDoDocumento);
                // Unlike the single-id overload, rows of every status are returned.
                return query.ToList();
            });
        }

        private IQueryable<NfseTerceiro> ObterQuery(DataConnection db, List<IdDoDocumento> idsDoDocumento)
        {
            // Documents of different types live in different tables, so ids are grouped by type.
            // An empty list makes First throw InvalidOperationException, so at least one id is
            // required.
            var agrupado = idsDoDocumento.GroupBy(d => d.TipoDoDocumento).ToList();
            var primeiro = agrupado.First();
            var docEntriesDoPrimeiroRegistro = primeiro.Select(x => x.DocumentoId).ToList();

            var filiais = ObterTabela<Filial>(db);
            var detalhes = ObterTabela<DetalheDaEmpresa>(db);
            // The constant-true condition pairs each branch with every detail row. Being a left
            // join, branches still appear when the detail table has no rows.
            var leftJoinCondition = (Expression<Func<Filial, DetalheDaEmpresa, bool>>)((_, __) => true);
            var joinFilialDetalhe = filiais.LeftJoin(detalhes, leftJoinCondition, (filial, detalhe) => new { filial, detalhe });

            // TableName retargets the shared DocumentoDoSap mapping to the table that
            // ObterTabelaParaObjeto gives for this group's type.
            var cr = ObterTabela<DocumentoDoSap>(db).TableName(primeiro.Key.ObterTabelaParaObjeto())
                .Where(x => docEntriesDoPrimeiroRegistro.Contains(x.DocumentoId));

            var stq = ObterTabela<NfseSkil>(db);

            var joinCondition = (Expression<Func<DocumentoDoSap, NfseSkil, bool>>)((doc, nfse) => nfse.DocumentoId == doc.DocumentoId);
            // The inner join drops documents with no NFS-e row. The left join keeps documents
            // whose FilialId matches no branch, leaving the sboEmpresa fields empty.
            var joinedQuery = cr.InnerJoin(stq, joinCondition, (doc, nfse) => new { doc, nfse }).LeftJoin(joinFilialDetalhe, (doc, sboEmpresa) => doc.doc.FilialId == sboEmpresa.filial.Codigo, (doc, sboEmpresa) => new { doc.doc, doc.nfse, sboEmpresa });

            // When the branch CNPJ is null or empty, EmpresaCnpj falls back to the company detail
            // CNPJ.
            var query = joinedQuery.Select(doc => new NfseTerceiro
            {
                DocumentoId = doc.nfse.DocumentoId,
                DocumentoTipo = doc.doc.DocumentoTipo.ToString(),
                Chave = doc.nfse.Chave,
                DataEmissao = doc.doc.DataDoDocumento,
                Numero = doc.doc.NumeroSerial.ToString(),
                ValorNota = doc.doc.ValorTotal,
                StatusNota = doc.nfse.StatusNota.ToString(),
                Protocolo = doc.nfse.Protocolo,
                NumeroRps = doc.nfse.NumeroRps,
                EmpresaCnpj = !string.IsNullOrEmpty(doc.sboEmpresa.filial.Cnpj) ? doc.sboEmpresa.filial.Cnpj : doc.sboEmpresa.detalhe.Cnpj,
                NumeroNfse = doc.nfse.Numero,
                HoraEmissao = doc.nfse.HoraEmissao
            });

            // Each remaining group repeats the first group's join against its own table. For
            // example, ids of types A, A and B make A the base query, and B is added in one pass
            // of this loop.
            foreach (var queryAdicional in agrupado.Skip(1))
            {
                var idDoDocumento = queryAdicional.Select(x => x.DocumentoId).ToList();

                var crAdicional = ObterTabela<DocumentoDoSap>(db).TableName(queryAdicional.Key.ObterTabelaParaObjeto())
                    .Where(x => idDoDocumento.Contains(x.DocumentoId));

                var stqAdicional = ObterTabela<NfseSkil>(db);

                var joinConditionAdicional = (Expression<Func<DocumentoDoSap, NfseSkil, bool>>)((doc, nfse) => nfse.DocumentoId == doc.DocumentoId);
                var joinedQueryAdicional = crAdicional.InnerJoin(stqAdicional, joinConditionAdicional, (doc, nfse) => new { doc, nfse }).LeftJoin(joinFilialDetalhe, (doc, sboEmpresa) => doc.doc.FilialId == sboEmpresa.filial.Codigo, (doc, sboEmpresa) => new { doc.doc, doc.nfse, sboEmpresa });

                var queryAdicionalResult = joinedQueryAdicional.Select(doc => new NfseTerceiro
                {
                    DocumentoId = doc.nfse.DocumentoId,
                    DocumentoTipo = doc.doc.DocumentoTipo.ToString(),
                    Chave = doc.nfse.Chave,
                    DataEmissao = doc.doc.DataDoDocumento,
                    Numero = doc.doc.NumeroSerial.ToString(),
                    ValorNota = doc.doc.ValorTotal,
                    StatusNota = doc.nfse.StatusNota.ToString(),
                    Protocolo = doc.nfse.Protocolo,
                    NumeroRps = doc.nfse.NumeroRps,
                    EmpresaCnpj = !string.IsNullOrEmpty(doc.sboEmpresa.filial.Cnpj) ? doc.sboEmpresa.filial.Cnpj : doc.sboEmpresa.detalhe.Cnpj,
                    NumeroNfse = doc.nfse.Numero,
                    HoraEmissao = doc.nfse.HoraEmissao
                });

                // Union becomes SQL UNION, so identical rows coming from different groups appear
                // once.
                query = query.Union(queryAdicionalResult);
            }

            // The query is returned unexecuted. Both callers materialize it inside their Executar
            // callback.
            return query;
        }
    }
}
