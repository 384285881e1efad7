/*
 * Stores file attachments in the SAP Business One attachment store (Attachments2 through
 * SAPbobsCOM), reads their records from the company database, and links them to documents.
 * Adicionar either reuses an attachment whose record already has the file's base name or creates a
 * new one. It then writes the resulting code and destination directory back into the AnexoSbo it
 * was given. The three Vincular methods open a separate unit of work per target document. When the
 * document already points to an attachment, they append the file to it as a new line unless the
 * AnexoSbo already has a code; otherwise they call Adicionar and store the new code on the
 * document.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.AnexosDocumentos;
using MeldeVel.Dominio.Sbo.ContasPagar;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes.SBO;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB.Mapping;
using SAPbobsCOM;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.AnexosDocumentos
{
    public class TodosOsAnexosSbo : Repositorio<AnexoSbo>, ITodosOsAnexosSbo
    {
        /// <summary>
        /// Each public operation opens its units of work from _controleDeTransacao and gets the DI
        /// API company through them, using the connected company and user.
        /// </summary>
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly ITodosSboVersion _todosSboVersion;
        private readonly ITodosOsContaPagarDoSap _todosOsContaPagarDoSap;
        private readonly ITodosOsLancamentoContabilDoSap _todosOsLancamentoContabilDoSap;
        private readonly ITodosOsDiretorioAnexo _todosOsDiretorioAnexo;
        /// <summary>
        /// This is the result the DI API Add and Update calls are compared against for success. Any
        /// other value is turned into an exception carrying the last error code and description.
        /// </summary>
        private const int NumeroZero = 0;

        public TodosOsAnexosSbo(IEmpresaDoSapConectada empresaDoSapConectada,
                                 IControleDeTransacao controleDeTransacao,
                                 IUsuarioConectado usuarioConectado,
                                 ITodosSboVersion todosSboVersion,
                                 ITodosOsContaPagarDoSap todosOsContaPagarDoSap,
                                 ITodosOsLancamentoContabilDoSap todosOsLancamentoContabilDoSap,
                                 ITodosOsDiretorioAnexo todosOsDiretorioAnexo) : base(controleDeTransacao)
        {
            _empresaDoSapConectada = empresaDoSapConectada;
            _controleDeTransacao = controleDeTransacao;
            _usuarioConectado = usuarioConectado;
            _todosSboVersion = todosSboVersion;
            _todosOsContaPagarDoSap = todosOsContaPagarDoSap;
            _todosOsLancamentoContabilDoSap = todosOsLancamentoContabilDoSap;
            _todosOsDiretorioAnexo = todosOsDiretorioAnexo;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        /// <summary>
        /// Reads from the database given by CompanyDb and returns the first record with this code,
        /// or null when none matches.
        /// </summary>
        public AnexoSbo ObterPor(int codigo)
        {
            return Executar(_empresaDoSapConectada.CompanyDb, db => ObterTabela(db)
                                                                   .FirstOrDefault(c => c.Codigo == codigo));
        }

        /// <summary>
        /// Matches NomeArquivo exactly. Adicionar passes only the part before the first dot, so for
        /// boleto.pdf the lookup searches for boleto.
        /// </summary>
        public AnexoSbo ObterPor(string nomeArquivo)
        {
            return Executar(_empresaDoSapConectada.CompanyDb, db => ObterTabela(db)
                                                                   .FirstOrDefault(c => c.NomeArquivo == nomeArquivo));
        }

        /// <summary>
        /// Only the first item of the list is used. The method mutates it, setting Codigo and
        /// DiretorioDestino, and the Vincular methods read the attachment code from it this way.
        /// </summary>
        public void Adicionar(List<AnexoSbo> anexos)
        {
            var anexo = anexos.FirstOrDefault() ?? new AnexoSbo();
            var directoryInicial = _todosOsDiretorioAnexo.Obter().DiretorioDestinoAnexo;

            // The base name is the text before the first dot, so nota.fiscal.pdf becomes nota.
            // Files that differ only after the first dot share one lookup key.
            var anexoExistente = ObterPor(anexo.NomeArquivo.Split('.')[0]);

            using var unitOfWork = _controleDeTransacao.Crie();
            var company = unitOfWork.Company<ICompany>(_empresaDoSapConectada, _usuarioConectado);

            // A matching record with a positive code short-circuits. No file is touched and no
            // attachment is created; the existing code is reused and the unit of work is
            // completed.
            if (anexoExistente?.Codigo > 0)
            {
                anexo.Codigo = anexoExistente.Codigo;
                anexo.DiretorioDestino = directoryInicial;
                unitOfWork.Complete();
                return;
            }

            // Runs only on the creation path and receives the full name with its extension. A
            // same-named file is cleared from the destination directory before the new attachment
            // line is added.
            ExcluirArquivoDoDiretorio(directoryInicial, anexo.NomeArquivo);

            var attachments = (Attachments2)company.GetBusinessObject(BoObjectTypes.oAttachments2);
            attachments.Lines.Add();
            attachments.Lines.SourcePath = anexo.DiretorioAnexo;
            attachments.Lines.FileName = anexo.NomeArquivo.Split('.')[0];
            // Uses ExtensaoArquivo after RemovaSimbolos. When that yields null, it falls back to
            // the text after the first dot of the name, e.g. pdf for boleto.pdf.
            attachments.Lines.FileExtension = anexo.ExtensaoArquivo.RemovaSimbolos() ?? anexo.NomeArquivo?.Split('.')[1];

            // On a non-zero result the unit of work is rolled back and the ERP error code and
            // description are raised together.
            if (attachments.Add() != NumeroZero)
            {
                unitOfWork.RollBack();
                throw new Exception("{0} - {1}".Fmt(company.GetLastErrorCode(), company.GetLastErrorDescription()));
            }

            // GetNewObjectKey returns the key of the attachment just added as text. It is
            // converted to int and becomes the code that callers link to their documents.
            var codigo = company.GetNewObjectKey().To<int>();
            anexo.Codigo = codigo;
            anexo.DiretorioDestino = directoryInicial;
            unitOfWork.Complete();
        }

        /// <summary>
        /// Links the attachment to each accounting entry among the ids with type code 30, using one
        /// unit of work per entry. An exception therefore leaves entries processed earlier already
        /// completed.
        /// </summary>
        public void VincularAnexoLcm(List<IdDoDocumento> idDoDocumentos, AnexoSbo anexoSbo)
        {
            if (!_todosSboVersion.EhSap10OuSuperior()) return;

            var directoryInicial = _todosOsDiretorioAnexo.Obter().DiretorioDestinoAnexo;

            var documentosIds = idDoDocumentos
                .Where(c => c.TipoDoDocumento == 30)
                .Select(x => x.DocumentoId)
                .ToList();

            var lancamentoContabils = _todosOsLancamentoContabilDoSap.ObterPor(documentosIds, null!);

            foreach (var lancamentoContabil in lancamentoContabils)
            {
                using var unitOfWork = _controleDeTransacao.Crie();
                var company = unitOfWork.Company<ICompany>(_empresaDoSapConectada, _usuarioConectado);

                var attachments = (Attachments2)company.GetBusinessObject(BoObjectTypes.oAttachments2);
                // AnexoId is the attachment the entry already points to. When it loads, the file
                // is appended to that attachment instead of creating another.
                if (attachments.GetByKey(lancamentoContabil.AnexoId))
                {
                    // A positive Codigo means the AnexoSbo is already registered, either by its
                    // caller or by an earlier Adicionar in this same loop. In that case the entry
                    // keeps its current attachment unchanged.
                    if (anexoSbo.Codigo > 0)
                    {
                        unitOfWork.Complete();
                        continue;
                    }

                    ExcluirArquivoDoDiretorio(directoryInicial, anexoSbo.NomeArquivo ?? "");

                    attachments.Lines.Add();
                    attachments.Lines.SourcePath = anexoSbo.DiretorioAnexo;
                    attachments.Lines.FileName = anexoSbo.NomeArquivo?.Split('.')[0];
                    attachments.Lines.FileExtension = anexoSbo.ExtensaoArquivo.RemovaSimbolos() ?? anexoSbo.NomeArquivo?.Split('.')[1];

                    if (attachments.Update() != NumeroZero)
                    {
                        unitOfWork.RollBack();
                        throw new Exception("{0} - {1}".Fmt(company.GetLastErrorCode(), company.GetLastErrorDescription()));
                    }
                }
                else
                {
                    // Adicionar opens its own unit of work and fills anexoSbo.Codigo, which is
                    // then written as the entry's AnexoId. The second LancamentoContabil carries
                    // only the entry's TransacaoId.
                    Adicionar(new List<AnexoSbo> { anexoSbo });
                    _todosOsLancamentoContabilDoSap.Atualizar(new LancamentoContabil
                                                              {
                                                                  TransacaoId = lancamentoContabil.DocumentoId,
                                                                  AnexoId = anexoSbo.Codigo
                                                              }, new LancamentoContabil
                                                              {
                                                                  TransacaoId = lancamentoContabil.DocumentoId
                                                              }, null!);
                }

                unitOfWork.Complete();
            }
        }

        /// <summary>
        /// Links the attachment to each payment among the ids with type code 46, loaded through the
        /// vendor payments object. Payments that do not load are skipped, with their unit of work
        /// completed.
        /// </summary>
        public void VincularAnexoContaAPagar(List<IdDoDocumento> idDoDocumentos, AnexoSbo anexoSbo)
        {
            if (!_todosSboVersion.EhSap10OuSuperior()) return;

            var documentosIds = idDoDocumentos
                .Where(c => c.TipoDoDocumento == 46)
                .Select(x => x.DocumentoId)
                .ToList();

            var contaPagars = _todosOsContaPagarDoSap.ObterPor(documentosIds, null!);

            foreach (var contaPagar in contaPagars)
            {
                using var unitOfWork = _controleDeTransacao.Crie();
                var company = unitOfWork.Company<ICompany>(_empresaDoSapConectada, _usuarioConectado);

                var attachments = (Attachments2)company.GetBusinessObject(BoObjectTypes.oAttachments2);
                Payments payments = (Payments)company.GetBusinessObject(BoObjectTypes.oVendorPayments);
                if (!payments.GetByKey(contaPagar.NumeroInterno))
                {
                    unitOfWork.Complete();
                    continue;
                }

                // The attachment key is read with SQL from the table returned for the payment's
                // TipoDocumento, matching DocEntry to NumeroInterno. When no row comes back,
                // GetValueOrDefault makes anexoId 0.
                var nomeTabela = TipoDeObjetosDoSapExtencao.ObterTabelaParaObjeto(Convert.ToInt32(contaPagar.TipoDocumento));
                var anexoIdRegisto = company.SqlExecute<AnexoSbo>(string.Format("SELECT \"AtcEntry\" AS \"Codigo\" FROM \"{0}\" WHERE \"DocEntry\" = {1}", nomeTabela,
                                                                                                                                               contaPagar.NumeroInterno))?
                                            .FirstOrDefault()?.Codigo;
                var anexoId = anexoIdRegisto.GetValueOrDefault();

                if (attachments.GetByKey(anexoId))
                {
                    if (anexoSbo.Codigo > 0)
                    {
                        unitOfWork.Complete();
                        continue;
                    }
                    // Here the destination directory comes from the AttachPath column of OADP
                    // rather than from _todosOsDiretorioAnexo. It becomes an empty string when no
                    // row is returned, which ExcluirArquivoDoDiretorio treats as the current
                    // directory.
                    var caminhoDestino = company.SqlExecute<AnexoSbo>("SELECT \"AttachPath\" AS \"DiretorioDestino\" FROM OADP ")?.FirstOrDefault()?.DiretorioDestino ?? string.Empty;
                    ExcluirArquivoDoDiretorio(caminhoDestino, anexoSbo.NomeArquivo);

                    attachments.Lines.Add();
                    attachments.Lines.SourcePath = anexoSbo.DiretorioAnexo;
                    attachments.Lines.FileName = anexoSbo.NomeArquivo?.Split('.')[0];
                    attachments.Lines.FileExtension = anexoSbo.ExtensaoArquivo?.RemovaSimbolos() ?? anexoSbo.NomeArquivo?.Split('.')[1];

                    if (attachments.Update() != NumeroZero)
                    {
                        unitOfWork.RollBack();
                        throw new Exception("{0} - {1}".Fmt(company.GetLastErrorCode(), company.GetLastErrorDescription()));
                    }
                }
                else
                {
                    // The new attachment code is stored on the payment. On failure the error is
                    // raised without calling RollBack, so Complete is not reached and the unit of
                    // work is only disposed.
                    Adicionar(new List<AnexoSbo> { anexoSbo });
                    payments.AttachmentEntry = anexoSbo.Codigo;
                    if (payments.Update() != NumeroZero)
                        throw new Exception("{0} - {1}".Fmt(company.GetLastErrorCode(), company.GetLastErrorDescription()));
                }

                unitOfWork.Complete();
            }
        }

        /// <summary>
        /// Unlike the other two Vincular methods, this one has no version check. It handles ids
        /// whose type code is 18, 19 or 204 and casts each code straight to BoObjectTypes to load
        /// it as a Documents object.
        /// </summary>
        public void VincularAnexoNota(List<IdDoDocumento> idDoDocumentos, AnexoSbo anexoSbo)
        {
            var documentoParaAtualizar = new List<int> { 18, 19, 204 };
            var documentosIds = idDoDocumentos.Where(c => documentoParaAtualizar.Contains(c.TipoDoDocumento));
            // A null destination directory becomes an empty string, which
            // ExcluirArquivoDoDiretorio resolves to the current working directory.
            var directoryInicial = _todosOsDiretorioAnexo.Obter().DiretorioDestinoAnexo ?? "";

            foreach (var idDoDocumento in documentosIds)
            {
                using var unitOfWork = _controleDeTransacao.Crie();
                var company = unitOfWork.Company<ICompany>(_empresaDoSapConectada, _usuarioConectado);
                Documents document = (Documents)company.GetBusinessObject((BoObjectTypes)idDoDocumento.TipoDoDocumento);
                if (!document.GetByKey(idDoDocumento.DocumentoId))
                {
                    unitOfWork.Complete();
                    continue;
                }

                var attachments = (Attachments2)company.GetBusinessObject(BoObjectTypes.oAttachments2);
                // AttachmentEntry is the attachment key held on the document itself, so no SQL
                // lookup is needed here, unlike for payments.
                if (attachments.GetByKey(document.AttachmentEntry))
                {
                    if (anexoSbo.Codigo > 0)
                    {
                        unitOfWork.Complete();
                        continue;
                    }

                    ExcluirArquivoDoDiretorio(directoryInicial, anexoSbo.NomeArquivo ?? "");

                    attachments.Lines.Add();
                    attachments.Lines.SourcePath = anexoSbo.DiretorioAnexo;
                    attachments.Lines.FileName = anexoSbo.NomeArquivo?.Split('.')[0];
                    attachments.Lines.FileExtension = anexoSbo.ExtensaoArquivo?.RemovaSimbolos() ?? anexoSbo.NomeArquivo?.Split('.')[1];

                    if (attachments.Update() != NumeroZero)
                    {
                        unitOfWork.RollBack();
                        throw new Exception("{0} - {1}".Fmt(company.GetLastErrorCode(), company.GetLastErrorDescription()));
                    }
                }
                else
                {
                    Adicionar(new List<AnexoSbo> { anexoSbo });

                    // The code that Adicionar just set on anexoSbo becomes the document's
                    // attachment key.
                    document.AttachmentEntry = anexoSbo.Codigo;
                    // A failed update rolls back the unit of work and raises the ERP error.
                    if (document.Update() != NumeroZero)
                    {
                        unitOfWork.RollBack();
                        throw new Exception("{0} - {1}".Fmt(company.GetLastErrorCode(), company.GetLastErrorDescription()));
                    }
                }

                unitOfWork.Complete();
            }
        }

        /// <summary>
        /// Deletes a file only when the combined path stays inside the directory after
        /// Path.GetFullPath normalization. A path resolving outside it makes the method return
        /// silently.
        /// </summary>
        private static void ExcluirArquivoDoDiretorio(string diretorio, string nomeArquivo)
        {
            var diretorioBase = Path.GetFullPath(string.IsNullOrEmpty(diretorio) ? "." : diretorio);
            // Parent segments and absolute names are resolved first. Base C:\Anexos with ..\x.pdf
            // gives C:\x.pdf, and an absolute name replaces the base entirely; either result then
            // fails the prefix test.
            var caminho = Path.GetFullPath(Path.Combine(diretorioBase, nomeArquivo));
            // The trailing separator keeps sibling folders out. With base C:\Anexos the prefix is
            // C:\Anexos\, so C:\AnexosOld\x.pdf is rejected while C:\Anexos\x.pdf passes.
            var prefixo = diretorioBase.EndsWith(Path.DirectorySeparatorChar.ToString()) ? diretorioBase : diretorioBase + Path.DirectorySeparatorChar;
            // The comparison ignores case, so C:\anexos\x.pdf still counts as inside C:\Anexos.
            if (!caminho.StartsWith(prefixo, StringComparison.OrdinalIgnoreCase)) return;
            if (File.Exists(caminho)) File.Delete(caminho);
        }
    }
}
