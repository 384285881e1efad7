/*
 * Reads note-fiscal numbering sequences from table NFN1 into SboSequenciaNotaFiscal objects. Every
 * query runs against the logged company's database through base repository helpers. The exception
 * is ObterTodasPor, which can target another company's database and also checks the document-model
 * table.
 */
using LinqToDB;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.SequenciaDocumento;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.SequenciaDocumento
{
    public class TodosOsSboSequenciaNotaFiscal : Repositorio<SboSequenciaNotaFiscal>, ITodosOsSboSequenciaNotaFiscal
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeTabela = "NFN1";

        public TodosOsSboSequenciaNotaFiscal(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada)
            : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// Maps SeqCode, SeqName, Model and BPLId onto the entity, so the LINQ filters below
        /// translate to those columns.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<SboSequenciaNotaFiscal>().HasTableName(_nomeTabela)
                .Property(c => c.Codigo).HasColumnName("SeqCode")
                .Property(c => c.Nome).HasColumnName("SeqName")
                .Property(c => c.ModeloId).HasColumnName("Model")
                .Property(c => c.FilialId).HasColumnName("BPLId");
        }

        public List<SboSequenciaNotaFiscal> ObterTodas()
        {
            return ObterTodos(_empresaLogada.CompanyDb);
        }

        public List<SboSequenciaNotaFiscal> ObterPor(string modeloId)
        {
            return ObterPor(_empresaLogada.CompanyDb, c => c.ModeloId == modeloId);
        }

        public SboSequenciaNotaFiscal ObterPor(int seqCodigo)
        {
            return ObterSimplesPor(_empresaLogada.CompanyDb, c => c.Codigo == seqCodigo);
        }

        public List<SboSequenciaNotaFiscal> ObterTodasPor(string modeloId, string codigoModelo, IEmpresaLocal empresa = null)
        {
            // Uses the logged company's database when empresa is null or its BancoDeDados is null.
            return Executar(empresa?.BancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                // Subquery of model codes equal to codigoModelo, used inside the sequence filter
                // rather than run on its own.
                var queryModelo = ObterTabela<ModeloDoDocumentoSap>(db).Where(modelo => modelo.Codigo == codigoModelo).Select(modelo => new { modelo.Codigo });

                // With modeloId "39" and codigoModelo "55", rows with Model 39 pass. Rows with
                // Model 55 pass only if the model table holds code 55. A row with SeqCode 1 is
                // always excluded.
                IQueryable<SboSequenciaNotaFiscal> query = db.GetTable<SboSequenciaNotaFiscal>().
                   Where(seqNota => (seqNota.ModeloId == modeloId || queryModelo.Any(c => c.Codigo == seqNota.ModeloId)) && seqNota.Codigo != 1).
                   Select(seqNota => new SboSequenciaNotaFiscal
                   {
                       Codigo = seqNota.Codigo,
                       ModeloId = seqNota.ModeloId,
                       Nome = seqNota.Nome,
                       FilialId = seqNota.FilialId
                   });

                return query.ToList();
            });
        }

    }
}
