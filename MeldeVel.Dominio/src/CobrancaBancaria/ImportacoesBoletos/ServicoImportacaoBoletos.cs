/*
 * Imports boletos from a CSV file into staging lines, validates those lines against contracts,
 * companies, SAP documents, ledger entries, existing boletos and boleto situations, and turns
 * validated lines into BoletoDeCobranca records. ImportaBoletosApartirDoArquivo stores a header
 * with lines marked EmAberto. ValidarBoletosImportados then runs eight checks in a fixed order;
 * each check appends to LogValidacao and sets NaoValidado on failing lines, and the results are
 * written back. ProcessarBoletosImportados copies the Validado lines of each still-open header
 * into boletos and marks that header Processado. Several filter objects and the selected company
 * live in fields shared by the checks, and key lists longer than limitePaginacao are queried in
 * chunks.
 */
using FluentValidation;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ImportacoesBoletos;
using MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.Documentos.Filtros;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.ImportacoesBoletos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;
namespace MeldeVel.Dominio.CobrancaBancaria.ImportacoesBoletos
{
    /// <summary>
    /// Owns the whole life of an imported boleto file: staging, validation, processing and removal.
    /// The instance holds mutable filter state in fields, so two validations running at the same
    /// time on one instance would overwrite each other's filter values.
    /// </summary>
    public class ServicoImportacaoBoletos : IServicoImportacaoBoletos
    {
        private readonly ITodosOsBoletosImportacao _todosOsBoletosImportacao;
        private readonly ITodosOsBoletosImportacaoLinha _todosOsBoletosImportacaoLinha;
        private IControleDeTransacao _controleDeTransacao;
        private IUsuarioConectado _usuarioConectado;
        private IDataDoServidor _dataDoServidor;
        private ITodosOsContratoBancario _todosOsContratoBancario;
        private IValidator<BoletosImportacaoLinha> _validatorBoletosImportacaoLinha;
        private IFiltroContratoBancarioPorCodigos _filtroContratoBancarioPorCodigos;
        private IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private IEmpresaLocalLogada _empresaLocalLogada;
        private ITodosOsLancamentoContabilDoSap _todosOsLancamentoContabilDoSap;
        private ITodasAsParcelaDocumentoComBoleto _todasAsParcelaDocumentoComBoleto;
        /// <summary>
        /// Company whose BancoDeDados matches the logged-in company, chosen once in the
        /// constructor. It scopes the SAP document and ledger-entry queries, and it is null when no
        /// local company matches.
        /// </summary>
        private EmpresaLocal _empresaLocalSelecionada;
        private ITodosOsBoletosDeCobranca _todosOsBoletosDeCobranca;
        private ITodasAsBoletoDeCobrancaSituacao _todasAsBoletoDeCobrancaSituacao;
        private ITodosOsDocumentosDoSap _todosOsDocumentosDoSap;
        /// <summary>
        /// The two SAP document filters are filled before each document query and emptied at the
        /// end of ValidarDocumentosBoletos. MontaFiltrolDocumentoSap passes on only the filters
        /// whose lists have items.
        /// </summary>
        private IFiltroDocumentoSapPorDocumentoIds _filtroDocumentoSapPorDocumentoIds;
        private IFiltroDocumentoSapPorTipo _filtroDocumentoSapPorTipo;
        /// <summary>
        /// Boleto filters shared by the nosso-número and control-number checks.
        /// ObterFiltrosDeBoletosCobranca includes each filter whose list is not null, so a list a
        /// filter still holds from an earlier step is sent with the next boleto query.
        /// </summary>
        private IFiltraBoletoCobrancaPorNossoNumero _filtraBoletoCobrancaPorNossoNumero;
        private IFiltraBoletoCobrancaPorNumeroDeControle _filtraBoletoCobrancaPorNumeroDeControle;
        private ITodosOsEnumeradores _todosOsEnumeradores;
        private readonly IServicoDeContratoBancario _servicoDeContratoBancario;
        private readonly ILayoutLeitorBoletoImportacao _layoutLeitorBoletoImportacao;
        private readonly IServicoDeContaCorrente _servicoDeContaCorrente;
        /// <summary>
        /// Largest number of keys sent in one query; longer key lists are split into chunks of this
        /// size. With 7000 keys the loops send 3000, 3000 and 1000. A list of exactly 3000 still
        /// goes in a single query, because the checks compare with greater-than.
        /// </summary>
        private readonly int limitePaginacao = 3000;
        /// <summary>
        /// Stores the dependencies and resolves the selected company, which reads every local
        /// company once per instance.
        /// </summary>
        public ServicoImportacaoBoletos(ITodosOsBoletosImportacao todosOsBoletosImportacao, ITodosOsBoletosImportacaoLinha todosOsBoletosImportacaoLinha, IControleDeTransacao controleDeTransacao, IUsuarioConectado usuarioConectado, IDataDoServidor dataDoServidor, ITodosOsContratoBancario todosOsContratoBancario, IValidator<BoletosImportacaoLinha> validatorBoletosImportacaoLinha, IFiltroContratoBancarioPorCodigos filtroContratoBancarioPorCodigos, IServicoDeEmpresaLocal servicoDeEmpresaLocal, IEmpresaLocalLogada empresaLocalLogada, ITodosOsLancamentoContabilDoSap todosOsLancamentoContabilDoSap, ITodasAsParcelaDocumentoComBoleto todasAsParcelaDocumentoComBoleto, ITodosOsBoletosDeCobranca todosOsBoletosDeCobranca, ITodasAsBoletoDeCobrancaSituacao todasAsBoletoDeCobrancaSituacao, IFiltroDocumentoSapPorDocumentoIds filtroDocumentoSapPorDocumentoIds, IFiltroDocumentoSapPorTipo filtroDocumentoSapPorTipo, ITodosOsDocumentosDoSap todosOsDocumentosDoSap, IFiltraBoletoCobrancaPorNossoNumero filtraBoletoCobrancaPorNossoNumero, IFiltraBoletoCobrancaPorNumeroDeControle filtraBoletoCobrancaPorNumeroDeControle, ITodosOsEnumeradores todosOsEnumeradores, IServicoDeContratoBancario servicoDeContratoBancario, IServicoDeContaCorrente servicoDeContaCorrente, ILayoutLeitorBoletoImportacao layoutLeitorBoletoImportacao)
        {
            _filtraBoletoCobrancaPorNumeroDeControle = filtraBoletoCobrancaPorNumeroDeControle;
            _todosOsEnumeradores = todosOsEnumeradores;
            _servicoDeContratoBancario = servicoDeContratoBancario;
            _layoutLeitorBoletoImportacao = layoutLeitorBoletoImportacao;
            _servicoDeContaCorrente = servicoDeContaCorrente;
            _filtraBoletoCobrancaPorNossoNumero = filtraBoletoCobrancaPorNossoNumero;
            _filtroDocumentoSapPorTipo = filtroDocumentoSapPorTipo;
            _todosOsDocumentosDoSap = todosOsDocumentosDoSap;
            _filtroDocumentoSapPorDocumentoIds = filtroDocumentoSapPorDocumentoIds;
            _todasAsBoletoDeCobrancaSituacao = todasAsBoletoDeCobrancaSituacao;
            _todosOsBoletosDeCobranca = todosOsBoletosDeCobranca;
            _todasAsParcelaDocumentoComBoleto = todasAsParcelaDocumentoComBoleto;
            _todosOsLancamentoContabilDoSap = todosOsLancamentoContabilDoSap;
            _empresaLocalLogada = empresaLocalLogada;
            _servicoDeEmpresaLocal = servicoDeEmpresaLocal;
            _filtroContratoBancarioPorCodigos = filtroContratoBancarioPorCodigos;
            _validatorBoletosImportacaoLinha = validatorBoletosImportacaoLinha;
            _todosOsContratoBancario = todosOsContratoBancario;
            _dataDoServidor = dataDoServidor;
            _usuarioConectado = usuarioConectado;
            _controleDeTransacao = controleDeTransacao;
            _todosOsBoletosImportacao = todosOsBoletosImportacao;
            _todosOsBoletosImportacaoLinha = todosOsBoletosImportacaoLinha;
            // FirstOrDefault leaves the field null when no local company uses the logged company's
            // database; the SAP and ledger queries then receive null.
            _empresaLocalSelecionada = _servicoDeEmpresaLocal.ObterTodas().FirstOrDefault(x => x.BancoDeDados == _empresaLocalLogada.BancoDeDados);
        }
        /// <summary>
        /// With preencherLinhas true, the lines of all headers are loaded in one query by header
        /// code and handed out by CodigoImportacaoBoleto. With false, Linhas is left as the
        /// repository returned it.
        /// </summary>
        public List<BoletosImportacao> ObterTodosBoletosImportados(bool preencherLinhas = false)
        {
            List<BoletosImportacao> boletosLidos = _todosOsBoletosImportacao.ObterTodos();
            if (preencherLinhas)
            {
                List<int> codigos = boletosLidos.Select(c => c.Codigo).ToList();
                List<BoletosImportacaoLinha> linhasboletosImportacao = _todosOsBoletosImportacaoLinha.ObterPor(codigos);
                // A header with no matching line gets an empty list, not null.
                boletosLidos.ForEach(c => c.Linhas = linhasboletosImportacao.Where(x => x.CodigoImportacaoBoleto == c.Codigo).ToList());
            }
            return boletosLidos;
        }
        /// <summary>
        /// Returns null rather than an empty list when no header has the given status, so callers
        /// must check for null. Otherwise the lines are attached with one batched query, as in
        /// ObterTodosBoletosImportados.
        /// </summary>
        public List<BoletosImportacao> ObterTodosBoletosImportadosPor(StatusBoletoImportacaoEnum statusBoletoImportacao)
        {
            List<BoletosImportacao> boletosImportacaoConsultados = _todosOsBoletosImportacao.ObterPor(statusBoletoImportacao);
            if (!boletosImportacaoConsultados.Any()) return null;
            List<int> codigos = boletosImportacaoConsultados.Select(c => c.Codigo).ToList();
            List<BoletosImportacaoLinha> linhasBoletosImportacao = _todosOsBoletosImportacaoLinha.ObterPor(codigos);
            boletosImportacaoConsultados.ForEach(c => c.Linhas = linhasBoletosImportacao.Where(x => x.CodigoImportacaoBoleto == c.Codigo).ToList());
            return boletosImportacaoConsultados;
        }
        /// <summary>
        /// Looks up one header by file name and attaches its lines. Returns null when no header has
        /// that file name.
        /// </summary>
        public BoletosImportacao ObterBoletosImportadosPor(string nomeArquivo)
        {
            BoletosImportacao boletosImportacao = _todosOsBoletosImportacao.ObterPor(nomeArquivo);
            if (boletosImportacao == null) return null;
            boletosImportacao.Linhas = _todosOsBoletosImportacaoLinha.ObterPor(boletosImportacao.Codigo);
            return boletosImportacao;
        }
        /// <summary>
        /// Same as the file-name overload, but keyed by the header code.
        /// </summary>
        public BoletosImportacao ObterBoletosImportadosPor(int codigoBoletoImportacao)
        {
            BoletosImportacao boletosImportacao = _todosOsBoletosImportacao.ObterPor(codigoBoletoImportacao);
            if (boletosImportacao == null) return null;
            boletosImportacao.Linhas = _todosOsBoletosImportacaoLinha.ObterPor(boletosImportacao.Codigo);
            return boletosImportacao;
        }
        /// <summary>
        /// Reads the CSV through the layout reader and copies each parsed boleto into a staging
        /// line. When at least one line was read, it saves a header with the connected user, the
        /// server date and the reader's file name. A file that yields no rows saves nothing and
        /// raises no error.
        /// </summary>
        public void ImportaBoletosApartirDoArquivo(string nomeELocalArquivo)
        {
            try
            {
                // The reader keeps its results in BoletosImportacao and NomeAquivo. They must be
                // read after this call and before the reader is used for another file.
                _layoutLeitorBoletoImportacao.LeiaArquivoCsv(nomeELocalArquivo, null);
                // Lines are added straight to Linhas, so this relies on the BoletosImportacao
                // constructor creating the list.
                BoletosImportacao boletosImportacao = new BoletosImportacao();
                foreach (BoletoCobracaImportacao item in _layoutLeitorBoletoImportacao.BoletosImportacao)
                {
                    // Field-by-field copy. Every new line starts as EmAberto, so it must pass
                    // ValidarBoletosImportados before ProcessarBoletosImportados will pick it up.
                    boletosImportacao.Linhas.Add(new BoletosImportacaoLinha
                    {
                        NossoNumero = item.NossoNumero,
                        Status = item.Status,
                        BoletoGeradoPor = item.BoletoGeradoPor,
                        BoletoSalvoServicoMeldeVel = item.BoletoSalvoServiçoMeldeVel,
                        CodigoAdiantamento = item.CodigoAdiantamento,
                        CodigoContaReceber = item.CodigoContaReceber,
                        CodigoEmpresa = item.CodigoEmpresa,
                        CodigoMeioPagamento = item.CodigoMeioPagamento,
                        CodigoParceiro = item.CodigoParceiro,
                        CodigoParcela = item.CodigoParcela,
                        ContratoBancario = item.ContratoBancario,
                        DanfesEnviados = item.DanfesEnviados,
                        DataDeEnvio = item.DataDeEnvio,
                        DataDocumentoOrigem = item.DataDocumentoOrigem,
                        DataGeracaoBoleto = item.DataGeracaoBoleto,
                        DocOrigem = item.DocOrigem,
                        ImpostoRetinoPagamento = item.ImpostoRetinoPagamento,
                        JurosContratual = item.JurosContratual,
                        JurosMoraAtraso = item.JurosMoraAtraso,
                        JurosMoraContrato = item.JurosMoraContrato,
                        LinhaDigitavelRecalculada = item.LinhaDigitavelRecalculada,
                        LinhaDigitavel = item.LinhaDigitavel,
                        ModalidadeCobranca = item.ModalidadeCobranca,
                        MoedaBoleto = item.MoedaBoleto,
                        MoedaEstrangeira = item.MoedaEstrangeira,
                        MultaAtraso = item.MultaAtraso,
                        MultaContratual = item.MultaContratual,
                        NomeFantasiaParceiro = item.NomeFantasiaParceiro,
                        NomeParceiro = item.NomeParceiro,
                        NumBoletosEnviados = item.NumBoletosEnviados,
                        NumControle = item.NumControle,
                        NumEmailsEnviados = item.NumEmailsEnviados,
                        NumImpressao = item.NumImpressao,
                        NumXmlEnviados = item.NumXmlEnviados,
                        Observacoes = item.Observacoes,
                        OutrasTaxas = item.OutrasTaxas,
                        ParcelasAgrupadas = item.ParcelasAgrupadas,
                        Projeto = item.Projeto,
                        SerialNF = item.SerialNF,
                        Situacao = item.Situacao,
                        SituacaoManual = item.SituacaoManual,
                        TipoDocumento = item.TipoDocumento,
                        Uf = item.Uf,
                        ValorAbatimento = item.ValorAbatimento,
                        ValorCorrecao = item.ValorCorrecao,
                        ValorDesconto = item.ValorDesconto,
                        ValorDocumento = item.ValorDocumento,
                        ValorParcela = item.ValorParcela,
                        VencimentoBoleto = item.VencimentoBoleto,
                        BeneficiarioFinalCodigo = item.BeneficiarioFinalCodigo,
                        BeneficiarioFinalNome = item.BeneficiarioFinalNome,
                        TxIdPix = item.TxIdPix,
                        TipoCobranca = item.TipoCobranca,
                        QueryNfse = item.QueryNfse,
                        QrCodePix = item.QrCodePix,
                        NumeroNfse = item.NumeroNfse,
                        LinkUrlPix = item.LinkUrlPix,
                        CodigoMunicipioCobranca = item.CodigoMunicipioCobranca,
                        CondicaoDePagamentoCodigo = item.CondicaoDePagamentoCodigo,
                        EmpresaIdDocumento = item.EmpresaIdDocumento,
                        InformacaoCobranca = item.InformacaoCobranca,
                        InscricaoParceiro = item.InscricaoParceiro,
                        UfCobranca = item.UfCobranca,
                        SituacaoImportacaoEnum = SituacaoBoletoImportacaoEnum.EmAberto,
                    });
                }
                if (boletosImportacao.Linhas.Any())
                {
                    boletosImportacao.NomeUsuario = _usuarioConectado.UserName;
                    // The import date comes from the server, not from the local clock.
                    boletosImportacao.DataImportacao = _dataDoServidor.DataAgora();
                    boletosImportacao.NomeArquivo = _layoutLeitorBoletoImportacao.NomeAquivo;
                    boletosImportacao.Status = StatusBoletoImportacaoEnum.EmAberto;
                    SalvarBoletosImportados(boletosImportacao);
                }
            }
            catch(Exception e)
            {
                // Callers receive a plain Exception carrying only the original message; the
                // original exception type and stack trace are not kept.
                throw new Exception(e.Message);
            }
        }
        /// <summary>
        /// Inserts the header first, because its generated code is written into every line. Both
        /// inserts share one transaction, and Complete is reached only when both succeed.
        /// </summary>
        private void SalvarBoletosImportados(BoletosImportacao boletosParaImportacao)
        {
            using (IControleDeTransacao controleDeTransacao = _controleDeTransacao.Crie())
            {
                int codigoBoletoImportacao = _todosOsBoletosImportacao.Incluir(boletosParaImportacao);
                // Overwrites CodigoImportacaoBoleto on each line with the new header code before
                // the lines are inserted.
                boletosParaImportacao.Linhas.ForEach(c => c.CodigoImportacaoBoleto = codigoBoletoImportacao);
                _todosOsBoletosImportacaoLinha.Incluir(boletosParaImportacao.Linhas);
                controleDeTransacao.Complete();
            }
        }
        /// <summary>
        /// Runs eight checks in a fixed order over the lines not already stored as Validado, then
        /// writes back each line's situation and log. The required-field check comes first because
        /// it sets every passing line to Validado with an empty log. Later steps add messages and
        /// set NaoValidado on failing lines. The optional callback receives the current step, the
        /// total and a message.
        /// </summary>
        public void ValidarBoletosImportados(List<BoletosImportacaoLinha> boletosImportacaoLinhas, Action<int, int, string> progressoArgs = null)
        {
            int passoAPasso = 0;
            int totalPassos = 8;
            List<int> idsBoletosLinhasExportadoArquivo = boletosImportacaoLinhas.Select(c => c.Codigo).ToList();
            // The stored situation decides what is skipped. The given lines are reloaded with
            // situation Validado and left out, so a rerun reworks only lines that failed or were
            // never validated.
            IEnumerable<int> idsBoletosJaValidados = _todosOsBoletosImportacaoLinha.ObterPor(idsBoletosLinhasExportadoArquivo, SituacaoBoletoImportacaoEnum.Validado).Select(c => c.Codigo);
            List<BoletosImportacaoLinha> boletosParaValidacao = boletosImportacaoLinhas.Where(c => !idsBoletosJaValidados.Contains(c.Codigo)).ToList();
            // Thrown before the try block, so when every line is already validated nothing is
            // updated and the finally block does not run.
            if (!boletosParaValidacao.Any()) throw new Exception("Boletos Já Validados!");
            try
            {
                progressoArgs?.Invoke(passoAPasso, totalPassos, "Aguarde, validando os boletos...");
                // Sets the baseline situation that the other checks build on; moving it later
                // would wipe messages written by earlier steps.
                ValidarCamposObrigatorioBoletos(boletosParaValidacao);
                progressoArgs?.Invoke(passoAPasso++, totalPassos, "Aguarde, validando os boletos...");
                ValidarContratosParaBoletos(boletosParaValidacao);
                progressoArgs?.Invoke(passoAPasso++, totalPassos, "Aguarde, validando os boletos...");
                ValidarEmpresaParaBoletos(boletosParaValidacao);
                progressoArgs?.Invoke(passoAPasso++, totalPassos, "Aguarde, validando os boletos...");
                ValidarDocumentosBoletos(boletosParaValidacao);
                progressoArgs?.Invoke(passoAPasso++, totalPassos, "Aguarde, validando os boletos...");
                // Runs after the document check. The parcel check replaces the log instead of
                // appending, so a line flagged by both steps keeps only the parcel message.
                ValidarBoletosParcelas(boletosParaValidacao);
                progressoArgs?.Invoke(passoAPasso++, totalPassos, "Aguarde, validando os boletos...");
                ValidarBoletosNumeroControle(boletosParaValidacao);
                progressoArgs?.Invoke(passoAPasso++, totalPassos, "Aguarde, validando os boletos...");
                // Runs after ValidarBoletosNumeroControle, which leaves its control-number list on
                // the shared filter. The nosso-número query is therefore built with both boleto
                // filters.
                ValidarBoletosNossoNumero(boletosParaValidacao);
                progressoArgs?.Invoke(passoAPasso++, totalPassos, "Aguarde, validando os boletos...");
                // Runs last; its log reset touches only lines that no earlier step flagged.
                ValidarBoletosSituacao(boletosParaValidacao);
                progressoArgs?.Invoke(passoAPasso++, totalPassos, "Finalizando validandação dos boletos...");
            }
            catch(Exception ex)
            {
                // On any failure, lines still marked Validado are set to NaoValidado. A run that
                // stopped midway therefore cannot leave lines marked valid when they skipped the
                // remaining checks.
                boletosParaValidacao.Where(c => c.SituacaoImportacaoEnum == SituacaoBoletoImportacaoEnum.Validado).ToList().ForEach(x => x.SituacaoImportacaoEnum = SituacaoBoletoImportacaoEnum.NaoValidado);
                // Formatting the exception object puts its full ToString text, type and stack
                // trace included, into the new message.
                throw new Exception(string.Format("Erro No processo de Validação! :{0}", ex));
            }
            
            finally
            {
                // Runs on both success and failure. The final situations and logs, including the
                // downgrades from the catch block, are written back before any exception leaves
                // the method.
                progressoArgs?.Invoke(totalPassos, totalPassos, "Finalizando validandação dos boletos...");
                AtualizarBoletosImportados(boletosParaValidacao);
            }
        }

        /// <summary>
        /// Flags lines whose nosso número already belongs to an existing BoletoDeCobranca with the
        /// same contract, then checks the length of each number per contract. The distinct numbers
        /// are queried through the shared filter, in chunks of limitePaginacao.
        /// </summary>
        private void ValidarBoletosNossoNumero(List<BoletosImportacaoLinha> boletosParaValidacao)
        {
            // Grouping on the number yields the distinct values, so a number repeated inside the
            // file is queried only once.
            List<string> nossoNumeros = boletosParaValidacao.GroupBy(c => c.NossoNumero).Select(c => c.Key).ToList();
            List<BoletoDeCobranca> boletosCobrancaExistentes = new List<BoletoDeCobranca>();
            if (nossoNumeros.Count > limitePaginacao)
            {
                int index = 0;
                while (index < nossoNumeros.Count)
                {
                    List<string> nossoNumerosPaginados = nossoNumeros.Skip(index).Take(limitePaginacao).ToList();
                    _filtraBoletoCobrancaPorNossoNumero.NossoNumero = nossoNumerosPaginados;
                    IFiltraBoletoCobranca[] filtros = ObterFiltrosDeBoletosCobranca();
                    boletosCobrancaExistentes.AddRange(_todosOsBoletosDeCobranca.ObterPor(filtros));
                    index += nossoNumerosPaginados.Count;
                }
            }
            else
            {
                _filtraBoletoCobrancaPorNossoNumero.NossoNumero = nossoNumeros;
                IFiltraBoletoCobranca[] filtros = ObterFiltrosDeBoletosCobranca();
                boletosCobrancaExistentes = _todosOsBoletosDeCobranca.ObterPor(filtros);
            }
            // The contract and the number are tested separately. A line is flagged when its
            // contract belongs to some existing boleto and its number to some existing boleto, not
            // necessarily the same one. For example, existing boletos (contract 5, '111') and
            // (contract 7, '222') flag a line with contract 5 and number '222'.
            IEnumerable<string> listNossoNumeroBoletos = boletosCobrancaExistentes.Select(c => c.NossoNumero);
            IEnumerable<int> boletosContratoId = boletosCobrancaExistentes.Select(c => c.ContratoId);
            //Valida Nosso Numero e contratos
            boletosParaValidacao.Where(c => boletosContratoId.Contains(c.ContratoBancario)).Where(c => listNossoNumeroBoletos.Contains(c.NossoNumero)).ToList().ForEach(x => { x.LogValidacao += string.Format("-- Nosso Número [{0}] já existente para o contrato [{1}]!",x.NossoNumero,x.ContratoBancario); x.SituacaoImportacaoEnum = SituacaoBoletoImportacaoEnum.NaoValidado; });
            //Valida contratos que estavam com nosso numeros iguais e não deram conflito
            boletosParaValidacao.Where(c => !boletosContratoId.Contains(c.ContratoBancario) && !listNossoNumeroBoletos.Contains(c.NossoNumero) && c.SituacaoImportacaoEnum == SituacaoBoletoImportacaoEnum.Validado).ToList().ForEach(x => { x.LogValidacao = string.Empty; x.SituacaoImportacaoEnum = SituacaoBoletoImportacaoEnum.Validado;});
            // The length check runs after the duplicate check, so duplicates are detected on the
            // numbers as read. For BancoAlfa contracts, the length step then rewrites the numbers
            // stored on the lines.
            ValidarTamanhoDoNossoNumero(boletosParaValidacao);
            // Setting the list to null removes this filter from later
            // ObterFiltrosDeBoletosCobranca calls.
            _filtraBoletoCobrancaPorNossoNumero.NossoNumero = null;
        }
        /// <summary>
        /// Computes the expected nosso-número length for each contract and flags lines whose length
        /// differs. Groups whose contract cannot be loaded get no length check.
        /// </summary>
        private void ValidarTamanhoDoNossoNumero(List<BoletosImportacaoLinha> boletosImportacaoLinas)
        {
            IEnumerable<IGrouping<int, BoletosImportacaoLinha>> groupLinhasBoletoPorContratoBancario = boletosImportacaoLinas.GroupBy(c => c.ContratoBancario);
            // Modality descriptions are loaded once and are used only in the error message.
            List<BaseParaEnumerador<ModalidadeDeBoletoEnum>> modalidades = _todosOsEnumeradores.ObterTodos<ModalidadeDeBoletoEnum>();
            foreach (IGrouping<int, BoletosImportacaoLinha> grupo in groupLinhasBoletoPorContratoBancario)
            {
                ContratoBancario? contrato = _servicoDeContratoBancario.ObterPor(grupo.Key, true, false);
                if (contrato == null) continue;
                BaseParaEnumerador<ModalidadeDeBoletoEnum> modalidade = modalidades.FirstOrDefault(c => c.ID == contrato.ModalidadeEnum);
                // The licence used is the one whose modality matches the contract's own modality.
                // Its properties supply the nosso-número and convênio masks used below.
                ContratoBancarioLicenca? contratoBancarioLicenca = contrato.Licencas.FirstOrDefault(c => c.ModalidadeEnum == contrato.ModalidadeEnum);
                ContratoBancarioPropriedadeDaLicenca propriedadeDaLicenca = _servicoDeContaCorrente.ObterPropriedadeDaLicenca(contrato, null, contratoBancarioLicenca, false);
                // The base length is the nosso-número mask length plus one: a 10-character mask
                // gives an expected length of 11.
                int tamanhoNossoNumero = propriedadeDaLicenca.NossoNumeroMascara.Length + 1;
                // For BancoAlfa, the numbers on the lines are changed in place. Trailing zeros are
                // removed and the result is passed to ComZerosAEsquerda with the mask length plus
                // one. The changed value is the one checked here and later written back.
                if (_servicoDeContratoBancario.EhBancoAlfa(contrato.BancoNumero))
                {
                    //Preenchi com zeros para todos que teve o nosso normalizado
                    grupo.ToList().ForEach(c => c.NossoNumero = c.NossoNumero.TrimEnd('0').ComZerosAEsquerda(propriedadeDaLicenca.NossoNumeroMascara.Length + 1));

                }
                // For Caixa, the licence's carteira code length is added to the base: mask 10 and
                // carteira '14' give 11 + 2 = 13.
                if (_servicoDeContratoBancario.EhCaixa(contrato.BancoNumero))
                {
                    tamanhoNossoNumero += contratoBancarioLicenca.CarteiraCodigo.Length;
                }
                if (_servicoDeContratoBancario.EhBancoDoBrasil(contrato.BancoNumero))
                {
                    // For Banco do Brasil, the result depends on the convênio mask length. With 4
                    // or 6 characters, that length is added to the base: mask 10 and convênio 6
                    // give 17. With 7 or any other length, the result is convênio length plus mask
                    // length, without the extra one: convênio 7 and mask 10 give 17.
                    switch (propriedadeDaLicenca.ConvenioMascara.Length)
                    {
                        case 7:
                            tamanhoNossoNumero = propriedadeDaLicenca.ConvenioMascara.Length + propriedadeDaLicenca.NossoNumeroMascara.Length;
                            break;
                        case 4:
                        case 6:
                            tamanhoNossoNumero += propriedadeDaLicenca.ConvenioMascara.Length;
                            break;
                        default:
                            tamanhoNossoNumero = propriedadeDaLicenca.ConvenioMascara.Length + propriedadeDaLicenca.NossoNumeroMascara.Length;
                            break;
                    }
                }
                // For Sicredi, the result is assigned rather than added: mask length plus four, so
                // a mask of 8 gives 12. The bank tests are separate ifs, so this assignment
                // replaces anything computed above.
                if (_servicoDeContratoBancario.EhBancoSicredi(contrato.BancoNumero))
                {
                    tamanhoNossoNumero = propriedadeDaLicenca.NossoNumeroMascara.Length + 4;
                }
                ValidarTamanhoNossoNumeroBoleto(grupo.ToList(), tamanhoNossoNumero, modalidade, contrato);
            }
        }
        /// <summary>
        /// Flags lines whose nosso número, after RemovaSimbolos, differs in length from the
        /// expected one. A 9-character result against an expected 11 is flagged. This message
        /// replaces any earlier text in LogValidacao instead of being appended.
        /// </summary>
        private void ValidarTamanhoNossoNumeroBoleto(List<BoletosImportacaoLinha> boletos, int tamanhoNossoNumero, BaseParaEnumerador<ModalidadeDeBoletoEnum> modalidade, ContratoBancario contrato)
        {
            boletos
                .Where(c => c.NossoNumero.RemovaSimbolos().Length != tamanhoNossoNumero)
                .ToList().ForEach(boleto =>
                {
                    boleto.SituacaoImportacaoEnum = SituacaoBoletoImportacaoEnum.NaoValidado;
                    boleto.LogValidacao = $"-- Tamnho do Nosso Numero diferente do Padrão para o contrato [{contrato.Codigo}]-[{contrato.Descricao}] modalide [{modalidade.Description}]";
                });
        }
        /// <summary>
        /// Flags lines whose Situacao is not the Id of any registered boleto situation. All
        /// situations are loaded in a single query, so no chunking is needed.
        /// </summary>
        private void ValidarBoletosSituacao(List<BoletosImportacaoLinha> boletosParaValidacao)
        {
            IEnumerable<int> idsSituacaoBoletosCobranca = _todasAsBoletoDeCobrancaSituacao.ObterTodos().Select(c => c.Id);
            boletosParaValidacao.Where(c => !idsSituacaoBoletosCobranca.Contains(c.Situacao))
                .ToList().ForEach(x => { x.SituacaoImportacaoEnum = SituacaoBoletoImportacaoEnum.NaoValidado; x.LogValidacao += "-- Situação do Boleto Invalida!"; });
            // Only lines still Validado are touched here, so lines flagged here or earlier keep
            // their messages.
            boletosParaValidacao.Where(c => idsSituacaoBoletosCobranca.Contains(c.Situacao) && c.SituacaoImportacaoEnum == SituacaoBoletoImportacaoEnum.Validado)
                .ToList().ForEach(x => {x.SituacaoImportacaoEnum = SituacaoBoletoImportacaoEnum.Validado; x.LogValidacao = string.Empty; });
        }
        /// <summary>
        /// Flags lines whose control number and contract appear among existing BoletoDeCobranca
        /// records. The distinct control numbers are queried through the shared filter, in chunks,
        /// and the filter's list is left set when the method returns.
        /// </summary>
        private void ValidarBoletosNumeroControle(List<BoletosImportacaoLinha> boletosParaValidacao)
        {
            List<string> numerosDeControles = boletosParaValidacao.GroupBy(c => c.NumControle).Select(c => c.Key).ToList();
            List<BoletoDeCobranca> boletosCobrancaExistente = new List<BoletoDeCobranca>();
            if (numerosDeControles.Count > limitePaginacao)
            {
                int index = 0;
                while (index < numerosDeControles.Count)
                {
                    List<string> numerosPaginados = numerosDeControles.Skip(index).Take(limitePaginacao).ToList();
                    _filtraBoletoCobrancaPorNumeroDeControle.NumerosDeControle = numerosPaginados;
                    IFiltraBoletoCobranca[] filtros = ObterFiltrosDeBoletosCobranca();
                    boletosCobrancaExistente.AddRange(_todosOsBoletosDeCobranca.ObterPor(filtros));
                    index += numerosPaginados.Count;
                }
            }
            else
            {
                _filtraBoletoCobrancaPorNumeroDeControle.NumerosDeControle = numerosDeControles;
                IFiltraBoletoCobranca[] filtros = ObterFiltrosDeBoletosCobranca();
                boletosCobrancaExistente = _todosOsBoletosDeCobranca.ObterPor(filtros);
            }
            IEnumerable<int> boletosContratoId = boletosCobrancaExistente.Select(c => c.ContratoId);
            List<string> numeroDeControleExistentes = boletosCobrancaExistente.Select(c => c.NumeroDeControle).ToList();
            // As in the nosso-número check, the contract and the control number are tested against
            // separate lists, not as a pair.
            List<BoletosImportacaoLinha> listaPosivelErro = boletosParaValidacao.Where(c => boletosContratoId.Contains(c.ContratoBancario) && numeroDeControleExistentes.Contains(c.NumControle)).ToList();
            //Erro nesses boletos
            listaPosivelErro.ForEach(x => { x.LogValidacao += $"-- Número de Controle [{x.NumControle}] já Exíste para Contrato [{x.ContratoBancario}]!"; x.SituacaoImportacaoEnum = SituacaoBoletoImportacaoEnum.NaoValidado; });
            // Lines whose contract and control number are both absent from the result are set to
            // Validado with an empty log, whatever their current situation. Lines that match only
            // one of the two lists are left unchanged.
            List<BoletosImportacaoLinha> listaMaisValidados = boletosParaValidacao.Where(c => !boletosContratoId.Contains(c.ContratoBancario) && !numeroDeControleExistentes.Contains(c.NumControle)).ToList();
            //Erro não achado, informaçao passado limpa ou o mesmo status
            listaMaisValidados.ForEach(x => { x.LogValidacao = string.Empty; x.SituacaoImportacaoEnum = SituacaoBoletoImportacaoEnum.Validado; });
        }
        /// <summary>
        /// Builds the boleto filter array from the two shared filter fields. A filter is included
        /// whenever its list is not null, so a list that is set but empty is still sent.
        /// </summary>
        private IFiltraBoletoCobranca[] ObterFiltrosDeBoletosCobranca()
        {
            List<IFiltraBoletoCobranca> filtrosBoletoCobranca = new List<IFiltraBoletoCobranca>();
            if (_filtraBoletoCobrancaPorNossoNumero.NossoNumero != null) filtrosBoletoCobranca.Add(_filtraBoletoCobrancaPorNossoNumero);
            if (_filtraBoletoCobrancaPorNumeroDeControle.NumerosDeControle != null) filtrosBoletoCobranca.Add(_filtraBoletoCobrancaPorNumeroDeControle);
            return filtrosBoletoCobranca.ToArray();
        }
        /// <summary>
        /// Flags lines whose source document already has a parcel with a nosso número in the
        /// billing data. Type-30 lines are left out here; ValidarLancamentosContabil checks them
        /// against ledger entries instead.
        /// </summary>
        private void ValidarBoletosParcelas(List<BoletosImportacaoLinha> boletosParaValidacao)
        {
            List<BoletosImportacaoLinha> listaBoletosSemLancamentoManual = boletosParaValidacao.Where(c => c.TipoDocumento != 30).ToList();
            List<int> idsDocumentos = listaBoletosSemLancamentoManual.Select(c => c.DocOrigem).ToList();
            List<int> tiposDeDocumentos = listaBoletosSemLancamentoManual.GroupBy(c => c.TipoDocumento).Select(c => c.Key).ToList();
            List<ParcelaDocumentoComBoleto> parcelaDoBoletoNoBancoEnvioCobranca = new List<ParcelaDocumentoComBoleto>();
            if (listaBoletosSemLancamentoManual.Count > limitePaginacao)
            {
                int index = 0;
                while (index < listaBoletosSemLancamentoManual.Count)
                {
                    List<BoletosImportacaoLinha> boletosPaginados = listaBoletosSemLancamentoManual.Skip(index).Take(limitePaginacao).ToList();
                    idsDocumentos = boletosPaginados.Select(c => c.DocOrigem).ToList();
                    tiposDeDocumentos = boletosPaginados.GroupBy(c => c.TipoDocumento).Select(c => c.Key).ToList();
                    // The query receives ids and types as independent lists, so its result can
                    // hold id-type pairs that are not in the file. The per-line test below matches
                    // the document id and the type together.
                    if (tiposDeDocumentos.Any()) parcelaDoBoletoNoBancoEnvioCobranca.AddRange(_todasAsParcelaDocumentoComBoleto.ObterPor(idsDocumentos, tiposDeDocumentos));
                    index += boletosPaginados.Count;
                }
            }
            else
            {
                // When there are no types, the query is skipped and the list stays empty, so a
                // file made only of type-30 lines passes this check.
                if(tiposDeDocumentos.Any()) parcelaDoBoletoNoBancoEnvioCobranca = _todasAsParcelaDocumentoComBoleto.ObterPor(idsDocumentos, tiposDeDocumentos);
            }
            foreach (BoletosImportacaoLinha boletosImportacao in listaBoletosSemLancamentoManual)
            {
                // A match needs the same document id and type, and a NossoNumero that IsEmpty does
                // not treat as empty; parcels without a number do not block the line.
                if (parcelaDoBoletoNoBancoEnvioCobranca.Exists(c => c.DocumentoId == boletosImportacao.DocOrigem && c.TipoDocumento == boletosImportacao.TipoDocumento && !c.NossoNumero.IsEmpty()))
                {
                    // This message replaces the log instead of being appended to it.
                    boletosImportacao.LogValidacao = $"-- Boletos Já Gerados Para Documento [{boletosImportacao.DocOrigem}]!";
                    boletosImportacao.SituacaoImportacaoEnum = SituacaoBoletoImportacaoEnum.NaoValidado;
                }
            }
        }
        /// <summary>
        /// Checks every non-type-30 line against SAP documents. Type-13 lines must match an
        /// oInvoices document, and type-203 lines an oDownPayments document, each with the same
        /// partner code. The method ends by clearing the shared document filters and calling
        /// ValidarLancamentosContabil for the type-30 lines.
        /// </summary>
        private void ValidarDocumentosBoletos(List<BoletosImportacaoLinha> boletosParaValidacao)
        {
            List<BoletosImportacaoLinha> listaSomenteBoletosSapDocumento = boletosParaValidacao.Where(c => c.TipoDocumento != 30).ToList();
            List<int> idsDocumentosBoletosNotas = listaSomenteBoletosSapDocumento.Select(c => c.DocOrigem).ToList();
            List<int> tiposDeDocumentos = listaSomenteBoletosSapDocumento.GroupBy(c => c.TipoDocumento).Select(c => c.Key).ToList();
            List<DocumentoDoSap> documentosDoSap = new List<DocumentoDoSap>();
            if (listaSomenteBoletosSapDocumento.Count > limitePaginacao)
            {
                int index = 0;
                while (index < listaSomenteBoletosSapDocumento.Count)
                {
                    List<BoletosImportacaoLinha> listaPaginada = listaSomenteBoletosSapDocumento.Skip(index).Take(limitePaginacao).ToList();
                    idsDocumentosBoletosNotas = listaPaginada.Select(c => c.DocOrigem).ToList();
                    tiposDeDocumentos = listaPaginada.GroupBy(c => c.TipoDocumento).Select(c => c.Key).ToList();
                    _filtroDocumentoSapPorTipo.Tipos = tiposDeDocumentos;
                    _filtroDocumentoSapPorDocumentoIds.DocumentosIds = idsDocumentosBoletosNotas;
                    // Documents are requested for the selected company with the id and type
                    // filters applied together; as with parcels, the id and type lists are
                    // independent.
                    IFiltroDocumentoSap[] filtroDocumentoSaps = MontaFiltrolDocumentoSap();
                    documentosDoSap.AddRange(ObterDocumentoDoSap(filtroDocumentoSaps));
                    index += listaPaginada.Count;
                }
            }
            else
            {
                _filtroDocumentoSapPorTipo.Tipos = tiposDeDocumentos;
                _filtroDocumentoSapPorDocumentoIds.DocumentosIds = idsDocumentosBoletosNotas;
                IFiltroDocumentoSap[] filtroDocumentoSaps = MontaFiltrolDocumentoSap();
                documentosDoSap = ObterDocumentoDoSap(filtroDocumentoSaps);
            }
            // This blanket rejection runs only when the query returned no document at all. When at
            // least one document is found, missing documents are caught by the type-specific loops
            // below, and lines of other types get no per-line check.
            if(!documentosDoSap.Any()) boletosParaValidacao.Where(c => idsDocumentosBoletosNotas.Contains(c.DocOrigem)).ToList().ForEach(x => { x.SituacaoImportacaoEnum = SituacaoBoletoImportacaoEnum.NaoValidado; x.LogValidacao += $"-- Documento [{x.DocOrigem}] não Encontrado no SAP!"; });
            // Type-13 lines are matched against the documents whose DocumentoTipoEnum is
            // oInvoices.
            List<BoletosImportacaoLinha> listaNFsEntrada = boletosParaValidacao.Where(c => tiposDeDocumentos.Contains(c.TipoDocumento) && c.TipoDocumento == 13).ToList();
            //Valida notas fiscais de saída com os parceiros
            foreach (BoletosImportacaoLinha boletosImportacao in listaNFsEntrada)
            {
                // The document is looked up by id and type and supplies the partner code for the
                // second test. The ?. operator keeps the message formatting from throwing when the
                // lookup found nothing.
                DocumentoDoSap? documentoEntarda = documentosDoSap.FirstOrDefault(c => c.DocumentoId == boletosImportacao.DocOrigem && c.DocumentoTipo == boletosImportacao.TipoDocumento);
                List<DocumentoDoSap> listaNfsEntradaEncontradas = documentosDoSap.Where(c => c.DocumentoTipoEnum == ObjetoDeDocumentoEnum.oInvoices).ToList();
                if (!listaNfsEntradaEncontradas.Exists(c => c.DocumentoId == boletosImportacao.DocOrigem))
                {
                    boletosImportacao.LogValidacao += $"-- Nota Fical de Saída [{boletosImportacao.DocOrigem}] não Encontrado no SAP!";
                    boletosImportacao.SituacaoImportacaoEnum = SituacaoBoletoImportacaoEnum.NaoValidado;
                }
                else if (documentoEntarda?.ParceiroCodigo != boletosImportacao.CodigoParceiro)
                {
                    boletosImportacao.LogValidacao += $"-- Código Parceiro [{boletosImportacao.CodigoParceiro}] não Encontrado para nota [{documentoEntarda?.DocumentoId}], Código Parceiro Documento [{documentoEntarda?.ParceiroCodigo}]!";
                    boletosImportacao.SituacaoImportacaoEnum = SituacaoBoletoImportacaoEnum.NaoValidado;
                }
            }
            // Type-203 lines get the same two tests against the documents whose DocumentoTipoEnum
            // is oDownPayments.
            List<BoletosImportacaoLinha> listaAdiantemento = boletosParaValidacao.Where(c => tiposDeDocumentos.Contains(c.TipoDocumento) && c.TipoDocumento == 203).ToList();
            //Valida Adiantamento com os parceiros
            foreach (BoletosImportacaoLinha boletosImportacao in listaAdiantemento)
            {
                DocumentoDoSap? documentoAdiantamento = documentosDoSap.FirstOrDefault(c => c.DocumentoId == boletosImportacao.DocOrigem && c.DocumentoTipo == boletosImportacao.TipoDocumento);
                List<DocumentoDoSap> listaPagsAntecipados = documentosDoSap.Where(c => c.DocumentoTipoEnum == ObjetoDeDocumentoEnum.oDownPayments).ToList();
                if (!listaPagsAntecipados.Exists(c => c.DocumentoId == boletosImportacao.DocOrigem))
                {
                    boletosImportacao.LogValidacao += $"-- Adiantamento [{boletosImportacao.DocOrigem}] não Encontrado no SAP!";
                    boletosImportacao.SituacaoImportacaoEnum = SituacaoBoletoImportacaoEnum.NaoValidado;
                }
                else if (documentoAdiantamento?.ParceiroCodigo != boletosImportacao.CodigoParceiro)
                {
                    boletosImportacao.LogValidacao += $"-- Código Parceiro [{boletosImportacao.CodigoParceiro}] não Encontrado para adiantamento [{documentoAdiantamento?.DocumentoId}], Código Parceiro Documento [{documentoAdiantamento?.ParceiroCodigo}]!";
                    boletosImportacao.SituacaoImportacaoEnum = SituacaoBoletoImportacaoEnum.NaoValidado;
                }

            }
            // Emptying both filter lists resets the shared filters for the next validation. These
            // are the same list objects assigned above, so the local id and type lists are emptied
            // as well.
            _filtroDocumentoSapPorTipo.Tipos.Clear();
            _filtroDocumentoSapPorDocumentoIds.DocumentosIds.Clear();
            // Ledger entries are checked last and, like the document query, are scoped to the
            // selected company.
            ValidarLancamentosContabil(boletosParaValidacao);

        }
        /// <summary>
        /// With no filter, the repository is not called and an empty list is returned; this happens
        /// when every line is of type 30.
        /// </summary>
        private List<DocumentoDoSap> ObterDocumentoDoSap(IFiltroDocumentoSap[] filtroDocSap)
        {
            return filtroDocSap.Any() ? _todosOsDocumentosDoSap.ObterPor(_empresaLocalSelecionada, filtroDocSap) : new List<DocumentoDoSap>();
        }
        /// <summary>
        /// Flags type-30 lines whose DocOrigem is not the TransacaoId of any ledger entry of the
        /// selected company. The distinct ids are queried in chunks of limitePaginacao.
        /// </summary>
        private void ValidarLancamentosContabil(List<BoletosImportacaoLinha> boletosParaValidacao)
        {
            List<BoletosImportacaoLinha> listaSomenteBoletosSapLancManuais = boletosParaValidacao.Where(c => c.TipoDocumento == 30).ToList();
            List<int> idsDocumentosBoletosLancamentos = listaSomenteBoletosSapLancManuais.GroupBy(c => c.DocOrigem).Select(c => c.Key).ToList();
            List<LancamentoContabil> lancamentosContabeisSap = new List<LancamentoContabil>();
            if (idsDocumentosBoletosLancamentos.Count > limitePaginacao)
            {
                int index = 0; 
                while (index < idsDocumentosBoletosLancamentos.Count)
                {
                    List<int> idsDocumentosBoletosLancamentosPaginados = idsDocumentosBoletosLancamentos.Skip(index).Take(limitePaginacao).ToList();
                    List<LancamentoContabil> lancamentos = _todosOsLancamentoContabilDoSap.ObterPor(idsDocumentosBoletosLancamentosPaginados, _empresaLocalSelecionada);
                    lancamentosContabeisSap.AddRange(lancamentos);
                    index += idsDocumentosBoletosLancamentosPaginados.Count;
                }
            }
            else
            {
                lancamentosContabeisSap = _todosOsLancamentoContabilDoSap.ObterPor(idsDocumentosBoletosLancamentos, _empresaLocalSelecionada);
            }
            // Ledger entries are matched to lines by TransacaoId alone.
            IEnumerable<int> idsLancamentosContabilSap = lancamentosContabeisSap.Select(c => c.TransacaoId);
            //Valida Lançamento Contabil
            foreach (BoletosImportacaoLinha boletosImportacao in listaSomenteBoletosSapLancManuais.Where(c => !idsLancamentosContabilSap.Contains(c.DocOrigem) && c.TipoDocumento == 30))
            {
                boletosImportacao.LogValidacao += $"-- Lançamento Contabil Manual [{boletosImportacao.DocOrigem}] Não Encontrado no SAP!";
                boletosImportacao.SituacaoImportacaoEnum = SituacaoBoletoImportacaoEnum.NaoValidado;
            }
        }
        /// <summary>
        /// Only filters whose lists have items are included, so an empty id or type list adds no
        /// restriction. Both lists must be non-null when this runs.
        /// </summary>
        private IFiltroDocumentoSap[] MontaFiltrolDocumentoSap()
        {
            List<IFiltroDocumentoSap> filtros = new List<IFiltroDocumentoSap>();
            if (_filtroDocumentoSapPorDocumentoIds.DocumentosIds.Any()) filtros.Add(_filtroDocumentoSapPorDocumentoIds);
            if (_filtroDocumentoSapPorTipo.Tipos.Any()) filtros.Add(_filtroDocumentoSapPorTipo);
            return filtros.ToArray();
        }
        /// <summary>
        /// Flags lines whose CodigoEmpresa is not a registered local company. The distinct codes
        /// are looked up in a single query, without chunking.
        /// </summary>
        private void ValidarEmpresaParaBoletos(List<BoletosImportacaoLinha> boletosParaValidacao)
        {
            List<int> empresaIds = boletosParaValidacao.GroupBy(c => c.CodigoEmpresa).Select(c => c.Key).ToList();
            List<int> idsValidasEmpresas = _servicoDeEmpresaLocal.ObterPor(empresaIds).Select(c => c.Codigo).ToList();
            //Marca como não validar as empresas que não estão cadastradas no meldevel 
            foreach (var item in boletosParaValidacao.Where(c => !idsValidasEmpresas.Contains(c.CodigoEmpresa)))
            {
                item.LogValidacao += "-- Empresa não Encontrada!";
                item.SituacaoImportacaoEnum = SituacaoBoletoImportacaoEnum.NaoValidado;
            }
            //Valida Empresa para boletos ja marcados como validados
            boletosParaValidacao.Where(c => idsValidasEmpresas.Contains(c.ContratoBancario) && c.SituacaoImportacaoEnum == SituacaoBoletoImportacaoEnum.Validado).ToList().ForEach(c => { c.LogValidacao = string.Empty; c.SituacaoImportacaoEnum = SituacaoBoletoImportacaoEnum.Validado; });
        }
        /// <summary>
        /// Writes every given line, whatever its outcome, inside one transaction.
        /// </summary>
        private void AtualizarBoletosImportados(List<BoletosImportacaoLinha> boletosImportacaoLinas)
        {
            using (IControleDeTransacao controleDeTransacao = _controleDeTransacao.Crie())
            {
                _todosOsBoletosImportacaoLinha.Atualizar(boletosImportacaoLinas);
                controleDeTransacao.Complete();
            }
        }
        /// <summary>
        /// Flags lines whose ContratoBancario code matches no stored contract, then resets the log
        /// of lines that are still Validado and whose contract exists.
        /// </summary>
        private void ValidarContratosParaBoletos(List<BoletosImportacaoLinha> boletosImportacaoLinas)
        {
            List<int> contratosBoletosImporatdos = boletosImportacaoLinas.GroupBy(c => c.ContratoBancario).Select(c => c.Key).ToList();
            List<int> idsContratos = ObterContratoBancariosPor(contratosBoletosImporatdos).Select(c => c.Codigo).ToList();
            //Valida Contratos
            foreach (var item in boletosImportacaoLinas.Where(c => !idsContratos.Contains(c.ContratoBancario)))
            {
                item.LogValidacao += "-- Contrato Báncario não Encontrado!";
                item.SituacaoImportacaoEnum = SituacaoBoletoImportacaoEnum.NaoValidado;
            }
            //Valida contratos para boletos ja marcados como validados
            boletosImportacaoLinas.Where(c => idsContratos.Contains(c.ContratoBancario) && c.SituacaoImportacaoEnum == SituacaoBoletoImportacaoEnum.Validado).ToList().ForEach(c => { c.LogValidacao = string.Empty; c.SituacaoImportacaoEnum = SituacaoBoletoImportacaoEnum.Validado; });
        }
        /// <summary>
        /// Loads contracts by code, chunking lists longer than limitePaginacao. A new
        /// FiltroContratoBancario carries each chunk to ObterListaDeFiltros.
        /// </summary>
        private List<ContratoBancario> ObterContratoBancariosPor(List<int> idsContratosBoletosImporatdos)
        {
            List<ContratoBancario> contratos = new List<ContratoBancario>();
            FiltroContratoBancario filtroContratoBancario = new FiltroContratoBancario();
            if (idsContratosBoletosImporatdos.Count > limitePaginacao)
            {
                int index = 0;
                while (index < idsContratosBoletosImporatdos.Count)
                {
                    List<int> codigosPaginados = idsContratosBoletosImporatdos.Skip(index).Take(limitePaginacao).ToList();
                    filtroContratoBancario.Codigos = codigosPaginados;
                    List<IFiltroContratoBancario> filtros = ObterListaDeFiltros(filtroContratoBancario);
                    contratos.AddRange(_todosOsContratoBancario.ObterPor(filtros.ToArray()));
                    index += codigosPaginados.Count;
                }
            }
            else
            {
                filtroContratoBancario.Codigos = idsContratosBoletosImporatdos;
                List<IFiltroContratoBancario> filtros = ObterListaDeFiltros(filtroContratoBancario);
                contratos = _todosOsContratoBancario.ObterPor(filtros.ToArray());
            }
            return contratos;
        }
        /// <summary>
        /// Copies the codes into the shared code filter and returns that filter only when there is
        /// at least one code; an empty list yields no filter.
        /// </summary>
        private List<IFiltroContratoBancario> ObterListaDeFiltros(FiltroContratoBancario filtro)
        {
            List<IFiltroContratoBancario> filtros = new List<IFiltroContratoBancario>();
            if (filtro.Codigos.Any())
            {
                _filtroContratoBancarioPorCodigos.Codigos = filtro.Codigos;
                filtros.Add(_filtroContratoBancarioPorCodigos);
            }
            return filtros;
        }
        /// <summary>
        /// Baseline step. Each line is checked on its own by the FluentValidation validator, so one
        /// invalid line does not stop the rest. A passing line becomes Validado with an empty log,
        /// which the later checks rely on.
        /// </summary>
        private void ValidarCamposObrigatorioBoletos(List<BoletosImportacaoLinha> boletosImportacaoLinas)
        {
            foreach (BoletosImportacaoLinha boletos in boletosImportacaoLinas)
            {
                try
                {
                    _validatorBoletosImportacaoLinha.ValidateAndThrow(boletos);
                    boletos.SituacaoImportacaoEnum = SituacaoBoletoImportacaoEnum.Validado;
                    boletos.LogValidacao = string.Empty;
                }
                catch (Exception ex)
                {
                    // ValidateAndThrow throws a ValidationException whose message starts with
                    // 'Validation failed:' followed by the errors. That prefix is removed, and the
                    // remaining error text replaces the log.
                    boletos.LogValidacao = ex.Message?.Replace("Validation failed:", " ").Trim();
                    boletos.SituacaoImportacaoEnum = SituacaoBoletoImportacaoEnum.NaoValidado;
                }
            }
        }
        /// <summary>
        /// Turns the Validado lines of each still-open header into BoletoDeCobranca records and
        /// marks that header Processado. Headers already processed are ignored. The call fails when
        /// none of the given headers is open, or when none of their lines is Validado. Example:
        /// header A (open, 3 valid lines) and header B (processed) produce three boletos, all for
        /// A.
        /// </summary>
        public void ProcessarBoletosImportados(List<BoletosImportacao> boletosImportacao)
        {
            List<int> codigoBoletosImportacao = boletosImportacao.Select(c => c.Codigo).ToList();
            // The status is reread from storage instead of being taken from the argument objects.
            List<BoletosImportacao> boletosImportacaoPendente = _todosOsBoletosImportacao.ObterPor(codigoBoletosImportacao, StatusBoletoImportacaoEnum.EmAberto);
            if (!boletosImportacaoPendente.Any()) throw new Exception("Arquivos já Processados!");
            // Lines are loaded for all given codes, including headers that are not open, but the
            // loop uses only those of open headers.
            List<BoletosImportacaoLinha> boletosImportacaoValidados = _todosOsBoletosImportacaoLinha.ObterPor(codigoBoletosImportacao, SituacaoBoletoImportacaoEnum.Validado);
            if (!boletosImportacaoValidados.Any()) throw new Exception("Nenhum Boleto Validado Encontrado para Arquivo!");
            foreach (BoletosImportacao boletoImportacao in boletosImportacaoPendente)
            {
                List<BoletosImportacaoLinha> boletosValidadosDoBoletoImportacao = boletosImportacaoValidados.Where(c => c.CodigoImportacaoBoleto == boletoImportacao.Codigo).ToList();
                List<BoletoDeCobranca> boletos = ObterDocumentosOuParcelasDeBoletosImportacao(boletosValidadosDoBoletoImportacao);
                // A header with no validated lines creates nothing and keeps its EmAberto status,
                // so it can be processed again after a new validation.
                if (boletos.Any())  SalvaBoletosImportados(boletos, boletoImportacao);

            }
        }
        /// <summary>
        /// The status is set on the object before the transaction opens, so the object carries
        /// Processado even if a write throws. Complete is reached only after both the boleto
        /// inserts and the header update succeed.
        /// </summary>
        private void SalvaBoletosImportados(List<BoletoDeCobranca> boletos, BoletosImportacao boletosImportacao)
        {
            boletosImportacao.Status = StatusBoletoImportacaoEnum.Processado;
            using (IControleDeTransacao controleDeTransacao = _controleDeTransacao.Crie())
            {
                _todosOsBoletosDeCobranca.Incluir(boletos);
                _todosOsBoletosImportacao.Atualizar(boletosImportacao);
                controleDeTransacao.Complete();
            }
        }
        /// <summary>
        /// Copies each staging line into a new BoletoDeCobranca, renaming fields along the way.
        /// DataDocumentoOrigem and VencimentoBoleto are cast from nullable values, so a line
        /// missing either one throws InvalidOperationException. DataGeracaoBoleto falls back to the
        /// document date when it is absent.
        /// </summary>
        private List<BoletoDeCobranca> ObterDocumentosOuParcelasDeBoletosImportacao(List<BoletosImportacaoLinha> boletoImportacaoLinhas)
        {
            List<BoletoDeCobranca> documentosOuParcelas = new List<BoletoDeCobranca>();
            foreach (BoletosImportacaoLinha item in boletoImportacaoLinhas)
            {
                documentosOuParcelas.Add(new BoletoDeCobranca
                {
                    NossoNumero = item.NossoNumero,
                    Status = item.Status,
                    BoletoGeradoPor = item.BoletoGeradoPor,
                    BoletoSalvoPeloServico = item.BoletoSalvoServicoMeldeVel,
                    CodigoDoAdiantamento = item.CodigoAdiantamento,
                    CodigoDoContasReceber = item.CodigoContaReceber,
                    EmpresaId = item.CodigoEmpresa,
                    MeioDePagamento = item.CodigoMeioPagamento,
                    ParceiroCodigo = item.CodigoParceiro,
                    ParcelaId = item.CodigoParcela,
                    ContratoId = item.ContratoBancario,
                    NrDanfeEnviado = item.DanfesEnviados,
                    DataDeEnvio = item.DataDeEnvio,
                    DataDocumento = (DateTime)item.DataDocumentoOrigem,
                    DataGeracaoBoleto = item.DataGeracaoBoleto == null ? (DateTime)item.DataDocumentoOrigem : (DateTime)item.DataGeracaoBoleto,
                    DocumentoId = item.DocOrigem,
                    ImpostoRetinoNoPagamento = item.ImpostoRetinoPagamento,
                    JurosContratual = item.JurosContratual,
                    JurosPorAtraso = item.JurosMoraAtraso,
                    JurosDeMoraDoContrato = item.JurosMoraContrato,
                    LinhaDigitavelRecalculada = item.LinhaDigitavelRecalculada,
                    LinhaDigitavel = item.LinhaDigitavel,
                    ModalidadeId = item.ModalidadeCobranca,
                    MoedaDoBoleto = item.MoedaBoleto,
                    MoedaEstrangeira = item.MoedaEstrangeira,
                    MultaPorAtraso = item.MultaAtraso,
                    MultaContratual = item.MultaContratual,
                    ParceiroNomeFantasia = item.NomeFantasiaParceiro,
                    ParceiroNome = item.NomeParceiro,
                    NrBoletoEnviado = item.NumBoletosEnviados,
                    NumeroDeControle = item.NumControle,
                    NrEmailEnviado = item.NumEmailsEnviados,
                    NrImpressao = item.NumImpressao,
                    NrXmlEnviado = item.NumXmlEnviados,
                    Observacoes = item.Observacoes,
                    OutrasTaxas = item.OutrasTaxas,
                    ParcelasAgrupadas = item.ParcelasAgrupadas,
                    Projeto = item.Projeto,
                    SerialDaNf = item.SerialNF,
                    Situacao = item.Situacao,
                    SituacaoManual = item.SituacaoManual,
                    TipoDeDocumento = item.TipoDocumento,
                    Uf = item.Uf,
                    ValorDeAbatimento = item.ValorAbatimento,
                    ValorDeCorrecao = item.ValorCorrecao,
                    Desconto = item.ValorDesconto,
                    ValorDocumento = item.ValorDocumento,
                    ValorDaParcela = item.ValorParcela,
                    DataVencimento = (DateTime)item.VencimentoBoleto,
                    TipoCobranca = item.TipoCobranca,
                    EmpresaIdDocumento = item.EmpresaIdDocumento,
                    InscricaoParceiro = item.InscricaoParceiro,
                    BeneficiarioFinalCodigo = item.BeneficiarioFinalCodigo,
                    BeneficiarioFinalNome = item.BeneficiarioFinalNome,
                    NumeroNfse = item.NumeroNfse,
                    UfCobranca = item.UfCobranca,
                    CodigoMunicipioCobranca = item.CodigoMunicipioCobranca,
                    QrCodePix = item.QrCodePix,
                    LinkUrlPix = item.LinkUrlPix,
                    QueryNfse = item.QueryNfse,
                    TxIdPix = item.TxIdPix,
                    CondicaoDePagamentoCodigo = item.CondicaoDePagamentoCodigo,
                    InformacaoCobranca = item.InformacaoCobranca,
                });
            }
            return documentosOuParcelas;
        }
        /// <summary>
        /// Removes headers and their lines by header code in one transaction; the header removal is
        /// issued before the line removal.
        /// </summary>
        public void RemoverBoletosImportacaoPor(List<BoletosImportacao> boletosImportacao)
        {
            List<int> codigos = boletosImportacao.Select(c => c.Codigo).ToList();
            using (IControleDeTransacao controleDeTransacao = _controleDeTransacao.Crie())
            {
                _todosOsBoletosImportacao.RemoverPor(codigos);
                _todosOsBoletosImportacaoLinha.RemoverPor(codigos);
                controleDeTransacao.Complete();
            }
        }
        /// <summary>
        /// Public counterpart of AtualizarBoletosImportados: it returns at once on an empty list
        /// and otherwise updates the given lines in one transaction.
        /// </summary>
        public void AtualizarBoletosImportacaoLinas(List<BoletosImportacaoLinha> boletosImportacaoLinhas)
        {
            if (!boletosImportacaoLinhas.Any()) return;
            using (IControleDeTransacao controleDeTransacao = _controleDeTransacao.Crie())
            {
                _todosOsBoletosImportacaoLinha.Atualizar(boletosImportacaoLinhas);
                controleDeTransacao.Complete();
            }
        }
    }
}
