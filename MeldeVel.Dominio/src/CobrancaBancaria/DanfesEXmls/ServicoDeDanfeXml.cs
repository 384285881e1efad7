/*
 * Finds the DANFE PDF and XML files of billing documents, checks that their electronic invoices
 * are authorized, prints DANFEs and filters print lists down to authorized documents. Every path
 * branches on company settings: the Tax flags (UsaTaxNfe, UsaTaxNfse) read invoice-process and
 * TaxOne-document records, while UsarNfeTerceiro with SoftwareTerceiroNfeEnum reads the Skil or
 * B1Plus repositories. The public lookups resolve the branch company, run ValidoParaDanfeEXml,
 * then dispatch by note model to a private resolver that checks status and then that the file
 * exists. All logging goes through LogDeErroServico, which only ImprimirDanfe assigns, so lookups
 * log nothing until a print run has set it.
 */
namespace MeldeVel.Dominio.CobrancaBancaria.DanfesEXmls
{
    using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
    using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
    using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
    using MeldeVel.Dominio.CobrancaBancaria.Empresa;
    using MeldeVel.Dominio.CobrancaBancaria.Impressoes;
    using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
    using MeldeVel.Dominio.Sbo.Documentos;
    using MeldeVel.Dominio.Sbo.TaxOne;
    using MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro;
    using MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfesB1Plus;
    using MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfesSkil;
    using MeldeVel.Infra.Arquivos.Arquivos;
    using MeldeVel.Infra.Tipos.Extensoes;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// Holds no per-call state apart from LogDeErroServico and the configuration read at
    /// construction. All data comes from the injected repositories and the file system. Lookups
    /// return a full path, or an empty string when nothing was found or the document is not
    /// allowed.
    /// </summary>
    public class ServicoDeDanfeXml : IServicoDeDanfeXml
    {
        private readonly ITodosOsTaxOneDocumento _todosOsTaxOneDocumento;
        private readonly ITodasAsInvoiceProcesso _todasAsInvoiceProcesso;
        private readonly ITodasAsImpressaoBoletoOuDanfe _todasAsImpressaoBoletoOuDanfe;
        private readonly ITodosOsDocumentosDoSap _todosOsDocumentosDoSap;
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private readonly ITodasAsNfesSkil _todasAsNfesSkil;
        private readonly ITodasAsNfeB1Plus _todasAsNfeB1Plus;
        private readonly ITodasAsNfsesSkil _todasAsNfsesSkil;
        private readonly IServicoDeInfraArquivo _servicoDeInfraArquivo;
        private readonly ITodasAsNfseB1Plus _todasAsNfseB1Plus;
        /// <summary>
        /// Read once in the constructor, so a configuration change made after construction is not
        /// seen by this instance. Only UsarProcessadorAlternativoImpressaoBoleto is used from it.
        /// </summary>
        private readonly ConfiguracaoGeral _configuracaoGeral;

        /// <summary>
        /// Each model list is rebuilt on every access. Callers upper-case ModeloDaNota or
        /// ModeloCodigo before comparing, so lower-case text forms also match. A null model stays
        /// null, which none of the lists contain, so it never matches.
        /// </summary>
        public List<string> ModelosNfe => new List<string> { "55", "NF-E", "NFE" };
        public List<string> ModelosNfse => new List<string> { "99", "NFS-E", "NFSE" };
        /// <summary>
        /// Models 21 and 22 are in neither the NF-e nor the NFS-e list, so ValidoParaDanfeEXml
        /// rejects them. Only ObterNomeDoDanfe handles them, and it does so by testing for them
        /// before validation.
        /// </summary>
        public List<string> ModeloNf21 => new List<string> { "21" };
        public List<string> ModeloNf22 => new List<string> { "22" };
        /// <summary>
        /// Integer status ids accepted as authorized for the Tax records: invoice-process Status
        /// and TaxOne-document StatusId. Any other id makes the lookups log and return empty, and
        /// makes the Validar methods throw.
        /// </summary>
        public List<int> StatusNfeNfseAutorizada => new List<int> { 4, 24 };

        /// <summary>
        /// Third-party statuses are strings compared exactly, so a value with surrounding spaces or
        /// a different format, such as " 3" or "03", counts as not authorized.
        /// </summary>
        private List<string> StatusNfeTerceiroT1Autorizada => new List<string> { "3" };
        private List<string> StatusNfseTerceiroT1Autorizada => new List<string> { "10001" };

        /// <summary>
        /// The B1Plus NF-e and NFS-e lists hold the same value, so a check on a B1Plus record gives
        /// the same outcome whichever of the two lists it uses.
        /// </summary>
        private List<string> StatusNfeTerceiroB1PlusNfeAutorizada => new List<string> { "2" };
        private List<string> StatusNfeTerceiroB1PlusNfseAutorizada => new List<string> { "2" };

        /// <summary>
        /// Receives a message plus the caught exception when there is one, otherwise null. Every
        /// call uses ?.Invoke, so all messages are dropped while it is unset. ImprimirDanfe
        /// overwrites it on each call, even with null, and the value stays in place for later calls
        /// on the same instance.
        /// </summary>
        private Action<String, Object> LogDeErroServico { get; set; }

        /// <summary>
        /// Only stores the dependencies. The one other step is a single call to Obter on the
        /// configuration service.
        /// </summary>
        public ServicoDeDanfeXml
            (
                ITodosOsTaxOneDocumento todosOsTaxOneDocumento,
                ITodasAsInvoiceProcesso todasAsInvoiceProcesso,
                ITodasAsImpressaoBoletoOuDanfe todasAsImpressaoBoletoOuDanfe,
                ITodosOsDocumentosDoSap todosOsDocumentosDoSap,
                IServicoDeEmpresaLocal servicoDeEmpresaLocal,
                IServicoDeConfiguracoesGerais servicoDeConfiguracoesGerais,
                ITodasAsNfesSkil todasAsNfesSkil,
                ITodasAsNfeB1Plus todasAsNfeB1Plus,
                IServicoDeInfraArquivo servicoDeInfraArquivo,
                ITodasAsNfseB1Plus todasAsNfseB1Plus,
                ITodasAsNfsesSkil todasAsNfsesSkil
            )
        {
            _todosOsTaxOneDocumento = todosOsTaxOneDocumento;
            _todasAsInvoiceProcesso = todasAsInvoiceProcesso;
            _todasAsImpressaoBoletoOuDanfe = todasAsImpressaoBoletoOuDanfe;
            _todosOsDocumentosDoSap = todosOsDocumentosDoSap;
            _servicoDeEmpresaLocal = servicoDeEmpresaLocal;
            _todasAsNfesSkil = todasAsNfesSkil;
            _todasAsNfeB1Plus = todasAsNfeB1Plus;
            _servicoDeInfraArquivo = servicoDeInfraArquivo;
            _todasAsNfseB1Plus = todasAsNfseB1Plus;
            _todasAsNfsesSkil = todasAsNfsesSkil;
            _configuracaoGeral = servicoDeConfiguracoesGerais.Obter();
        }

        /// <summary>
        /// Returns the full path of the DANFE PDF, or an empty string when the model is empty, the
        /// company has no integration for it, validation fails or the file is absent. Models 21 and
        /// 22 are routed before the integration checks and use the directories of the company
        /// passed in, not those of the branch company resolved below.
        /// </summary>
        public String ObterNomeDoDanfe(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela)
        {
            // Returns without logging. A model made only of spaces passes this test and is
            // rejected later by ValidoParaDanfeEXml, which trims.
            if (String.IsNullOrEmpty(documentoOuParcela.ModeloDaNota))
                return String.Empty;

            var empresaNf = empresaLocal;
            // A positive FilialId that differs from the company's branch code switches to that
            // branch's company, so its flags and directories are used from here on. A FilialId of
            // 0 or below, or one equal to the branch code, keeps the company passed in.
            if (empresaLocal.CodigoDaFilial != documentoOuParcela.FilialId && documentoOuParcela.FilialId > 0)
            {
                empresaNf = _servicoDeEmpresaLocal.ObterEmpresaOuExcessao(empresaLocal.BancoDeDados, documentoOuParcela.FilialId);
            }

            var ehNf21Ou22 = ModeloNf21.Contains(documentoOuParcela.ModeloDaNota?.ToUpper()) || ModeloNf22.Contains(documentoOuParcela.ModeloDaNota?.ToUpper());
            if (ehNf21Ou22)
            {
                return ObterDanfeParaModelo21OuModelo22(empresaLocal, documentoOuParcela);
            }

            var tiposDeSoftwareTerceiro = new List<TipoSoftwareTerceiroNfeEnum>
            {
                TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFeNfse,
                TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroT1,
                TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFe
            };
            // Rejects a company with neither Tax flag unless it uses one of the three listed
            // third-party kinds. Example: both Tax flags false, UsarNfeTerceiro true and
            // SoftwareTerceiroT1 passes; the same settings with UsarNfeTerceiro false are logged
            // and return empty.
            if (!empresaNf.UsaTaxNfe && !empresaNf.UsaTaxNfse && (!empresaNf.UsarNfeTerceiro || !tiposDeSoftwareTerceiro.Contains(empresaNf.SoftwareTerceiroNfeEnum)))
            {
                LogDeErroServico?.Invoke("Nos parametros da empresa não esta habilitada a opção Usa TaxPlus NFE / Usa TaxPlus NFS-E "
                   + " / NFE Terceiro B1PlusNFe / NFE Terceiro T1", null);
                return string.Empty;
            }

            // Checks the model against the resolved branch company; the reason for any rejection
            // is logged inside.
            if (!ValidoParaDanfeEXml(empresaNf, documentoOuParcela))
                return string.Empty;

            // NF-e models go to the Tax resolver only when UsarNfeTerceiro is false, so a company
            // with both UsaTaxNfe and UsarNfeTerceiro uses the third-party resolver. Every other
            // model that reaches this line is NFS-e, because validation rejected all the rest.
            return ModelosNfe.Contains(documentoOuParcela.ModeloDaNota?.ToUpper()) ?
                !empresaNf.UsarNfeTerceiro
    ? ObterNomeDoDanfeParaNfe(empresaNf, documentoOuParcela)
    : ObterNomeDoDanfeParaNfeTerceiro(empresaNf, documentoOuParcela)

                : ObterNomeDoDanfeParaNfse(empresaNf, documentoOuParcela);
        }

        /// <summary>
        /// With DanfeNFSeViaLink set, no file is looked up and nothing is logged here;
        /// ImprimirDanfe then reports the document as not found.
        /// </summary>
        private string ObterNomeDoDanfeParaNfse(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela)
        {
            if (empresaLocal.DanfeNFSeViaLink)
            {
                return string.Empty;
            }

            return !empresaLocal.UsarNfeTerceiro
                ? ObterNomeDanfeParaNfse(empresaLocal, documentoOuParcela)
                : this.ObterNomeDanfeParaNfseTerceiro(empresaLocal, documentoOuParcela);
        }

        /// <summary>
        /// Only SoftwareTerceiroB1PlusNFeNfse produces a path, because the NFS-e DANFE is looked up
        /// only in the B1Plus NFS-e records. T1 and B1PlusNFe companies get an empty string without
        /// a log.
        /// </summary>
        private string ObterNomeDanfeParaNfseTerceiro(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela)
        {
            if (empresaLocal.UsarNfeTerceiro && empresaLocal.SoftwareTerceiroNfeEnum !=
                TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFeNfse)
                return string.Empty;

            // The record key is the document type enum cast to int, together with DocumentoId.
            var id = new IdDoDocumento() { TipoDoDocumento = (int)documentoOuParcela.TipoDeDocumentoEnum, DocumentoId = documentoOuParcela.DocumentoId };
            var documento = this._todasAsNfseB1Plus.ObterPor(empresaLocal, id);

            // A missing record and a record whose StatusNota is outside the B1Plus NFS-e list get
            // the same log: waiting for an authorized key.
            if (documento == null || !this.StatusNfeTerceiroB1PlusNfseAutorizada.Contains(documento.StatusNota))
            {
                LogDeErroServico?.Invoke($"Não foi possível identificar a chave de acesso e/ou o status do documento [DocEntry: {documentoOuParcela.DocumentoId}, " +
                      $"DocType: {documentoOuParcela.TipoDeDocumentoEnum.GetDescription()}], do parceiro[{documentoOuParcela.ParceiroCodigo} - {documentoOuParcela.ParceiroNome}] " +
                        $"para procura do DANFE\nAguardando chave de acesso válida com status Autorizada ", null);
                return string.Empty;
            }

            // The file name is built from the record, not from the document: NFSe_, then
            // NumeroNfse, an underscore and EmpresaCnpj passed through RemovaSimbolos, then .pdf,
            // all under DiretorioDanfeNfse.
            var dirPdf = Path.Combine(empresaLocal.DiretorioDanfeNfse, $"NFSe_{documento.NumeroNfse}_{documento.EmpresaCnpj.RemovaSimbolos()}.pdf");
            // File.Exists returns false instead of throwing for a null, empty or invalid path, so
            // a blank directory setting ends in the not-found branch.
            if (File.Exists(dirPdf))
            {
                LogDeErroServico?.Invoke(
                  $"Arquivo de DANFE para o documento [DocEntry:{documentoOuParcela.DocumentoId}] do parceiro [{documentoOuParcela.ParceiroCodigo} - {documentoOuParcela.ParceiroNome}] localizado",
                  null);
                return dirPdf;
            }

            // When the document carries a QueryNfse, the miss is returned without the not-found
            // log. The other DANFE resolvers follow the same rule.
            if (!string.IsNullOrEmpty(documentoOuParcela.QueryNfse))
            {
                return string.Empty;
            }

            LogDeErroServico?.Invoke($"Não foi possível localizar o arquivo [{dirPdf}] de Danfe no diretório especificado", null);
            return string.Empty;
        }

        /// <summary>
        /// Tax NFS-e path: reads the TaxOne document by type and id and requires its StatusId to be
        /// in StatusNfeNfseAutorizada before the file name is built from SerialNfSe.
        /// </summary>
        private string ObterNomeDanfeParaNfse(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela)
        {
            var taxOneDocumento = _todosOsTaxOneDocumento.ObterPor(empresaLocal, (int)documentoOuParcela.TipoDeDocumentoEnum, documentoOuParcela.DocumentoId);
            if (taxOneDocumento == null || !StatusNfeNfseAutorizada.Contains(taxOneDocumento.StatusId))
            {
                LogDeErroServico?.Invoke($"Não foi possível identificar a chave de acesso e/ou o status do documento [DocEntry: {documentoOuParcela.DocumentoId}, " +
                    $"DocType: {documentoOuParcela.TipoDeDocumentoEnum.GetDescription()}], do parceiro[{documentoOuParcela.ParceiroCodigo} - {documentoOuParcela.ParceiroNome}] " +
                    $"para procura do DANFE\nAguardando chave de acesso válida com status Autorizada ", null);
                return string.Empty;
            }

            // Path.Combine given a one-element array returns that element unchanged, so the
            // backslash inside the string is the only separator. Example: DiretorioDanfeNfse danfe
            // and SerialNfSe 77 give danfe\NFSE_77.pdf. A directory that already ends in a
            // backslash produces a doubled one.
            var dirPdf = Path.Combine(new[] { $"{empresaLocal.DiretorioDanfeNfse}\\NFSE_{taxOneDocumento.SerialNfSe}.pdf" });

            if (File.Exists(dirPdf))
            {
                LogDeErroServico?.Invoke(
              $"Arquivo de DANFE para o documento [DocEntry:{documentoOuParcela.DocumentoId}] do parceiro [{documentoOuParcela.ParceiroCodigo} - {documentoOuParcela.ParceiroNome}] localizado",
              null);
                return dirPdf;
            }

            if (!string.IsNullOrEmpty(documentoOuParcela.QueryNfse))
            {
                return string.Empty;
            }

            LogDeErroServico?.Invoke($"Não foi possível localizar o arquivo [{dirPdf}] de Danfe no diretório especificado", null);
            return string.Empty;
        }

        /// <summary>
        /// Third-party NF-e path, reached only with UsarNfeTerceiro true. The guard below returns
        /// an empty string, with no log, for any software outside the three listed kinds. The
        /// switch then covers each remaining kind.
        /// </summary>
        private string ObterNomeDoDanfeParaNfeTerceiro(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela)
        {
            var dirPdf = string.Empty;
            var tiposDeSoftwareTerceito = new List<TipoSoftwareTerceiroNfeEnum>
            {
                TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroT1,
                TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFeNfse,
                TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFe
            };

            if (empresaLocal.UsarNfeTerceiro && !tiposDeSoftwareTerceito.Contains(empresaLocal.SoftwareTerceiroNfeEnum))
                return dirPdf;

            switch (empresaLocal.SoftwareTerceiroNfeEnum)
            {
                // T1 records come from the Skil NF-e repository and must have StatusNota "3". The
                // PDF is expected to be NFe followed by the access key, under DiretorioDanfe.
                case TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroT1:
                    var nfeSkil = this._todasAsNfesSkil.ObterPor(empresaLocal, new IdDoDocumento() { TipoDoDocumento = (int)documentoOuParcela.TipoDeDocumentoEnum, DocumentoId = documentoOuParcela.DocumentoId });
                    if (nfeSkil == null || !this.StatusNfeTerceiroT1Autorizada.Contains(nfeSkil.StatusNota))
                    {
                        LogDeErroServico?.Invoke($"Não foi possível identificar a chave de acesso e/ou o status do documento [DocEntry: {documentoOuParcela.DocumentoId}, " +
                      $"DocType: {documentoOuParcela.TipoDeDocumentoEnum.GetDescription()}], do parceiro[{documentoOuParcela.ParceiroCodigo} - {documentoOuParcela.ParceiroNome}] " +
                      $"para procura do DANFE\nAguardando chave de acesso válida com status Autorizada ", null);
                        return string.Empty;
                    }

                    var nomeArquivoPdf = $"NFe{nfeSkil.Chave}";
                    dirPdf = Path.Combine(empresaLocal.DiretorioDanfe, $"{nomeArquivoPdf}.pdf");
                    break;
                // Both B1Plus kinds read the B1Plus NF-e record. Its CaminhoPdf supplies the
                // folder, so DiretorioDanfe is not used for them.
                case TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFeNfse:
                case TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFe:
                    var nfeB1Plus = this._todasAsNfeB1Plus.ObterPor(empresaLocal, new IdDoDocumento() { TipoDoDocumento = (int)documentoOuParcela.TipoDeDocumentoEnum, DocumentoId = documentoOuParcela.DocumentoId });
                    if (nfeB1Plus == null || !this.StatusNfeTerceiroB1PlusNfeAutorizada.Contains(nfeB1Plus.StatusNota))
                    {
                        LogDeErroServico?.Invoke($"Não foi possível identificar a chave de acesso e/ou o status do documento [DocEntry: {documentoOuParcela.DocumentoId}, " +
                      $"DocType: {documentoOuParcela.TipoDeDocumentoEnum.GetDescription()}], do parceiro[{documentoOuParcela.ParceiroCodigo} - {documentoOuParcela.ParceiroNome}] " +
                      $"para procura do DANFE\nAguardando chave de acesso válida com status Autorizada ", null);
                        return string.Empty;
                    }

                    // Example: CaminhoPdf pdfs and Chave K1 give pdfs\K1.pdf. The single-argument
                    // Path.Combine adds nothing to the interpolated string.
                    dirPdf = Path.Combine($"{nfeB1Plus.CaminhoPdf}\\{nfeB1Plus.Chave}.pdf");
                    break;
            }

            // A null CaminhoPdf or Chave is interpolated as empty text, giving a name such as
            // \.pdf, which simply fails this check.
            if (File.Exists(dirPdf))
            {
                LogDeErroServico?.Invoke(
                  $"Arquivo de DANFE para o documento [DocEntry:{documentoOuParcela.DocumentoId}] do parceiro [{documentoOuParcela.ParceiroCodigo} - {documentoOuParcela.ParceiroNome}] localizado",
                  null);
                return dirPdf;
            }

            if (!string.IsNullOrEmpty(documentoOuParcela.QueryNfse))
            {
                return string.Empty;
            }

            LogDeErroServico?.Invoke($"Não foi possível localizar o arquivo [{dirPdf}] de Danfe no diretório especificado", null);
            return string.Empty;
        }

        /// <summary>
        /// Tax NF-e path: the invoice-process record must exist with its Status in
        /// StatusNfeNfseAutorizada. The PDF is then looked for under DiretorioDanfe, named by
        /// ChaveNfe.
        /// </summary>
        private String ObterNomeDoDanfeParaNfe(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela)
        {
            var invoiceProcesso = _todasAsInvoiceProcesso.ObterPor(empresaLocal, (int)documentoOuParcela.TipoDeDocumentoEnum, documentoOuParcela.DocumentoId);
            if (invoiceProcesso == null || !StatusNfeNfseAutorizada.Contains(invoiceProcesso.Status))
            {
                LogDeErroServico?.Invoke($"Não foi possível identificar a chave de acesso e/ou o status do documento [DocEntry: {documentoOuParcela.DocumentoId}," +
                      $" DocType: {documentoOuParcela.TipoDeDocumentoEnum.GetDescription()}], " +
                      $"do parceiro[{documentoOuParcela.ParceiroCodigo} - {documentoOuParcela.ParceiroNome}] " +
                      $"para procura do DANFE\nAguardando chave de acesso válida com status Autorizada ", null);
                return string.Empty;
            }

            var dirPdf = Path.Combine(new[] { $"{empresaLocal.DiretorioDanfe}\\{invoiceProcesso.ChaveNfe}.pdf" });
            if (File.Exists(dirPdf))
            {
                LogDeErroServico?.Invoke(
              $"Arquivo de DANFE para o documento [DocEntry:{documentoOuParcela.DocumentoId}] do parceiro [{documentoOuParcela.ParceiroCodigo} - {documentoOuParcela.ParceiroNome}] localizado",
              null);
                return dirPdf;
            }

            if (!string.IsNullOrEmpty(documentoOuParcela.QueryNfse))
            {
                return string.Empty;
            }

            LogDeErroServico?.Invoke($"Não foi possível localizar o arquivo [{dirPdf}] de Danfe no diretório especificado", null);
            return string.Empty;
        }

        /// <summary>
        /// Handles models 21 and 22 only, and each model needs its own configured directory. Unlike
        /// the other resolvers, a missing file returns an empty string without any log.
        /// </summary>
        private String ObterDanfeParaModelo21OuModelo22(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela)
        {
            // A directory made only of spaces counts as missing. The check applies only to the
            // directory for the document's own model, so a model-21 note is not blocked by an
            // empty model-22 setting.
            if (string.IsNullOrEmpty(empresaLocal.DiretorioNfModel21?.Trim()) && ModeloNf21.Contains(documentoOuParcela.ModeloDaNota?.ToUpper()))
            {
                LogDeErroServico?.Invoke("Nos parametros da empresa não esta configurado o diretório para o PDF do documento de Modelo 21 ", null);
                return string.Empty;
            }

            if (string.IsNullOrEmpty(empresaLocal.DiretorioNfModel22?.Trim()) && ModeloNf22.Contains(documentoOuParcela.ModeloDaNota?.ToUpper()))
            {
                LogDeErroServico?.Invoke("Nos parâmetros da empresa não esta configurado o diretório para o PDF do documento de Modelo 22 ", null);
                return string.Empty;
            }

            // Example: CodigoDaFilial 3, SerialDaNota 1050 and SerieStr A give
            // Nota_Nr3_1050_A.pdf. With CodigoDaFilial 0 the name is Nota_Nr1050_A.pdf.
            var nomeDaNota = empresaLocal.CodigoDaFilial > 0 ?
                $"Nota_Nr{empresaLocal.CodigoDaFilial}_{documentoOuParcela.SerialDaNota}_{documentoOuParcela.SerieStr}.pdf" :
                $"Nota_Nr{documentoOuParcela.SerialDaNota}_{documentoOuParcela.SerieStr}.pdf";

            // Any model other than 21 uses the model-22 directory. This holds because only models
            // 21 and 22 reach this method.
            var dirPdf = ModeloNf21.Contains(documentoOuParcela.ModeloDaNota?.ToUpper()) ?
              Path.Combine(empresaLocal.DiretorioNfModel21 ?? "", nomeDaNota) :
              Path.Combine(empresaLocal.DiretorioNfModel22 ?? "", nomeDaNota);


            if (!File.Exists(dirPdf))
                return string.Empty;

            LogDeErroServico?.Invoke($"Arquivo de DANFE para o documento [DocEntry:{documentoOuParcela.DocumentoId}] localizado", null);
            return dirPdf;
        }

        /// <summary>
        /// Returns false, with a log, for a blank model, for a model outside both the NF-e and
        /// NFS-e lists, and for an NF-e model when the company has neither UsaTaxNfe nor a listed
        /// third-party kind. ImprimirDanfe calls it before ObterNomeDoDanfe, so model 21 and 22
        /// documents are skipped there.
        /// </summary>
        private Boolean ValidoParaDanfeEXml(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela)
        {
            if (string.IsNullOrEmpty(documentoOuParcela.ModeloDaNota?.Trim()))
            {
                LogDeErroServico?.Invoke($"Documento [{documentoOuParcela.DocumentoId}{documentoOuParcela.TipoDeDocumentoEnum.GetDescription()}]" +
                    $" sem Modelo, impossibilitando verficar se gera DANFE / NFSE", null);
                return false;
            }

            // The model is upper-cased but not trimmed at this point, so a value with surrounding
            // spaces fails this comparison.
            if (!ModelosNfe.Contains(documentoOuParcela.ModeloDaNota?.ToUpper())
            && !ModelosNfse.Contains(documentoOuParcela.ModeloDaNota?.ToUpper()))
            {
                LogDeErroServico?.Invoke("Modelo de documento não gera DANFE / NFSE", null);
                return false;
            }

            var tiposDeSoftwareTerceiro = new List<TipoSoftwareTerceiroNfeEnum>
            {
                TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFe,
                TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFeNfse,
                TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroT1
            };
            // Example: an NF-e model with UsaTaxNfe false and UsarNfeTerceiro false is rejected.
            // With UsarNfeTerceiro true and SoftwareTerceiroT1 it continues.
            if (ModelosNfe.Contains(documentoOuParcela.ModeloDaNota?.ToUpper())
                && !empresaLocal.UsaTaxNfe && (!empresaLocal.UsarNfeTerceiro || !tiposDeSoftwareTerceiro.Contains(empresaLocal.SoftwareTerceiroNfeEnum)))
            {
                LogDeErroServico?.Invoke("Nos parâmetros da empresa não esta habilitada a opção Usa TaxPlus NFE / NFE Terceiro - B1Plus NFE", null);
                return false;
            }

            // && binds tighter than ||, so this reads: (no Tax NF-e and no third party) or (third
            // party of a listed kind). The | in the next test evaluates both sides, which does not
            // change the boolean result.
            var ehCalculadoParaNfe = !empresaLocal.UsaTaxNfe && !empresaLocal.UsarNfeTerceiro || (empresaLocal.UsarNfeTerceiro && tiposDeSoftwareTerceiro.Contains(empresaLocal.SoftwareTerceiroNfeEnum));
            // Any NF-e model that passed the previous check returns true here.
            if (ModelosNfe.Contains(documentoOuParcela.ModeloDaNota?.ToUpper()) | ehCalculadoParaNfe)
                return true;

            var ehCalculadoParaNfse = !empresaLocal.UsaTaxNfe && !empresaLocal.UsarNfeTerceiro || (empresaLocal.UsarNfeTerceiro && tiposDeSoftwareTerceiro.Contains(empresaLocal.SoftwareTerceiroNfeEnum));
            if (ModelosNfse.Contains(documentoOuParcela.ModeloDaNota?.ToUpper()) | ehCalculadoParaNfse)
                return true;

            LogDeErroServico?.Invoke("Nos parâmetros da empresa não esta habilitada a opção Usa TaxPlus NFS-E", null);
            return false;
        }

        /// <summary>
        /// Returns the full path of the XML for a document, or an empty string. Documents with
        /// SequenciaId 0 or below return empty without a log. Branch-company resolution, validation
        /// and dispatch mirror ObterNomeDoDanfe, but there is no separate route for models 21 and
        /// 22.
        /// </summary>
        public string ObterNomeDoXml(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela)
        {
            if (documentoOuParcela.SequenciaId <= 0)
            {
                return string.Empty;
            }

            var empresaNf = empresaLocal;
            if (empresaLocal.CodigoDaFilial != documentoOuParcela.FilialId && documentoOuParcela.FilialId > 0)
            {
                empresaNf = this._servicoDeEmpresaLocal.ObterEmpresaOuExcessao(empresaLocal.BancoDeDados, documentoOuParcela.FilialId);
            }

            // Only two third-party kinds are listed here. A company with no Tax flag whose only
            // integration is SoftwareTerceiroB1PlusNFe is therefore rejected below, although
            // ObterNomeDoDanfe accepts it.
            var tiposDeSoftwareTerceiro = new List<TipoSoftwareTerceiroNfeEnum>
            {
                TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFeNfse,
                TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroT1
            };
            if (!empresaNf.UsaTaxNfe && !empresaNf.UsaTaxNfse && (!empresaNf.UsarNfeTerceiro || !tiposDeSoftwareTerceiro.Contains(empresaNf.SoftwareTerceiroNfeEnum)))
            {
                LogDeErroServico?.Invoke("Nos parametros da empresa não esta habilitada a opção Usa TaxPlus NFE / Usa TaxPlus NFS-E "
                    + " / NFE Terceiro B1PlusNFe / NFE Terceiro T1", null);
                return string.Empty;
            }

            if (!ValidoParaDanfeEXml(empresaNf, documentoOuParcela))
                return string.Empty;

            // Same split as the DANFE lookup: NF-e with UsarNfeTerceiro false uses invoice-process
            // records, NF-e with it true uses third-party records, and NFS-e goes through
            // ObterNomeDoXmlParaNfse.
            return ModelosNfe.Contains(documentoOuParcela.ModeloDaNota?.ToUpper())
                  ? !empresaNf.UsarNfeTerceiro
                      ? this.ObterNomeDoXmlParaNfe(empresaNf, documentoOuParcela)
                      : this.ObterNomeDoXmlParaNfeTerceiro(empresaNf, documentoOuParcela)

                  : this.ObterNomeDoXmlParaNfse(empresaNf, documentoOuParcela);
        }

        /// <summary>
        /// Prints the DANFE of each document in input order and calls AtualizarComoDanfeImpresso
        /// for each one that printed. A document that fails validation, has no DANFE file or fails
        /// to print is skipped. With no log callback, a print failure is rethrown and stops the
        /// loop. progressoArgs receives the count already handled before each document, for example
        /// 0, 1 and 2 for three documents.
        /// </summary>
        public void ImprimirDanfe(EmpresaLocal empresaLocal, List<DocumentoOuParcela> documentos, Action<String, Object> logDeErroServico = null, ParametroCobranca parametroCobranca = null, Action<int, string> progressoArgs = null)
        {
            int total = 0;
            // Assigned before any lookup, so ValidoParaDanfeEXml and the resolvers log to this
            // caller. Passing null silences them and also clears any callback set earlier.
            this.LogDeErroServico = logDeErroServico;
            // One argument object is reused for every document. Impressora, NomesDosDanfes and
            // NumeroCopiaDanfe are overwritten before each call to Imprimir.
            var args = new ImpressaoParametro { ImpressaoIndividual = _configuracaoGeral.UsarProcessadorAlternativoImpressaoBoleto };
            foreach (var documento in documentos)
            {
                progressoArgs?.Invoke(total, $"[IntegrationBank] Realizando impressão para o documento [{documento.DocumentoId}]");

                // This validation uses the company passed in. ObterNomeDoDanfe then validates
                // again against the branch company, so a document must pass both checks.
                if (!ValidoParaDanfeEXml(empresaLocal, documento))
                {
                    total += 1;
                    continue;
                }

                String nomeDoDanfe = ObterNomeDoDanfe(empresaLocal, documento);
                if (String.IsNullOrEmpty(nomeDoDanfe))
                {
                    var mensagem = $"O DANFE do documento [ DocType: {documento.TipoDeDocumentoEnum.GetDescription()}, DocEntry: {documento.DocumentoId}," +
                        $" Empresa: {empresaLocal.NomeDaEmpresa} não encontrado para impressão!]";
                    LogDeErroServico?.Invoke(mensagem, null);
                    total += 1;
                    continue;
                }

                try
                {
                    // The billing parameter's ImpressoraDeBoleto wins when it is not empty;
                    // otherwise the company's Impressora is used.
                    var impressora = String.IsNullOrEmpty(parametroCobranca?.ImpressoraDeBoleto) ? empresaLocal.Impressora : parametroCobranca?.ImpressoraDeBoleto;
                    if (String.IsNullOrEmpty(impressora))
                    {
                        // Thrown inside the try, so the catch below handles it like a print
                        // failure: it is logged and the document skipped, or rethrown when there
                        // is no callback.
                        throw new Exception($"Não existe impressora configurada na empresa [{empresaLocal.Codigo} - {empresaLocal.NomeDaEmpresa}]" +
                            $" para a impressão do DANFE [{nomeDoDanfe}] para o Documento de DocEntry [{documento.DocumentoId}] ");
                    }

                    args.Impressora = impressora;
                    args.NomesDosDanfes = new List<string> { nomeDoDanfe };
                    // Defaults to one copy when no parameter object is given or its count is null.
                    args.NumeroCopiaDanfe = parametroCobranca?.NumeroCopiaDanfe ?? 1;
                    _todasAsImpressaoBoletoOuDanfe.Imprimir(args);
                    // Runs only after Imprimir returns without an exception, so a failed print
                    // leaves the document unmarked. If this update itself fails, that is also
                    // caught and logged, even though printing already happened.
                    _todosOsDocumentosDoSap.AtualizarComoDanfeImpresso(empresaLocal, new IdDoDocumento
                    {
                        DocumentoId = documento.DocumentoId,
                        TipoDoDocumento = (int)documento.TipoDeDocumentoEnum
                    });
                }
                catch (Exception ex)
                {
                    string mensagem = $"Houve erro [{ex.Message}] ao tentar imprimir o DANFE [{nomeDoDanfe}] para o Documento de DocEntry " +
                        $"[{documento.DocumentoId}] na empresa [{empresaLocal.NomeDaEmpresa}]";
                    LogDeErroServico?.Invoke(mensagem, ex);
                    if (LogDeErroServico == null)
                        throw;
                }

                // Skipped documents are counted before their continue, so after the loop total
                // equals the number of documents, unless an exception escaped.
                total += 1;
            }
        }

        /// <summary>
        /// Filters a print list down to the documents allowed to print. Empty input gives a new
        /// empty list, and a company with no integration gets the same list instance back.
        /// Otherwise documents of any other model come first, unchecked. Authorized NF-e and NFS-e
        /// documents follow, taken from the Tax helpers when either Tax flag is set and from the
        /// third-party helper otherwise.
        /// </summary>
        public List<DocumentoImpressao> ObterPorAutorizacao(EmpresaLocal empresaLocal, List<DocumentoImpressao> documentosImpressao)
        {
            var documentosAutorizados = new List<DocumentoImpressao>();
            if (!documentosImpressao.Any())
                return documentosAutorizados;

            if (!empresaLocal.UsaTaxNfe && !empresaLocal.UsaTaxNfse && !empresaLocal.UsarNfeTerceiro)
            {
                return documentosImpressao;
            }

            // Models outside both lists, including null, 21 and 22, need no authorization and are
            // always kept.
            var outrosDocumentos = documentosImpressao
                .Where(m => !this.ModelosNfe.Contains(m.ModeloCodigo?.ToUpper()) && !this.ModelosNfse.Contains(m.ModeloCodigo?.ToUpper()))
                .ToList();

            documentosAutorizados.AddRange(outrosDocumentos);

            if (empresaLocal.UsaTaxNfe || empresaLocal.UsaTaxNfse)
            {
                // NF-e and NFS-e documents with SequenciaId below 0 are dropped by both helpers.
                // With only UsaTaxNfse set, ObterNfeAutorizadas returns every remaining NF-e
                // document unchecked. With only UsaTaxNfe set, ObterNfseAutorizadas does the same
                // for NFS-e unless UsarNfeTerceiro is also set.
                var nfeAutorizadasTax = this.ObterNfeAutorizadas(empresaLocal, documentosImpressao);
                if (nfeAutorizadasTax.Any())
                {
                    documentosAutorizados.AddRange(nfeAutorizadasTax);
                }

                var nfseAutorizadaTax = this.ObterNfseAutorizadas(empresaLocal, documentosImpressao);
                if (nfseAutorizadaTax.Any())
                {
                    documentosAutorizados.AddRange(nfseAutorizadaTax);
                }
            }
            else
            {
                // Reached only when both Tax flags are false and UsarNfeTerceiro is true, because
                // the no-integration case returned earlier.
                var documentoAutorizados = this.ObterAutorizacaoNfeOuNfseTerceiro(empresaLocal, documentosImpressao);
                if (documentoAutorizados.Any())
                {
                    documentosAutorizados.AddRange(documentoAutorizados);
                }
            }

            return documentosAutorizados;
        }

        /// <summary>
        /// Checks NF-e and NFS-e documents against the third-party records of the company's
        /// software kind and returns only those documents, never other models. Each repository is
        /// queried once with the ids of all documents of one model. Records are matched back to
        /// documents by DocumentoId, and by a string DocumentoTipo equal to the document's int type
        /// converted to text.
        /// </summary>
        private List<DocumentoImpressao> ObterAutorizacaoNfeOuNfseTerceiro(EmpresaLocal empresaLocal, List<DocumentoImpressao> documentosImpressao)
        {
            var documentosAutorizados = new List<DocumentoImpressao>();
            if (!empresaLocal.UsarNfeTerceiro)
                return documentosAutorizados;

            switch (empresaLocal.SoftwareTerceiroNfeEnum)
            {
                // T1: NFS-e documents are checked against Skil NFS-e records with status "10001",
                // and NF-e documents against Skil NF-e records with status "3". NFS-e results are
                // added first.
                case TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroT1:
                    var nfseDocumentosImpArgs = documentosImpressao.Where(x => ModelosNfse.Contains(x.ModeloCodigo?.ToUpper())).ToList();
                    if (nfseDocumentosImpArgs.Any())
                    {
                        var nfseDocumentoIdentificadorArgs = nfseDocumentosImpArgs.Select(d => new IdDoDocumento()
                        { TipoDoDocumento = d.DocumentoTipo, DocumentoId = d.DocumentoId })
                            .ToList();
                        var nfsesTerceiroT1 = _todasAsNfsesSkil.ObterPor(empresaLocal, nfseDocumentoIdentificadorArgs)
                            .Where(x => this.StatusNfseTerceiroT1Autorizada.Contains(x.StatusNota))
                            .ToList();
                        // Matches are taken from the full input list, so kept documents stay in
                        // input order.
                        var nfseTerceirosT1AutorizadoArgs = documentosImpressao
                            .Where(d => nfsesTerceiroT1.Exists(x => x.DocumentoId == d.DocumentoId && x.DocumentoTipo == d.DocumentoTipo.ToString()))
                            .ToList();

                        documentosAutorizados.AddRange(nfseTerceirosT1AutorizadoArgs);
                    }

                    var nfeDocumentosImpArgs = documentosImpressao.Where(x => ModelosNfe.Contains(x.ModeloCodigo?.ToUpper())).ToList();
                    if (!nfeDocumentosImpArgs.Any())
                        return documentosAutorizados;

                    var nfeDocumentoIdentificadorArgs = nfeDocumentosImpArgs.Select(d => new IdDoDocumento()
                    { TipoDoDocumento = d.DocumentoTipo, DocumentoId = d.DocumentoId })
                        .ToList();

                    if (!nfeDocumentoIdentificadorArgs.Any())
                        return documentosAutorizados;

                    var nfesTerceiroT1 = _todasAsNfesSkil.ObterPor(empresaLocal, nfeDocumentoIdentificadorArgs)
                        .Where(x => this.StatusNfeTerceiroT1Autorizada.Contains(x.StatusNota))
                        .ToList();
                    var nfeTerceirosT1AutorizadoArgs = documentosImpressao
                        .Where(d => nfesTerceiroT1.Exists(x => x.DocumentoId == d.DocumentoId && x.DocumentoTipo == d.DocumentoTipo.ToString()))
                        .ToList();

                    documentosAutorizados.AddRange(nfeTerceirosT1AutorizadoArgs);

                    return documentosAutorizados;

                // B1PlusNFeNfse: both models are checked against B1Plus records, each requiring
                // status "2".
                case TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFeNfse:
                    var nfseDocumentosImpB1Plus = documentosImpressao.Where(x => ModelosNfse.Contains(x.ModeloCodigo?.ToUpper())).ToList();
                    if (nfseDocumentosImpB1Plus.Any())
                    {
                        var nfseDocumentoIden = nfseDocumentosImpB1Plus
                            .Select(d => new IdDoDocumento() { TipoDoDocumento = d.DocumentoTipo, DocumentoId = d.DocumentoId })
                            .ToList();
                        var nfseTerceirosB1Plus = _todasAsNfseB1Plus.ObterPor(empresaLocal, nfseDocumentoIden)
                            .Where(x => this.StatusNfeTerceiroB1PlusNfseAutorizada.Contains(x.StatusNota))
                            .ToList();
                        var nfseTerceirosB1PlusAutorizadoArgs = documentosImpressao
                            .Where(d => nfseTerceirosB1Plus.Exists(x => x.DocumentoId == d.DocumentoId && x.DocumentoTipo == d.DocumentoTipo.ToString()))
                            .ToList();

                        documentosAutorizados.AddRange(nfseTerceirosB1PlusAutorizadoArgs);
                    }

                    var nfeDocumentosImpB1PlusArgs = documentosImpressao.Where(x => ModelosNfe.Contains(x.ModeloCodigo?.ToUpper())).ToList();
                    if (!nfeDocumentosImpB1PlusArgs.Any())
                        return documentosAutorizados;

                    var nfeDocumentoB1Plus = nfeDocumentosImpB1PlusArgs
                        .Select(d => new IdDoDocumento() { TipoDoDocumento = d.DocumentoTipo, DocumentoId = d.DocumentoId })
                        .ToList();

                    var nfesTerceirosB1Plus = _todasAsNfeB1Plus.ObterPor(empresaLocal, nfeDocumentoB1Plus)
                        .Where(x => this.StatusNfeTerceiroB1PlusNfeAutorizada.Contains(x.StatusNota))
                        .ToList();
                    var terceiroB1PlusAutorizadoArgs = documentosImpressao
                        .Where(d => nfesTerceirosB1Plus.Exists(x => x.DocumentoId == d.DocumentoId && x.DocumentoTipo == d.DocumentoTipo.ToString()))
                        .ToList();

                    documentosAutorizados.AddRange(terceiroB1PlusAutorizadoArgs);
                    return documentosAutorizados;


                // B1PlusNFe: NFS-e documents are kept without any lookup. Only NF-e documents are
                // checked, against B1Plus NF-e records.
                case TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFe:
                    var documentosB1PlusNfse = documentosImpressao.Where(x => ModelosNfse.Contains(x.ModeloCodigo?.ToUpper())).ToList();
                    documentosAutorizados.AddRange(documentosB1PlusNfse);

                    var documentosB1Plus = documentosImpressao.Where(x => ModelosNfe.Contains(x.ModeloCodigo?.ToUpper())).ToList();
                    if (!documentosB1Plus.Any())
                        return documentosAutorizados;

                    var nfeDocumentoIdentificador = documentosB1Plus
                        .Select(d => new IdDoDocumento() { TipoDoDocumento = d.DocumentoTipo, DocumentoId = d.DocumentoId })
                        .ToList();

                    var nfesTerceiroB1Plus = _todasAsNfeB1Plus.ObterPor(empresaLocal, nfeDocumentoIdentificador)
                        .Where(x => this.StatusNfeTerceiroB1PlusNfeAutorizada.Contains(x.StatusNota))
                        .ToList();
                    var terceirosB1PlusAutorizado = documentosImpressao
                        .Where(d => nfesTerceiroB1Plus.Exists(x => x.DocumentoId == d.DocumentoId && x.DocumentoTipo == d.DocumentoTipo.ToString()))
                        .ToList();

                    documentosAutorizados.AddRange(terceirosB1PlusAutorizado);
                    return documentosAutorizados;

            }

            // Reached for a software kind the switch does not list, and returns an empty list.
            return documentosAutorizados;
        }
        /// <summary>
        /// Returns the authorized NFS-e documents that have SequenciaId 0 or above, writing each
        /// one's number into NumeroNfse. The objects belong to the caller, so the number stays on
        /// the items of the input list. With no NFS-e integration, or no such documents, the
        /// selection is returned unchecked as a new list.
        /// </summary>
        private List<DocumentoImpressao> ObterNfseAutorizadas(EmpresaLocal empresaLocal, List<DocumentoImpressao> documentosImpressao)
        {
            var documentosAutorizados = new List<DocumentoImpressao>();
            var documentosNfse = documentosImpressao.Where(m => m.SequenciaId >= 0 && ModelosNfse.Contains(m.ModeloCodigo?.ToUpper())).ToList();
            // && binds tighter than ||: this returns when (no UsaTaxNfse and no third party) or
            // when there is nothing to check.
            if (!empresaLocal.UsaTaxNfse && !empresaLocal.UsarNfeTerceiro || !documentosNfse.Any())
                return documentosNfse.ToList();

            var notasDocumentoIdentificador = documentosNfse
              .Select(d => new IdDoDocumento() { DocumentoId = d.DocumentoId, TipoDoDocumento = d.DocumentoTipo })
              .ToList();

            var tiposDeSoftwareTerceiro = new List<TipoSoftwareTerceiroNfeEnum>
            {
                TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFe,
                TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroT1,
                TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFeNfse
            };

            // The TaxOne path is used when the company has no third party, and also when its
            // third-party kind is not one of the three listed.
            if (!empresaLocal.UsarNfeTerceiro || !tiposDeSoftwareTerceiro.Contains(empresaLocal.SoftwareTerceiroNfeEnum))
            {
                // One batch lookup covers all the NFS-e ids. An empty result returns an empty
                // list, dropping every NFS-e document.
                var nfsesAutorizadas = this._todosOsTaxOneDocumento.ObterPorAutorizacao(empresaLocal, notasDocumentoIdentificador);
                if (!nfsesAutorizadas.Any())
                    return documentosAutorizados;

                // Here the record's TipoDocumento is compared as a number, unlike the string
                // comparison used for third-party records.
                var nfsesAutorizadasFaturados = documentosImpressao.Where(d => nfsesAutorizadas.Exists(x => x.DocumentoId == d.DocumentoId
                && x.TipoDocumento == d.DocumentoTipo)).ToList();

                if (!nfsesAutorizadasFaturados.Any())
                    return documentosAutorizados;

                foreach (var documentoAutorizado in nfsesAutorizadasFaturados)
                {
                    // Takes the first record with this id and type; its SerialNfSe becomes the
                    // document's NumeroNfse.
                    var nfse = nfsesAutorizadas.FirstOrDefault(x => x.DocumentoId == documentoAutorizado.DocumentoId && x.TipoDocumento == documentoAutorizado.DocumentoTipo);
                    documentoAutorizado.NumeroNfse = nfse?.SerialNfSe;
                    documentosAutorizados.Add(documentoAutorizado);
                }

                return documentosAutorizados;
            }

            switch (empresaLocal.SoftwareTerceiroNfeEnum)
            {
                case TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFe:
                    // B1PlusNFe is not looked up in any NFS-e repository, so every selected NFS-e
                    // document is returned as authorized and none gets a number.
                    return documentosNfse;
                case TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroT1:
                    var nfsesAutorizadasTerceiroT1 = this._todasAsNfsesSkil.ObterPor(empresaLocal, notasDocumentoIdentificador)
                    .Where(x => this.StatusNfseTerceiroT1Autorizada.Contains(x.StatusNota)).ToList();
                    if (!nfsesAutorizadasTerceiroT1.Any())
                        return documentosAutorizados;

                    var nfsesAutorizadasTerceiroFaturados = documentosImpressao
                    .Where(d => nfsesAutorizadasTerceiroT1.Exists(x => x.DocumentoId == d.DocumentoId && x.DocumentoTipo == d.DocumentoTipo.ToString()))
                    .ToList();

                    if (!nfsesAutorizadasTerceiroFaturados.Any())
                        return documentosAutorizados;

                    foreach (var documentoAutorizado in nfsesAutorizadasTerceiroFaturados)
                    {
                        // The status is checked again although the list is already filtered, so
                        // this finds the first authorized record for the document; its NumeroNfse
                        // is copied onto the document.
                        var nfse = nfsesAutorizadasTerceiroT1.FirstOrDefault(x =>
                            x.DocumentoId == documentoAutorizado.DocumentoId && x.DocumentoTipo == documentoAutorizado.DocumentoTipo.ToString() && this.StatusNfseTerceiroT1Autorizada.Contains(x.StatusNota));
                        documentoAutorizado.NumeroNfse = nfse?.NumeroNfse;
                        documentosAutorizados.Add(documentoAutorizado);
                    }
                    break;
                case TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFeNfse:
                    var nfsesAutorizadasTerceiroB1Plus = this._todasAsNfseB1Plus.ObterPor(empresaLocal, notasDocumentoIdentificador)
                    .Where(x => this.StatusNfeTerceiroB1PlusNfseAutorizada.Contains(x.StatusNota)).ToList();
                    if (!nfsesAutorizadasTerceiroB1Plus.Any())
                        return documentosAutorizados;

                    var nfsesAutorizadasTerceiroB1PlusFaturados = documentosImpressao
                    .Where(d => nfsesAutorizadasTerceiroB1Plus.Exists(x => x.DocumentoId == d.DocumentoId && x.DocumentoTipo == d.DocumentoTipo.ToString()))
                    .ToList();

                    if (!nfsesAutorizadasTerceiroB1PlusFaturados.Any())
                        return documentosAutorizados;

                    foreach (var documentoAutorizado in nfsesAutorizadasTerceiroB1PlusFaturados)
                    {
                        var nfse = nfsesAutorizadasTerceiroB1Plus.FirstOrDefault(x =>
                            x.DocumentoId == documentoAutorizado.DocumentoId && x.DocumentoTipo == documentoAutorizado.DocumentoTipo.ToString() && this.StatusNfeTerceiroB1PlusNfseAutorizada.Contains(x.StatusNota));
                        documentoAutorizado.NumeroNfse = nfse?.NumeroNfse;
                        documentosAutorizados.Add(documentoAutorizado);
                    }
                    break;
            }

            return documentosAutorizados;
        }

        /// <summary>
        /// Returns the NF-e documents with SequenciaId 0 or above whose invoice-process record the
        /// batch lookup returns. Without UsaTaxNfe the selection is returned unchecked, so no
        /// third-party NF-e check is made here. Unlike the NFS-e helper, no number is written onto
        /// the documents.
        /// </summary>
        private List<DocumentoImpressao> ObterNfeAutorizadas(EmpresaLocal empresaLocal, List<DocumentoImpressao> documentosImpressao)
        {
            var documentosAutorizados = new List<DocumentoImpressao>();
            var documentosNf = documentosImpressao.Where(m => m.SequenciaId >= 0 && ModelosNfe.Contains(m.ModeloCodigo?.ToUpper())).ToList();
            if (!empresaLocal.UsaTaxNfe || !documentosNf.Any()) return documentosNf.ToList();
            var notasDocumentoIdentificador = documentosNf
                .Select(d => new IdDoDocumento() { DocumentoId = d.DocumentoId, TipoDoDocumento = d.DocumentoTipo })
                .ToList();
            var nfesAutorizadas = this._todasAsInvoiceProcesso.ObterPorAutorizacao(empresaLocal, notasDocumentoIdentificador);
            if (!nfesAutorizadas.Any())
                return documentosAutorizados;

            var nfesAutorizadasFaturados = documentosImpressao.Where(d => nfesAutorizadas.Exists(x => x.DocumentoId == d.DocumentoId
                && x.TipoDocumento == d.DocumentoTipo)).ToList();
            if (nfesAutorizadasFaturados.Any())
                documentosAutorizados.AddRange(nfesAutorizadasFaturados);

            return documentosAutorizados;
        }

        /// <summary>
        /// Returns the trimmed NFS-e identifier for one document, or an empty string: the Skil
        /// record's Chave for T1, the record's NumeroNfse for B1PlusNFeNfse, and on the Tax path
        /// the SerialNfSe of the first authorized TaxOne record. Third-party records are read here
        /// without a status check.
        /// </summary>
        public string ObterSerialNfse(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela)
        {
            var tiposDocumentosNotValidos = new List<TipoDeDocumentoDeBoletoEnum>
            {
               TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual, TipoDeDocumentoDeBoletoEnum.BoletoAvulso
            };

            // Documents of type LancamentoContabilManual or BoletoAvulso never get a number, and
            // neither do documents of companies with neither UsaTaxNfse nor a third party.
            if ((!empresaLocal.UsaTaxNfse && !empresaLocal.UsarNfeTerceiro) || tiposDocumentosNotValidos.Contains(documentoOuParcela.TipoDeDocumentoEnum))
                return string.Empty;

            if (!ModelosNfse.Contains(documentoOuParcela.ModeloDaNota?.ToUpper()))
                return string.Empty;

            // This method does not look up NFS-e records for B1PlusNFe, so those companies always
            // get an empty string.
            if (empresaLocal.UsarNfeTerceiro && empresaLocal.SoftwareTerceiroNfeEnum ==
                TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFe)
                return string.Empty;

            if (empresaLocal.UsarNfeTerceiro && empresaLocal.SoftwareTerceiroNfeEnum ==
                TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroT1)
            {
                // Uses the To<int> extension for the type, where the other lookups cast the enum
                // to int.
                var idDocumento = new IdDoDocumento { DocumentoId = documentoOuParcela.DocumentoId, TipoDoDocumento = documentoOuParcela.TipoDeDocumentoEnum.To<int>() };
                var nfse = _todasAsNfsesSkil.ObterPor(empresaLocal, idDocumento);
                return nfse?.Chave?.Trim() ?? string.Empty;
            }

            if (empresaLocal.UsarNfeTerceiro
                && empresaLocal.SoftwareTerceiroNfeEnum ==  TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFeNfse)
            {
                var idDocumento = new IdDoDocumento { DocumentoId = documentoOuParcela.DocumentoId, TipoDoDocumento = documentoOuParcela.TipoDeDocumentoEnum.To<int>() };
                var nfse = this._todasAsNfseB1Plus.ObterPor(empresaLocal, idDocumento);
                return nfse?.NumeroNfse?.Trim() ?? string.Empty;
            }

            // A company with UsarNfeTerceiro true but an unlisted software kind also falls through
            // to this TaxOne lookup.
            var notasDocumentoIdentificador = new List<IdDoDocumento>
      { new IdDoDocumento { DocumentoId = documentoOuParcela.DocumentoId, TipoDoDocumento = documentoOuParcela.TipoDeDocumentoEnum.To<int>() } };
            var nfsesAutorizadas = this._todosOsTaxOneDocumento.ObterPorAutorizacao(empresaLocal, notasDocumentoIdentificador);
            if (!nfsesAutorizadas.Any())
                return string.Empty;

            return nfsesAutorizadas.FirstOrDefault()?.SerialNfSe?.Trim() ?? string.Empty;
        }

        /// <summary>
        /// Returns every input document, reordered: authorized NFS-e documents first, with
        /// NumeroNfse set by ObterNfseAutorizadas, then all others, including NFS-e documents that
        /// are not authorized. Without any NFS-e integration the same list instance is returned
        /// untouched.
        /// </summary>
        public List<DocumentoImpressao> ObterComSerialNfse(EmpresaLocal empresaLocal, List<DocumentoImpressao> documentosImpressao)
        {
            if (!empresaLocal.UsaTaxNfse && !empresaLocal.UsarNfeTerceiro)
                return documentosImpressao;

            var notasImpresoesAutorizadas = new List<DocumentoImpressao>();
            var nfseAutorizadas = this.ObterNfseAutorizadas(empresaLocal, documentosImpressao);
            notasImpresoesAutorizadas.AddRange(nfseAutorizadas);
            // Matches on type and id. The query is lazy and is evaluated once, by AddRange below,
            // against the finished authorized list.
            var outrosDocumentos =
                documentosImpressao.Where(x => !nfseAutorizadas.Exists(n => n.DocumentoTipo == x.DocumentoTipo && n.DocumentoId == x.DocumentoId));
            notasImpresoesAutorizadas.AddRange(outrosDocumentos);

            return notasImpresoesAutorizadas;
        }

        /// <summary>
        /// Tax records are used only when UsarNfeTerceiro is false; otherwise the third-party
        /// resolver chooses by software kind.
        /// </summary>
        private string ObterNomeDoXmlParaNfse(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela)
        {
            return !empresaLocal.UsarNfeTerceiro
                ? this.ObterNomeXmlParaNfse(empresaLocal, documentoOuParcela)
                : this.ObterNomeXmlParaNfseTerceiro(empresaLocal, documentoOuParcela);
        }

        /// <summary>
        /// Third-party NFS-e XML: T1 reads the Skil NFS-e record, B1PlusNFe returns empty, and
        /// every other kind, including B1PlusNFeNfse, reads the B1Plus NFS-e record.
        /// </summary>
        private string ObterNomeXmlParaNfseTerceiro(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela)
        {
            NfseTerceiro documento;
            switch (empresaLocal.SoftwareTerceiroNfeEnum)
            {
                case TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFe:
                    return string.Empty;
                case TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroT1:
                    documento = this._todasAsNfsesSkil.ObterPor(empresaLocal, new IdDoDocumento { TipoDoDocumento = (int)documentoOuParcela.TipoDeDocumentoEnum, DocumentoId = documentoOuParcela.DocumentoId });
                    break;
                default:
                    documento = this._todasAsNfseB1Plus.ObterPor(empresaLocal, new IdDoDocumento { TipoDoDocumento = (int)documentoOuParcela.TipoDeDocumentoEnum, DocumentoId = documentoOuParcela.DocumentoId });
                    break;
            }

            if (documento == null)
            {
                LogDeErroServico?.Invoke(
                  $"Não foi possível identificar a chave de acesso e/ou o status do documento para procura do XML\nAguardando chave de acesso válida com status Autorizada ", null);
                return string.Empty;
            }

            var statusNfseTerceiro = documento.StatusNota;
            // The status is accepted if it is in either third-party NFS-e list, whichever
            // repository the record came from.
            if (!this.StatusNfeTerceiroB1PlusNfseAutorizada.Contains(statusNfseTerceiro) && !this.StatusNfseTerceiroT1Autorizada.Contains(statusNfseTerceiro))
            {
                LogDeErroServico?.Invoke(
                          $"Não foi possível localizar o XML do Documento [DocEntry:{documentoOuParcela.DocumentoId}] por que não há uma chave de acesso válida com status Autorizada\n" +
                          $"Aguardando chave de acesso válida com status Autorizada ", null);
                return string.Empty;
            }

            // T1 name: NumeroNfse, then DataEmissao formatted ddMMyyy (yyy prints the year with at
            // least three digits, so four-digit years are unchanged), then HoraEmissao up to its
            // first dot, passed through RemovaSimbolos. B1Plus name: XML_NFSe_, NumeroNfse, an
            // underscore and EmpresaCnpj passed through RemovaSimbolos. Both files are expected
            // under DiretorioXmlNfse.
            var nomeArquivoXml = empresaLocal.SoftwareTerceiroNfeEnum == TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroT1 ?
                $"{documento.NumeroNfse}_{documento.DataEmissao:ddMMyyy}_{documento.HoraEmissao.Split('.')[0].RemovaSimbolos()}.xml" :
                $"XML_NFSe_{documento.NumeroNfse}_{documento.EmpresaCnpj.RemovaSimbolos()}.xml";

            var dir = Path.Combine(empresaLocal.DiretorioXmlNfse, nomeArquivoXml);
            // Existence is checked through the file service here, not through File.Exists.
            if (_servicoDeInfraArquivo.VerificaSeOArquivoExiste(dir))
            {
                LogDeErroServico?.Invoke(
                  $"Arquivo de XML para o documento [DocEntry:{documentoOuParcela.DocumentoId}] localizado",
                  null);
                return dir;
            }

            LogDeErroServico?.Invoke($"Não foi possível localizar o arquivo [{dir}]  de XML no diretório especificado", null);
            return string.Empty;

        }

        /// <summary>
        /// Tax NFS-e XML: requires an authorized TaxOne record, then looks under DiretorioXmlNfse
        /// for nfse- followed by LoteId; for example, LoteId 812 gives nfse-812.xml.
        /// </summary>
        private string ObterNomeXmlParaNfse(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela)
        {
            var taxOneDocumento = _todosOsTaxOneDocumento.ObterPor(empresaLocal, (int)documentoOuParcela.TipoDeDocumentoEnum, documentoOuParcela.DocumentoId);
            if (taxOneDocumento == null || !StatusNfeNfseAutorizada.Contains(taxOneDocumento.StatusId))
            {
                LogDeErroServico?.Invoke(
                  $"Não foi possível localizar o XML do Documento [DocEntry:{documentoOuParcela.DocumentoId}] por que não há uma chave de acesso válida com status Autorizada\n" +
                  $"Aguardando chave de acesso válida com status Autorizada ", null);
                return string.Empty;
            }

            var nomeArquivo = string.Format("nfse-{0}", taxOneDocumento.LoteId);

            var dir = Path.Combine(new[] { $"{empresaLocal.DiretorioXmlNfse}\\{nomeArquivo}.xml" });
            if (File.Exists(dir))
            {
                LogDeErroServico?.Invoke(
              $"Arquivo de XML para o documento [DocEntry:{documentoOuParcela.DocumentoId}] localizado",
              null);
                return dir;
            }

            LogDeErroServico?.Invoke($"Não foi possível localizar o arquivo [{dir}]  de XML no diretório especificado", null);
            return string.Empty;
        }

        /// <summary>
        /// Rejects unlisted kinds without a log. T1 goes to the Skil reader and both B1Plus kinds
        /// go to the B1Plus reader.
        /// </summary>
        private string ObterNomeDoXmlParaNfeTerceiro(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela)
        {
            var tiposDeSoftwareTerceiro = new List<TipoSoftwareTerceiroNfeEnum>
            {
                TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFe,
                TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFeNfse,
                TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroT1
            };

            if (empresaLocal.UsarNfeTerceiro && !tiposDeSoftwareTerceiro.Contains(empresaLocal.SoftwareTerceiroNfeEnum))
                return string.Empty;

            switch (empresaLocal.SoftwareTerceiroNfeEnum)
            {
                case TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroT1:
                    return ObterNomeXmlTerceiroT1(empresaLocal, documentoOuParcela);
                case TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFeNfse:
                case TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFe:
                    return ObterNomeXmlB1PlusNfe(empresaLocal, documentoOuParcela);
            }

            return string.Empty;
        }

        /// <summary>
        /// T1 NF-e XML: the Skil record must exist with status "3". The file is then expected under
        /// DiretorioXml, named NFe followed by Chave, with the .xml extension.
        /// </summary>
        private string ObterNomeXmlTerceiroT1(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela)
        {
            var nfeTerceiro = _todasAsNfesSkil.ObterPor(empresaLocal, new IdDoDocumento { TipoDoDocumento = (int)documentoOuParcela.TipoDeDocumentoEnum, DocumentoId = documentoOuParcela.DocumentoId });
            if (nfeTerceiro == null)
            {
                LogDeErroServico?.Invoke(
                  $"Não foi possível identificar a chave de acesso e/ou o status do documento para procura do XML\nAguardando chave de acesso válida com status Autorizada ", null);
                return string.Empty;
            }

            var statusNfeTerceiro = nfeTerceiro.StatusNota;
            var chaveNfe = nfeTerceiro.Chave;

            if (!this.StatusNfeTerceiroT1Autorizada.Contains(statusNfeTerceiro))
            {
                LogDeErroServico?.Invoke(
                          $"Não foi possível localizar o XML do Documento [DocEntry:{documentoOuParcela.DocumentoId}] por que não há uma chave de acesso válida com status Autorizada\n" +
                          $"Aguardando chave de acesso válida com status Autorizada ", null);
                return string.Empty;
            }

            var nomeArquivoXml = $"NFe{chaveNfe}.xml";

            var dir = Path.Combine(empresaLocal.DiretorioXml, nomeArquivoXml);
            if (_servicoDeInfraArquivo.VerificaSeOArquivoExiste(dir))
            {
                LogDeErroServico?.Invoke(
                  $"Arquivo de XML para o documento [DocEntry:{documentoOuParcela.DocumentoId}] localizado",
                  null);
                return dir;
            }

            LogDeErroServico?.Invoke($"Não foi possível localizar o arquivo [{dir}]  de XML no diretório especificado", null);
            return string.Empty;
        }

        /// <summary>
        /// B1Plus NF-e XML: the XML content is stored on the record itself. It is written to a file
        /// named procNFE followed by Chave in the system temp folder, and that path is returned. An
        /// empty XmlNfe is logged and returns an empty string before anything is written.
        /// </summary>
        private string ObterNomeXmlB1PlusNfe(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela)
        {
            var nfeTerceiro = _todasAsNfeB1Plus.ObterPor(empresaLocal, new IdDoDocumento { TipoDoDocumento = (int)documentoOuParcela.TipoDeDocumentoEnum, DocumentoId = documentoOuParcela.DocumentoId });
            if (nfeTerceiro == null)
            {
                LogDeErroServico?.Invoke(
                  $"Não foi possível identificar a chave de acesso e/ou o status do documento para procura do XML\nAguardando chave de acesso válida com status Autorizada ", null);
                return string.Empty;
            }

            var statusNfeTerceiro = nfeTerceiro.StatusNota;
            var chaveNfe = nfeTerceiro.Chave;

            if (!this.StatusNfeTerceiroB1PlusNfeAutorizada.Contains(statusNfeTerceiro))
            {
                LogDeErroServico?.Invoke(
                          $"Não foi possível localizar o XML do Documento [DocEntry:{documentoOuParcela.DocumentoId}] " +
                          $"por que não há uma chave de acesso válida com status Autorizada\nAguardando chave de acesso válida com status Autorizada ", null);
                return string.Empty;
            }

            if (string.IsNullOrEmpty(nfeTerceiro.XmlNfe))
            {
                LogDeErroServico?.Invoke(
                          $"XML para o documento [DocEntry:{documentoOuParcela.DocumentoId}] não encontrado", null);
                return string.Empty;
            }

            var nomeArquivoXml = $"procNFE{chaveNfe}.xml";

            // Path.GetTempPath gives the current user's temp folder, so the returned path points
            // outside the company's configured XML directories.
            var dir = Path.Combine(Path.GetTempPath(), nomeArquivoXml);
            _servicoDeInfraArquivo.EscreverArquivo(dir, nfeTerceiro.XmlNfe);
            if (_servicoDeInfraArquivo.VerificaSeOArquivoExiste(dir))
            {
                LogDeErroServico?.Invoke(
                  $"Arquivo de XML para o documento [DocEntry:{documentoOuParcela.DocumentoId}] localizado",
                  null);
                return dir;
            }

            LogDeErroServico?.Invoke($"Não foi possível localizar o arquivo [{dir}]  de XML no diretório especificado", null);
            return string.Empty;
        }

        /// <summary>
        /// Tax NF-e XML: reads the invoice-process record, requires an authorized Status, and looks
        /// for the file under the company's XML directory.
        /// </summary>
        private string ObterNomeDoXmlParaNfe(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela)
        {
            var invoiceProcesso = _todasAsInvoiceProcesso.ObterPor(empresaLocal, (int)documentoOuParcela.TipoDeDocumentoEnum, documentoOuParcela.DocumentoId);
            if (invoiceProcesso == null)
            {
                LogDeErroServico?.Invoke(
                  $"Não foi possível identificar a chave de acesso e/ou o status do documento para procura do XML\nAguardando chave de acesso válida com status Autorizada ", null);
                return string.Empty;
            }
            var status = invoiceProcesso.Status;
            var chaveNfe = invoiceProcesso.ChaveNfe;
            var numeroDoLote = invoiceProcesso.NumeroLote;

            if (!StatusNfeNfseAutorizada.Contains(status))
            {
                LogDeErroServico?.Invoke(
                       $"Não foi possível localizar o XML do Documento [DocEntry:{documentoOuParcela.DocumentoId}] por que não há uma chave de acesso válida com status Autorizada\n" +
                       $"Aguardando chave de acesso válida com status Autorizada ", null);
                return string.Empty;
            }

            // An NF-e model gives procNFE followed by ChaveNfe, in DiretorioXml. Any other model
            // gives nfse- followed by NumeroLote, in DiretorioXmlNfse.
            var nomeArquivo = ModelosNfe.Contains(documentoOuParcela.ModeloDaNota?.ToUpper()) ?
                string.Format("procNFE{0}", chaveNfe) : string.Format("nfse-{0}", numeroDoLote);

            var dir = ModelosNfe.Contains(documentoOuParcela.ModeloDaNota?.ToUpper()) ?
                Path.Combine(new[] { $"{empresaLocal.DiretorioXml}\\{nomeArquivo}.xml" }) :
                Path.Combine(new[] { $"{empresaLocal.DiretorioXmlNfse}\\{nomeArquivo}.xml" });

            if (File.Exists(dir))
            {
                LogDeErroServico?.Invoke(
                  $"Arquivo de XML para o documento [DocEntry:{documentoOuParcela.DocumentoId}] localizado",
                  null);
                return dir;
            }

            LogDeErroServico?.Invoke($"Não foi possível localizar o arquivo [{dir}]  de XML no diretório especificado", null);
            return string.Empty;
        }

        /// <summary>
        /// Checks whether an NFS-e document is authorized. It returns false for SequenciaId below 0
        /// or a non-NFS-e model, and true when the company has no NFS-e integration. Otherwise it
        /// returns true only when the record exists and is authorized, and throws an exception with
        /// the reason instead of returning false.
        /// </summary>
        public bool ValidarStatusParaNfse(DocumentoOuParcela documentoOuParcela, EmpresaLocal empresaLocal, string modeloDescricao)
        {
            if (documentoOuParcela.SequenciaId < 0)
                return false;

            if (!ModelosNfse.Contains(documentoOuParcela.ModeloDaNota?.ToUpper()))
                return false;

            // With neither UsaTaxNfse nor a third party there is nothing to check, so the document
            // is allowed.
            if (!empresaLocal.UsaTaxNfse && !empresaLocal.UsarNfeTerceiro)
                return true;

            if (!empresaLocal.UsarNfeTerceiro)
            {
                var taxOneDocumento = this._todosOsTaxOneDocumento.ObterPor(empresaLocal, (int)documentoOuParcela.TipoDeDocumentoEnum, documentoOuParcela.DocumentoId);
                if (taxOneDocumento == null)
                {
                    // A missing record and an unauthorized one raise different messages; both
                    // include modeloDescricao and the DocEntry.
                    throw new Exception($"Não foi possível identificar a chave de acesso e/ou o status do documento {modeloDescricao} de [DocEntry:{documentoOuParcela.DocumentoId}]");
                }

                if (!StatusNfeNfseAutorizada.Contains(taxOneDocumento.StatusId))
                {
                    throw new Exception($"Geração de boleto não autorizada para o Documento {modeloDescricao} de [DocEntry:{documentoOuParcela.DocumentoId}] por que não há uma chave de acesso" +
                       $" válida com status Autorizada");
                }

                return true;
            }

            // Third-party checks by kind: B1PlusNFe passes without a lookup, T1 requires Skil
            // status "10001", and B1PlusNFeNfse requires B1Plus status "2". Unlisted kinds reach
            // the final return true.
            switch (empresaLocal.SoftwareTerceiroNfeEnum)
            {
                case TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFe:
                    return true;
                case TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroT1:
                    var nfseTerceiroT1 = _todasAsNfsesSkil.ObterPor(empresaLocal, new IdDoDocumento { TipoDoDocumento = (int)documentoOuParcela.TipoDeDocumentoEnum, DocumentoId = documentoOuParcela.DocumentoId });
                    if (nfseTerceiroT1 == null)
                    {
                        throw new Exception($"Não foi possível identificar a chave de acesso e/ou o status do documento {modeloDescricao} de [DocEntry:{documentoOuParcela.DocumentoId}]");
                    }

                    if (!StatusNfseTerceiroT1Autorizada.Contains(nfseTerceiroT1.StatusNota))
                    {
                        throw new Exception($"Geração de boleto não autorizada para o Documento {modeloDescricao} de [DocEntry:{documentoOuParcela.DocumentoId}] por que não há uma chave de acesso" +
                           $" válida com status Autorizada");
                    }

                    return true;
                case TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFeNfse:
                    var nfseTerceiroB1Pus = this._todasAsNfseB1Plus.ObterPor(empresaLocal, new IdDoDocumento { TipoDoDocumento = (int)documentoOuParcela.TipoDeDocumentoEnum, DocumentoId = documentoOuParcela.DocumentoId });
                    if (nfseTerceiroB1Pus == null)
                    {
                        throw new Exception($"Não foi possível identificar a chave de acesso e/ou o status do documento {modeloDescricao} de [DocEntry:{documentoOuParcela.DocumentoId}]");
                    }

                    // This uses the B1Plus NF-e status list, which holds the same value as the
                    // NFS-e list.
                    if (!StatusNfeTerceiroB1PlusNfeAutorizada.Contains(nfseTerceiroB1Pus.StatusNota))
                    {
                        throw new Exception($"Geração de boleto não autorizada para o Documento {modeloDescricao} de [DocEntry:{documentoOuParcela.DocumentoId}] por que não há uma chave de acesso" +
                           $" válida com status Autorizada");
                    }

                    return true;
            }

            return true;
        }

        /// <summary>
        /// Throws when an NF-e document of a company with NF-e integration has no authorized
        /// record. It returns silently for non-NF-e models and for companies with neither UsaTaxNfe
        /// nor a third party. UsarNfeTerceiro takes precedence over UsaTaxNfe.
        /// </summary>
        public void ValidarStatusParaNfe(DocumentoOuParcela documentoOuParcela, EmpresaLocal empresaLocal, string modeloDescricao)
        {
            if (!empresaLocal.UsaTaxNfe && !empresaLocal.UsarNfeTerceiro)
                return;

            if (!ModelosNfe.Contains(documentoOuParcela.ModeloDaNota?.ToUpper()))
                return;

            if (!empresaLocal.UsarNfeTerceiro)
            {
                var invoiceProcesso = this._todasAsInvoiceProcesso.ObterPor(empresaLocal, (int)documentoOuParcela.TipoDeDocumentoEnum, documentoOuParcela.DocumentoId);
                if (invoiceProcesso == null)
                {
                    throw new Exception($"Não foi possível identificar a chave de acesso e/ou o status do documento {modeloDescricao} de [DocEntry:{documentoOuParcela.DocumentoId}]");
                }

                if (!StatusNfeNfseAutorizada.Contains(invoiceProcesso.Status))
                {
                    throw new Exception($"Geração de boleto não autorizada para o Documento {modeloDescricao} de [DocEntry:{documentoOuParcela.DocumentoId}] por que não há uma chave de acesso" +
                       $" válida com status Autorizada");
                }
            }
            else
                this.ValidaNfeTerceiroAutorizada(documentoOuParcela, empresaLocal, modeloDescricao);
        }

        /// <summary>
        /// Checks T1 against Skil NF-e records and B1PlusNFeNfse against B1Plus NF-e records.
        /// B1PlusNFe and unlisted kinds pass without any lookup.
        /// </summary>
        private void ValidaNfeTerceiroAutorizada(DocumentoOuParcela documentoOuParcela, EmpresaLocal empresaLocal, string modeloDescricao)
        {
            switch (empresaLocal.SoftwareTerceiroNfeEnum)
            {

                case TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroT1:
                    var nfeSkil = this._todasAsNfesSkil.ObterPor(empresaLocal, new IdDoDocumento { TipoDoDocumento = (int)documentoOuParcela.TipoDeDocumentoEnum, DocumentoId = documentoOuParcela.DocumentoId });
                    if (nfeSkil == null)
                    {
                        throw new Exception($"Não foi possível identificar a chave de acesso e/ou o status do documento {modeloDescricao} de [DocEntry:{documentoOuParcela.DocumentoId}]");
                    }

                    if (!StatusNfeTerceiroT1Autorizada.Contains(nfeSkil.StatusNota))
                    {
                        throw new Exception($"Geração de boleto não autorizada para o Documento {modeloDescricao} de [DocEntry:{documentoOuParcela.DocumentoId}] por que não há uma chave de acesso" +
                       $" válida com status Autorizada");
                    }

                    break;

                case TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFeNfse:
                    var nfeB1Plus = this._todasAsNfeB1Plus.ObterPor(empresaLocal, new IdDoDocumento { TipoDoDocumento = (int)documentoOuParcela.TipoDeDocumentoEnum, DocumentoId = documentoOuParcela.DocumentoId });
                    if (nfeB1Plus == null)
                    {
                        throw new Exception($"Não foi possível identificar a chave de acesso e/ou o status do documento {modeloDescricao} de [DocEntry:{documentoOuParcela.DocumentoId}]");
                    }

                    if (!StatusNfeTerceiroB1PlusNfeAutorizada.Contains(nfeB1Plus.StatusNota))
                    {
                        throw new Exception($"Geração de boleto não autorizada para o Documento {modeloDescricao} de [DocEntry:{documentoOuParcela.DocumentoId}] por que não há uma chave de acesso" +
                       $" válida com status Autorizada");
                    }

                    break;
            }
        }
    }
}
