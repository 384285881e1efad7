/*
 * Keeps SAP Business One attachment records, read through LinqToDB from the connected company's
 * database, and uploads files through the Service Layer. Adicionar deletes same-named files from
 * the configured attachment folder and posts all files in one request, giving every attachment the
 * returned AbsoluteEntry. The three Vincular methods select documents by type code. For each one
 * they either upload the new attachment alone or re-upload it together with the document's
 * existing files read from disk, then save the resulting entry on the document.
 * AdicionarMantendoAnexosAntigos writes the removed files back to disk when that upload fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.AnexosDocumentos;
using MeldeVel.Dominio.Sbo.ContasPagar;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using SAPbobsCOM;
using IDocuments = SAPbobsCOM.IDocuments;
namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.AnexosDocumentos
{
    public class TodosOsAnexosSboSl : Repositorio<AnexoSbo>, ITodosOsAnexosSbo
    {
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly ITodosSboVersion _todosSboVersion;
        private readonly MeldeVel.Dominio.Sbo.ContasPagar.ITodosOsContaPagarDoSap _todosOsContaPagarDoSap;
        private readonly MeldeVel.Dominio.Sbo.LancamentosContabil.ITodosOsLancamentoContabilDoSap _todosOsLancamentoContabilDoSap;
        private readonly MeldeVel.Dominio.Sbo.Documentos.ITodosOsDocumentosDoSap _todosOsDocumentosDoSap;
        private readonly MeldeVel.Dominio.Sbo.AnexosDocumentos.ITodosOsDiretorioAnexo _todosOsDiretorioAnexo;
        private readonly IServiceLayerApi _serviceLayerApi;

        public TodosOsAnexosSboSl(IEmpresaDoSapConectada empresaDoSapConectada, MeldeVel.Dominio.Integridade.IControleDeTransacao controleDeTransacao, ITodosSboVersion todosSboVersion, MeldeVel.Dominio.Sbo.ContasPagar.ITodosOsContaPagarDoSap todosOsContaPagarDoSap, MeldeVel.Dominio.Sbo.LancamentosContabil.ITodosOsLancamentoContabilDoSap todosOsLancamentoContabilDoSap, MeldeVel.Dominio.Sbo.Documentos.ITodosOsDocumentosDoSap todosOsDocumentosDoSap, MeldeVel.Dominio.Sbo.AnexosDocumentos.ITodosOsDiretorioAnexo todosOsDiretorioAnexo,
            IServiceLayerApi serviceLayerApi) : base(controleDeTransacao)
        {
            _empresaDoSapConectada = empresaDoSapConectada;
            _todosSboVersion = todosSboVersion;
            _todosOsContaPagarDoSap = todosOsContaPagarDoSap;
            _todosOsLancamentoContabilDoSap = todosOsLancamentoContabilDoSap;
            _todosOsDocumentosDoSap = todosOsDocumentosDoSap;
            _todosOsDiretorioAnexo = todosOsDiretorioAnexo;
            _serviceLayerApi = serviceLayerApi;
        }

        /// <summary>
        /// Adds no fluent mapping for AnexoSbo.
        /// </summary>
        protected override void DefinirExtrutura(LinqToDB.Mapping.FluentMappingBuilder fluentMappingBuilder)
        {
        }

        /// <summary>
        /// Returns the first row with that Codigo, or null when none exists.
        /// </summary>
        public AnexoSbo ObterPor(int codigo)
        {
            return Executar(_empresaDoSapConectada.CompanyDb,
                db => ObterTabela(db).FirstOrDefault(c => c.Codigo == codigo));
        }

        /// <summary>
        /// Matches the stored file name exactly and returns the first hit, or null.
        /// </summary>
        public AnexoSbo ObterPor(string nomeArquivo)
        {
            return Executar(_empresaDoSapConectada.CompanyDb,
                db =>
                    ObterTabela(db)
                        .FirstOrDefault(c => c.NomeArquivo == nomeArquivo));
        }

        /// <summary>
        /// One attachment entry can hold several rows, so every row sharing the Codigo is returned.
        /// </summary>
        private List<AnexoSbo> ObterTodosPor(int codigo)
        {
            return
                Executar(_empresaDoSapConectada.CompanyDb,
                    db =>
                        ObterTabela(db)
                            .Where(c => c.Codigo == codigo)
                            .ToList());
        }

        /// <summary>
        /// Paths are built by plain concatenation with a backslash: folder "C:\Anexos" and file
        /// "nota.pdf" give "C:\Anexos\nota.pdf". Deletion happens per file before the upload. Two
        /// attachments with the same NomeArquivo make Dictionary.Add throw, after earlier files may
        /// already have been deleted.
        /// </summary>
        public void Adicionar(List<AnexoSbo> anexos)
        {
            var diretoriosDestino = _todosOsDiretorioAnexo.Obter();
            var dicionario = new Dictionary<string, byte[]>();
            anexos.ForEach(anexo =>
            {
                var arquivoDestino = diretoriosDestino.DiretorioDestinoAnexo + "\\" + anexo.NomeArquivo;

                if (System.IO.File.Exists(arquivoDestino))
                    System.IO.File.Delete(arquivoDestino);

                dicionario.Add(anexo.NomeArquivo, anexo.Conteudo);
            });

            var slConnection = _serviceLayerApi.ObterServiceLayer(null);

            var retornoSl = slConnection.PostAttachmentsAsync(dicionario);
            // Wait blocks until the upload finishes, and a faulted task surfaces here as an
            // AggregateException.
            retornoSl.Wait();
            var retorno = retornoSl.Result;

            anexos.ForEach(anexo =>
            {
                // All files went up in one request, so they share one AbsoluteEntry. Callers read
                // Codigo only after this step.
                anexo.Codigo = retorno.AbsoluteEntry;
            });
        }

        /// <summary>
        /// On any failure, each attachment except the new one (compared by reference) is written
        /// back to its own DiretorioDestino if the file is missing. The bare throw then rethrows
        /// with the original stack.
        /// </summary>
        private void AdicionarMantendoAnexosAntigos(List<AnexoSbo> novaListaAnexo, AnexoSbo anexoSbo)
        {
            try
            {
                Adicionar(novaListaAnexo);
            }
            catch
            {
                foreach (var anexo in novaListaAnexo.Where(a => !ReferenceEquals(a, anexoSbo)))
                {
                    var fileDir = anexo.DiretorioDestino + "\\" + anexo.NomeArquivo;
                    if (!System.IO.File.Exists(fileDir))
                        System.IO.File.WriteAllBytes(fileDir, anexo.Conteudo);
                }
                throw;
            }
        }

        /// <summary>
        /// Runs only on SAP 10 or later and only for ids with document type 30. Each matching entry
        /// has its AnexoId replaced by the entry produced here.
        /// </summary>
        public void VincularAnexoLcm(List<IdDoDocumento> idDoDocumentos, AnexoSbo anexoSbo)
        {
            if (!_todosSboVersion.EhSap10OuSuperior()) return;
            var idsDocumentos = idDoDocumentos.Where(c => c.TipoDoDocumento == 30).Select(x => x.DocumentoId)
                .ToList();

            var lancamentos = _todosOsLancamentoContabilDoSap.ObterPor(idsDocumentos, null);
            foreach (var lancamento in lancamentos)
            {
                var anexos = ObterTodosPor(lancamento.AnexoId);
                var novaListaAnexo = new List<AnexoSbo>();
                // With existing attachments, the new file goes first and the old rows are re-sent
                // with it, so one entry holds all of them.
                if (anexos.Any())
                {
                    novaListaAnexo.Add(anexoSbo);
                    anexos.ForEach(anexo =>
                    {
                        // The stored name lacks the extension: "nota" and "pdf" become "nota.pdf".
                        // The record is changed in place so that the path and upload name match
                        // the file on disk.
                        var nomeCompleto = anexo.NomeArquivo + "." + anexo.ExtensaoArquivo;
                        anexo.NomeArquivo = nomeCompleto;

                        var fileDir = anexo.DiretorioDestino + "\\" + anexo.NomeArquivo;

                        // Old files not found on disk are skipped, so they are left out of the new
                        // entry.
                        if (!System.IO.File.Exists(fileDir)) return;

                        var bytes = System.IO.File.ReadAllBytes(fileDir);
                        // The file is removed before re-upload, and Adicionar would delete it
                        // anyway. If the upload then fails, these bytes are written back to disk.
                        System.IO.File.Delete(fileDir);
                        anexo.Conteudo = bytes;
                        novaListaAnexo.Add(anexo);

                    });

                    if (novaListaAnexo.Any())
                    {
                        AdicionarMantendoAnexosAntigos(novaListaAnexo, anexoSbo);
                    }

                    var upadateAnexo = novaListaAnexo.FirstOrDefault(x => x.NomeArquivo.Contains(anexoSbo.NomeArquivo));
                    if (upadateAnexo != null)
                        anexoSbo = upadateAnexo;

                    // Codigo here was set by Adicionar inside AdicionarMantendoAnexosAntigos, so
                    // this update has to come after the upload.
                    _todosOsLancamentoContabilDoSap.Atualizar(
                        new LancamentoContabil
                        {
                            TransacaoId = lancamento.TransacaoId,
                            AnexoId = anexoSbo.Codigo,
                        },
                        new LancamentoContabil(), null);
                }
                else
                {
                    // With no prior attachments, the new file is uploaded alone. Adicionar sets
                    // anexoSbo.Codigo before Atualizar reads it.
                    Adicionar(new List<AnexoSbo> { anexoSbo });
                    _todosOsLancamentoContabilDoSap.Atualizar(
                        new LancamentoContabil
                        {
                            TransacaoId = lancamento.TransacaoId,
                            AnexoId = anexoSbo.Codigo,
                        },
                        new LancamentoContabil(), null);
                }
            }
        }

        /// <summary>
        /// Same flow as VincularAnexoLcm, but for document type 46 and accounts payable records.
        /// The record itself is changed and saved through Atualizar.
        /// </summary>
        public void VincularAnexoContaAPagar(List<IdDoDocumento> idDoDocumentos, AnexoSbo anexoSbo)
        {
            if (!_todosSboVersion.EhSap10OuSuperior()) return;
            var idsDocumentos = idDoDocumentos.Where(c => c.TipoDoDocumento == 46).Select(x => x.DocumentoId).ToList();
            var contasPagar = _todosOsContaPagarDoSap.ObterPor(idsDocumentos, null);
            foreach (var contaPagar in contasPagar)
            {
                var anexos = ObterTodosPor(contaPagar.AnexoId);
                var novaListaAnexo = new List<AnexoSbo>();
                if (anexos.Any())
                {
                    novaListaAnexo.Add(anexoSbo);
                    anexos.ForEach(anexo =>
                    {
                        var nomeCompleto = anexo.NomeArquivo + "." + anexo.ExtensaoArquivo;
                        anexo.NomeArquivo = nomeCompleto;

                        var fileDir = anexo.DiretorioDestino + "\\" + anexo.NomeArquivo;

                        if (!System.IO.File.Exists(fileDir)) return;

                        var bytes = System.IO.File.ReadAllBytes(fileDir);
                        // Deleting before the upload avoids a name clash in the destination
                        // folder. If the upload fails, AdicionarMantendoAnexosAntigos restores
                        // these bytes.
                        System.IO.File.Delete(fileDir);
                        anexo.Conteudo = bytes;
                        novaListaAnexo.Add(anexo);
                    });

                    if (novaListaAnexo.Any())
                    {
                        AdicionarMantendoAnexosAntigos(novaListaAnexo, anexoSbo);
                    }

                    var upadateAnexo = novaListaAnexo.FirstOrDefault(x => x.NomeArquivo.Contains(anexoSbo.NomeArquivo));
                    if (upadateAnexo != null)
                        anexoSbo = upadateAnexo;

                    // This takes the AbsoluteEntry assigned by the upload above.
                    contaPagar.AnexoId = anexoSbo.Codigo;
                    _todosOsContaPagarDoSap.Atualizar(contaPagar, null);
                }
                else
                {
                    Adicionar(new List<AnexoSbo> { anexoSbo });
                    contaPagar.AnexoId = anexoSbo.Codigo;
                    _todosOsContaPagarDoSap.Atualizar(contaPagar, null);
                }
            }
        }

        /// <summary>
        /// Handles document types 18, 19 and 204, with no SAP version check, unlike the other two
        /// Vincular methods. The filtered IdDoDocumento objects themselves, not just their ids, are
        /// passed on as an array.
        /// </summary>
        public void VincularAnexoNota(List<IdDoDocumento> idDoDocumentos, AnexoSbo anexoSbo)
        {
            var documentoParaAtualizar = new List<int> {
                18,
                19,
                204
            };
            var idsDocumentos = idDoDocumentos.Where(c => documentoParaAtualizar.Contains(c.TipoDoDocumento)).ToList();
            var documentos = _todosOsDocumentosDoSap.ObterPor(null, idsDocumentos.ToArray());
            foreach (var documento in documentos)
            {
                var anexos = ObterTodosPor(documento.AnexoId);
                var novaListaAnexo = new List<AnexoSbo>();
                if (anexos.Any())
                {
                    novaListaAnexo.Add(anexoSbo);
                    anexos.ForEach(anexo =>
                    {
                        var nomeCompleto = anexo.NomeArquivo + "." + anexo.ExtensaoArquivo;
                        anexo.NomeArquivo = nomeCompleto;

                        var fileDir = anexo.DiretorioDestino + "\\" + anexo.NomeArquivo;

                        if (!System.IO.File.Exists(fileDir)) return;

                        var bytes = System.IO.File.ReadAllBytes(fileDir);
                        System.IO.File.Delete(fileDir);
                        anexo.Conteudo = bytes;
                        novaListaAnexo.Add(anexo);
                    });

                    if (novaListaAnexo.Any())
                    {
                        AdicionarMantendoAnexosAntigos(novaListaAnexo, anexoSbo);
                    }

                    var upadateAnexo = novaListaAnexo.FirstOrDefault(x => x.NomeArquivo.Contains(anexoSbo.NomeArquivo));
                    if (upadateAnexo != null)
                        anexoSbo = upadateAnexo;

                    // AtualizarAnexo is called only after the upload has set Codigo.
                    documento.AnexoId = anexoSbo.Codigo;
                    _todosOsDocumentosDoSap.AtualizarAnexo(documento);
                }
                else
                {
                    Adicionar(new List<AnexoSbo> { anexoSbo });
                    documento.AnexoId = anexoSbo.Codigo;
                    _todosOsDocumentosDoSap.AtualizarAnexo(documento);
                }
            }
        }
    }
}
