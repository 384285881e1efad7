/*
 * Reads invoice process rows and enriches each with the date, serial number and total of the SAP
 * document it points to. The public lookups first load the TaxOne entities of the company database
 * to get the allowed CompanyId values. ObterQueryDocumentos then builds one join per document
 * table, unions them and applies the caller's filter to the merged query. Only processes whose
 * status is in StatusNfeNfseAutorizada survive the per-table join, and whether the environment is
 * cloud decides which database holds Process.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.TaxOne;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using DocumentoDoSap = MeldeVel.Dominio.Sbo.Documentos.DocumentoDoSap;
using LinqExtensions = LinqToDB.LinqExtensions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.TaxOne
{
    /// <summary>
    /// Repository over the Process table; each query joins it to one or more SAP document tables
    /// chosen from the requested document types.
    /// </summary>
    public class TodasAsInvoiceProcesso : Repositorio<InvoiceProcesso>,
        MeldeVel.Dominio.Sbo.TaxOne.ITodasAsInvoiceProcesso
    {
        /// <summary>
        /// Status codes counted as authorized, used both in the per-table join and in
        /// ObterPorAutorizacao; each read builds a new list.
        /// </summary>
        public List<int> StatusNfeNfseAutorizada => new List<int>() { 4, 24 };

        private readonly ITipoDeAmbiente _tipoDeAmbiente;
        private readonly ITodasAsTaxOneEntidade _todasAsTaxOneEntidade;

        /// <summary>
        /// Database that holds Process outside a cloud environment; in cloud the company's own
        /// database is used instead.
        /// </summary>
        private string _bancoDeDadosInvoiceOne = "DBInvOne";
        public TodasAsInvoiceProcesso(IControleDeTransacao controleDeTransacao,
            ITipoDeAmbiente tipoDeAmbiente,
            ITodasAsTaxOneEntidade todasAsTaxOneEntidade) : base(controleDeTransacao)
        {
            _tipoDeAmbiente = tipoDeAmbiente;
            _todasAsTaxOneEntidade = todasAsTaxOneEntidade;
        }

        /// <summary>
        /// DataEmissao, NumeroSerial and ValorTotal are ignored because Process has no such
        /// columns; they are only filled by the projection in
        /// ObterQueryDoDocumentoDeInvoiceProcesso from the joined document row.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<InvoiceProcesso>()
                .HasTableName("Process")
                .Ignore(p => p.StatusEnum)
                .Ignore(p => p.TipoDeDocumentoEnum)
                .Ignore(p => p.DataEmissao)
                .Ignore(p => p.NumeroSerial)
                .Ignore(p => p.ValorTotal)
                .Property(p => p.NumeroLote)
                .HasColumnName("BatchId")
                .IsPrimaryKey()
                .IsIdentity()
                .Property(p => p.EmpresaId)
                .HasColumnName("CompanyId")
                .Property(p => p.TipoDocumento)
                .HasColumnName("DocType")
                .Property(p => p.DocumentoId)
                .HasColumnName("DocEntry")
                .Property(p => p.DataCriacao)
                .HasColumnName("CreateDate")
                .Property(p => p.ChaveNfe)
                .HasColumnName("KeyNfe")
                .Property(p => p.Status)
                .HasColumnName("StatusId")
                .Property(p => p.Manual)
                .HasColumnName("IsManual")
                .Property(p => p.Cancelada)
                .HasColumnName("IsCanceled")
                .Property(p => p.ChargeBack)
                .HasColumnName("IsChargeBack")
                .Property(p => p.Inutilizada)
                .HasColumnName("IsDisabling")
                .Property(p => p.EnderecoEntrega)
                .HasColumnName("DeliveryAddress")
                .Property(p => p.NumeroProtocolo)
                .HasColumnName("ProtocolNumber")
                .Property(p => p.ModeloId)
                .HasColumnName("ModelId")
                .Property(p => p.VersaoLayoutId)
                .HasColumnName("LayoutVersionId")
                .Property(p => p.VersaoLayout)
                .HasColumnName("LayoutVersion")
                .Property(p => p.TipoEmissao)
                .HasColumnName("EmissionTypeId")
                .Property(p => p.EntidadeLocalRetirada)
                .HasColumnName("EntidadeRetiradaId")
                .Property(p => p.DestinoOperacao)
                .HasColumnName("DestinoOperacao")
                .Property(p => p.EmailCopia)
                .HasColumnName("EmailCopia")
                .Property(p => p.GeraTagDecolucaoIpi)
                .HasColumnName("GenerateTagDevolutionIpi")
                .Property(p => p.NaoDestacarDescontoRodape)
                .HasColumnName("NotPrintFooterDisc");
        }

        public InvoiceProcesso ObterPor(IEmpresaLocal empresaLocal, int tipoDocumento, int documentoId)
        {
            // Entity Codigo values are what Process stores in CompanyId, so only processes of this
            // company's entities match.
            var taxOneEntidades = _todasAsTaxOneEntidade.ObterPor(empresaLocal.BancoDeDados);
            var entidadesIds = taxOneEntidades.Select(t => t.Codigo).ToList();
            // A single id is wrapped in a list so the lookup follows the same type-to-table path
            // as the batch method.
            var docs = new List<MeldeVel.Dominio.Sbo.Documentos.IdDoDocumento>()
            {
                new MeldeVel.Dominio.Sbo.Documentos.IdDoDocumento(){TipoDoDocumento = tipoDocumento,DocumentoId = documentoId }
            };
            var tiposDeDocumentos = docs.GroupBy(x => x.TipoDoDocumento).Select(x => x.Key).ToList();
            var documentosIds = docs.Select(x => x.DocumentoId).ToList();
            // Document type is not tested here; it only chooses which tables are joined, and the
            // join matches each process's type to its document's type.
            var filtros = (Expression<Func<InvoiceProcesso, bool>>)(s =>
             documentosIds.Contains(s.DocumentoId)
            && entidadesIds.Contains(s.EmpresaId)
            );


            return Executar(empresaLocal.BancoDeDados, db =>
            {
                var iQueryable = ObterQueryDocumentos(empresaLocal, db, tiposDeDocumentos, filtros);

                // Returns null when nothing matches; the union has no ordering, so with several
                // matches the row returned is not fixed.
                return iQueryable.FirstOrDefault();

            });
        }

        public List<InvoiceProcesso> ObterPorAutorizacao(IEmpresaLocal empresaLocal, List<MeldeVel.Dominio.Sbo.Documentos.IdDoDocumento> idsDocumentos)
        {
            var taxOneEntidades = _todasAsTaxOneEntidade.ObterPor(empresaLocal.BancoDeDados);
            var entidadesIds = taxOneEntidades.Select(t => t.Codigo).ToList();
            // Types and ids are flattened separately, so any listed type pairs with any listed id:
            // for (13,5) and (15,7), a type-15 document 5 also passes if its table is joined.
            var tiposDeDocumentos = idsDocumentos.GroupBy(x => x.TipoDoDocumento).Select(x => x.Key).ToList();
            var documentosIds = idsDocumentos.Select(x => x.DocumentoId).ToList();
            // The status test repeats the one already applied inside each per-table query.
            var filtros = (Expression<Func<InvoiceProcesso, bool>>)(s =>
             documentosIds.Contains(s.DocumentoId)
            && entidadesIds.Contains(s.EmpresaId)
            && StatusNfeNfseAutorizada.Contains(s.Status)
            );


            return Executar(empresaLocal.BancoDeDados, db =>
            {
                var iQueryable = ObterQueryDocumentos(empresaLocal, db, tiposDeDocumentos, filtros);

                // The query is null when no type maps to a table, which yields an empty list
                // instead of an exception.
                return iQueryable?.ToList() ?? new List<InvoiceProcesso>();

            });
        }
        /// <summary>
        /// Builds one query per document table and merges them with a union, which also drops
        /// duplicate rows. It returns null when the types map to no table, so callers must
        /// guard against that null.
        /// </summary>
        public IQueryable<InvoiceProcesso> ObterQueryDocumentos(IEmpresaLocal empresaLocal, DataConnection db, List<int> tiposDeDocumento, Expression<Func<InvoiceProcesso, bool>> filtros = null)
        {
            // Each requested type becomes a table name; the loop below runs once per name, so no
            // names means a null result.
            var tipoDeDocumentoNomeDaTabela = MeldeVel.Dominio.Sbo.Documentos.TipoDeObjetosDoSapExtencao.ObterTabelaParaObjeto(tiposDeDocumento);

            IQueryable<InvoiceProcesso> iQueryableInvoiceProcessos = null;
            foreach (var nomeDaTabela in tipoDeDocumentoNomeDaTabela)
            {
                var iQueryableInvoiceProcesso = ObterQueryDoDocumentoDeInvoiceProcesso(empresaLocal, db, nomeDaTabela);
                // The first table's query seeds the result and later ones are unioned on, e.g. two
                // tables give q1.Union(q2).
                iQueryableInvoiceProcessos = iQueryableInvoiceProcessos?.Union(iQueryableInvoiceProcesso) ?? iQueryableInvoiceProcesso;
            }

            // Filtering the merged query puts one WHERE over every union branch; a null query
            // stays null.
            iQueryableInvoiceProcessos = filtros == null ?
                iQueryableInvoiceProcessos :
                iQueryableInvoiceProcessos?.Where(filtros);

            return iQueryableInvoiceProcessos;
        }
        private IQueryable<InvoiceProcesso> ObterQueryDoDocumentoDeInvoiceProcesso(IEmpresaLocal empresaLocal, DataConnection db,string nomeDaTabela)
        {
            // In cloud the Process table is read from the company database, otherwise from the
            // fixed DBInvOne database.
            var bancoDeDados = _tipoDeAmbiente.AmbienteCloud ? empresaLocal.BancoDeDados : _bancoDeDadosInvoiceOne;
            var invProcesso = ObterTabela<InvoiceProcesso>(db, bancoDeDados);
            // Reuses the DocumentoDoSap column mapping for every document table by swapping only
            // the table name, so all those tables must share those column names.
            var tbDocumentos = LinqExtensions.TableName(ObterTabela<DocumentoDoSap>(db), nomeDaTabela);

            // The join key is a composite of document id and type; both anonymous types need the
            // same member names, hence TipoDocumento = doc.DocumentoTipo. The projection copies
            // every mapped Process column and adds the three ignored ones from the document, with
            // the serial number turned into a string.
            var queyDocumentos = invProcesso
                .Join(tbDocumentos, proc => new { proc.DocumentoId, proc.TipoDocumento }, doc => new { doc.DocumentoId, TipoDocumento = doc.DocumentoTipo }, (proc, doc) => new { proc, doc })
                .Where(x => StatusNfeNfseAutorizada.Contains(x.proc.Status))
                .Select(x => new InvoiceProcesso()
                {
                    NumeroLote = x.proc.NumeroLote,
                    EmpresaId = x.proc.EmpresaId,
                    TipoDocumento = x.proc.TipoDocumento,
                    DocumentoId = x.proc.DocumentoId,
                    DataCriacao = x.proc.DataCriacao,
                    ChaveNfe = x.proc.ChaveNfe,
                    Status = x.proc.Status,
                    Manual = x.proc.Manual,
                    Cancelada = x.proc.Cancelada,
                    ChargeBack = x.proc.ChargeBack,
                    Inutilizada = x.proc.Inutilizada,
                    EnderecoEntrega = x.proc.EnderecoEntrega,
                    NumeroProtocolo = x.proc.NumeroProtocolo,
                    ModeloId = x.proc.ModeloId,
                    VersaoLayoutId = x.proc.VersaoLayoutId,
                    VersaoLayout = x.proc.VersaoLayout,
                    TipoEmissao = x.proc.TipoEmissao,
                    EntidadeLocalRetirada = x.proc.EntidadeLocalRetirada,
                    DestinoOperacao = x.proc.DestinoOperacao,
                    EmailCopia = x.proc.EmailCopia,
                    GeraTagDecolucaoIpi = x.proc.GeraTagDecolucaoIpi,
                    NaoDestacarDescontoRodape = x.proc.NaoDestacarDescontoRodape,
                    DataEmissao = x.doc.DataDoDocumento,
                    NumeroSerial = x.doc.NumeroSerial.ToString(),
                    ValorTotal = x.doc.ValorTotal
                });

            return queyDocumentos;
        }
    }
}
