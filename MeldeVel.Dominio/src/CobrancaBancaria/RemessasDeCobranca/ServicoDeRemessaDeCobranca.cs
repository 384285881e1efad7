/*
 * Builds and processes bank collection remittance batches: it creates a batch, adds or removes
 * slips, cancels a batch, and turns a batch into one remittance file per collection modality.
 * Processar reloads the batch and its slips, steps the contract's sequence, names and writes each
 * file, pushes changed due dates to SAP installments and journal entries, and can send the files
 * to the VAN gateway, then saves all database changes in one transaction. ProcessarAutomatico runs
 * that same path for each configured action: it queries the free slips, creates a batch from them,
 * processes it, and removes the batch if it fails while still open. Most writes run inside a
 * transaction from IControleDeTransacao, which is completed at the end of its using block. The
 * only instance state that calls read back is ChamadoPeloServico and the error logger set by
 * ProcessarAutomatico.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.LancamentosContabil;
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ServicoDeLayouts;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.IntegracaosVanOnline;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Tipos.Log;

#endregion

namespace MeldeVel.Dominio.CobrancaBancaria.RemessasDeCobranca
{
    /// <summary>
    /// Apart from the injected dependencies, the only state is ChamadoPeloServico and
    /// LogDeErroServico, which later calls read back, so both must be set before the calls that use
    /// them.
    /// </summary>
    public class ServicoDeRemessaDeCobranca : IServicoDeRemessaDeCobranca
    {

        #region Ctor

        /// <summary>
        /// Repositories for the batch header, its slip rows and its file rows. ObterPor with
        /// comLinhas reads all three together.
        /// </summary>
        private readonly ITodasAsRemessaCobranca _todasAsRemessaCobranca;
        private readonly ITodasAsRemessaCobrancaBoleto _todasAsRemessaCobrancaBoleto;
        /// <summary>
        /// Supplies the transaction scopes for the write paths. Processar also saves the contract
        /// sequence outside any scope, once per modality group.
        /// </summary>
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly ITodasAsRemessaCobrancaArquivo _todasAsRemessaCobrancaArquivo;
        private readonly IServicoDeBoletoDeCobranca _servicoDeBoletoDeCobranca;
        private readonly IServicoDeContratoBancario _servicoDeContratoBancario;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly IServicoDeArquivoCobranca _servicoDeArquivoCobranca;
        private readonly IServicoDeInfraArquivo _servicoDeInfraArquivo;
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        /// <summary>
        /// Receives due-date changes for SAP document installments during Processar. It returns the
        /// documents that failed.
        /// </summary>
        private readonly ITodasAsParcelasDosDocumentosDoSap _todasAsParcelasDosDocumentosDoSap;
        private readonly ITodosOsDeArquivosCobranca _todosOsDeArquivosCobranca;
        private readonly IServicoDeConfiguracoesGerais _servicoDeConfiguracoesGerais;
        /// <summary>
        /// Runs the contract's own batch check, keyed by the company database and the batch code. A
        /// non-blank result blocks processing.
        /// </summary>
        private readonly ITodaValidacaoRemessaCobranca _todaValidacaoRemessaCobranca;
        /// <summary>
        /// Reads and writes SAP journal entries, used only for manual journal-entry slips whose due
        /// date changes.
        /// </summary>
        private readonly ITodosOsLancamentoContabilDoSap _todosOsLancamentoContabilDoSap;
        private readonly ITodosOsBoletoDeCobrancaParcela _todosOsBoletoDeCobrancaParcela;
        /// <summary>
        /// Sends the processed files to the VAN gateway when the contract is set up for it.
        /// </summary>
        private readonly IServicoIntegracaoVanApi _servicoIntegracaoVanApi;
        /// <summary>
        /// Gives the machine name recorded as the user of batches created while ChamadoPeloServico
        /// is true.
        /// </summary>
        private readonly IInformacoesAmbiente _informacoesAmbiente;
        private readonly ITodosOsEnumeradores _todosOsEnumeradores;
        private readonly ITodasAsBoletoDeCobrancaSituacao _todasAsBoletoDeCobrancaSituacao;
        private readonly IServicoDeContaCorrente _servicoDeContaCorrente;
        /// <summary>
        /// Set at the start of ProcessarAutomatico and read only inside it. Every call goes through
        /// ?.Invoke, so a null logger just drops the messages.
        /// </summary>
        private Action<string, object> LogDeErroServico { get; set; }

        /// <summary>
        /// Stores each dependency without checking it. A null dependency only fails, with a
        /// NullReferenceException, when a method that uses it runs.
        /// </summary>
        public ServicoDeRemessaDeCobranca(ITodasAsRemessaCobranca todasAsRemessaCobranca, ITodasAsRemessaCobrancaBoleto todasAsRemessaCobrancaBoleto, IControleDeTransacao controleDeTransacao, ITodasAsRemessaCobrancaArquivo todasAsRemessaCobrancaArquivo, IServicoDeBoletoDeCobranca servicoDeBoletoDeCobranca, IServicoDeContratoBancario servicoDeContratoBancario, IUsuarioConectado usuarioConectado, IServicoDeArquivoCobranca servicoDeArquivoCobranca, IServicoDeInfraArquivo servicoDeInfraArquivo, IServicoDeEmpresaLocal servicoDeEmpresaLocal, ITodasAsParcelasDosDocumentosDoSap todasAsParcelasDosDocumentosDoSap, ITodosOsDeArquivosCobranca todosOsDeArquivosCobranca, IServicoDeConfiguracoesGerais servicoDeConfiguracoesGerais, ITodaValidacaoRemessaCobranca todaValidacaoRemessaCobranca, ITodosOsLancamentoContabilDoSap todosOsLancamentoContabilDoSap, ITodosOsBoletoDeCobrancaParcela todosOsBoletoDeCobrancaParcela, IServicoIntegracaoVanApi servicoIntegracaoVanApi, IInformacoesAmbiente informacoesAmbiente, ITodosOsEnumeradores todosOsEnumeradores, ITodasAsBoletoDeCobrancaSituacao todasAsBoletoDeCobrancaSituacao, IServicoDeContaCorrente servicoDeContaCorrente)
        {
            _todasAsRemessaCobranca = todasAsRemessaCobranca;
            _todasAsRemessaCobrancaBoleto = todasAsRemessaCobrancaBoleto;
            _controleDeTransacao = controleDeTransacao;
            _todasAsRemessaCobrancaArquivo = todasAsRemessaCobrancaArquivo;
            _servicoDeBoletoDeCobranca = servicoDeBoletoDeCobranca;
            _servicoDeContratoBancario = servicoDeContratoBancario;
            _usuarioConectado = usuarioConectado;
            _servicoDeArquivoCobranca = servicoDeArquivoCobranca;
            _servicoDeInfraArquivo = servicoDeInfraArquivo;
            _servicoDeEmpresaLocal = servicoDeEmpresaLocal;
            _todasAsParcelasDosDocumentosDoSap = todasAsParcelasDosDocumentosDoSap;
            _todosOsDeArquivosCobranca = todosOsDeArquivosCobranca;
            _servicoDeConfiguracoesGerais = servicoDeConfiguracoesGerais;
            _todaValidacaoRemessaCobranca = todaValidacaoRemessaCobranca;
            _todosOsLancamentoContabilDoSap = todosOsLancamentoContabilDoSap;
            _todosOsBoletoDeCobrancaParcela = todosOsBoletoDeCobrancaParcela;
            _servicoIntegracaoVanApi = servicoIntegracaoVanApi;
            _informacoesAmbiente = informacoesAmbiente;
            _todosOsEnumeradores = todosOsEnumeradores;
            _todasAsBoletoDeCobrancaSituacao = todasAsBoletoDeCobrancaSituacao;
            _servicoDeContaCorrente = servicoDeContaCorrente;
        }

        #endregion
        /// <summary>
        /// When true, new batches record "SERVICO - " plus the machine name instead of the
        /// connected user. Processar also copies the flag onto the slip service before it generates
        /// documents.
        /// </summary>
        public bool ChamadoPeloServico { get; set; }
        /// <summary>
        /// Replaces at most the first occurrence of each placeholder, in a fixed order: date, file
        /// sequence, batch sequence, month. Each placeholder must have a closing brace after it, or
        /// Substring throws.
        /// </summary>
        public string ObterNomeDoArquivo(string formatoDoArquivo, int sequenciaDoArquivo, int sequenciaDaRemessa)
        {
            // Null or empty is returned unchanged. The caller treats empty as no name available.
            if (string.IsNullOrEmpty(formatoDoArquivo))
                return formatoDoArquivo;

            // Shared by every placeholder block below. Each block sets them again before it uses
            // them.
            int index, indexLast;
            string valor;

            // Example: "CB{Date:ddMM}{SeqFile:N2}.REM" with file sequence 3 on 5 March becomes
            // "CB0503" after this block, then "CB050303.REM" after the next one.
            if (formatoDoArquivo.Contains("{Date:"))
            {
                index = formatoDoArquivo.IndexOf("{Date:", StringComparison.Ordinal);
                // The search starts at the placeholder, so the first closing brace after it ends
                // the placeholder, even if the format text contains other braces further on.
                indexLast = formatoDoArquivo.IndexOf("}", index, StringComparison.Ordinal);
                // The text between "{Date:" and the brace is passed as the .NET date format, using
                // the current culture and the local clock.
                var formatoData = formatoDoArquivo.Substring(index + "{Date:".Length, indexLast - (index + "{Date:".Length));
                var valorData = DateTime.Now.ToString(formatoData);
                // Removing the whole placeholder and inserting the value at the same index keeps
                // the surrounding text in place. Later blocks then search the string that has
                // already been replaced.
                formatoDoArquivo = formatoDoArquivo.Remove(index, indexLast - index + 1);
                formatoDoArquivo = formatoDoArquivo.Insert(index, valorData);
            }
            // Pads the file sequence that the private overload is currently trying, so each
            // candidate name differs only here.
            if (formatoDoArquivo.Contains("{SeqFile:"))
            {
                index = formatoDoArquivo.IndexOf("{SeqFile:", StringComparison.Ordinal);
                indexLast = formatoDoArquivo.IndexOf("}", index, StringComparison.Ordinal);
                var formatoSeq = formatoDoArquivo.Substring(index + "{SeqFile:".Length, indexLast - (index + "{SeqFile:".Length));
                // The digits after the N give the width. Example: {SeqFile:N3} with sequence 7
                // gives "007". A longer number is not truncated.
                valor = sequenciaDoArquivo.ToString().PadLeft(formatoSeq.Replace("N", "").To<int>(), '0');
                formatoDoArquivo = formatoDoArquivo.Remove(index, indexLast - index + 1);
                formatoDoArquivo = formatoDoArquivo.Insert(index, valor);
            }
            // Same width rule, applied to the batch sequence. Example: {SeqRem:N5} with 42 gives
            // "00042".
            if (formatoDoArquivo.Contains("{SeqRem:"))
            {
                index = formatoDoArquivo.IndexOf("{SeqRem:", StringComparison.Ordinal);
                indexLast = formatoDoArquivo.IndexOf("}", index, StringComparison.Ordinal);
                var formatoDaRemessa = formatoDoArquivo.Substring(index + "{SeqRem:".Length, indexLast - (index + "{SeqRem:".Length));
                // The width text is whatever stays after every "N" is removed, so it must be a
                // whole number for To<int>.
                valor = sequenciaDaRemessa.ToString().PadLeft(formatoDaRemessa.Replace("N", "").To<int>(), '0');
                formatoDoArquivo = formatoDoArquivo.Remove(index, indexLast - index + 1);
                formatoDoArquivo = formatoDoArquivo.Insert(index, valor);
            }
            // Uses today's date, not the batch date, so a name built just after midnight takes the
            // new month.
            if (formatoDoArquivo.Contains("{MesRem:"))
            {
                index = formatoDoArquivo.IndexOf("{MesRem:", StringComparison.Ordinal);
                indexLast = formatoDoArquivo.IndexOf("}", index, StringComparison.Ordinal);
                // The month is a single character only up to 9. October to December become O, N
                // and D. Example: May gives "5".
                var mesDaRemessa = DateTime.Today.ToString("MM").To<int>();
                switch (mesDaRemessa)
                {
                    case 10:
                        valor = "O";
                        break;
                    case 11:
                        valor = "N";
                        break;
                    case 12:
                        valor = "D";
                        break;
                    default:
                        valor = mesDaRemessa.ToString();
                        break;
                }

                formatoDoArquivo = formatoDoArquivo.Remove(index, indexLast - index + 1);
                formatoDoArquivo = formatoDoArquivo.Insert(index, valor);
                return formatoDoArquivo;
            }

            return formatoDoArquivo;
        }

        /// <summary>
        /// Reads the header alone, or with its slip rows and file rows when comLinhas is true.
        /// Cancelar, Processar, SalvarArquivo and ProcessarAutomatico all pass true because they
        /// read Boletos or Arquivos.
        /// </summary>
        public RemessaCobranca ObterPor(int remessaId, bool comLinhas = false)
        {
            var remessaCobranca = _todasAsRemessaCobranca.ObterPor(remessaId);

            if (!comLinhas)
                return remessaCobranca;

            // Runs on the object the repository returned. If that object is null for an unknown
            // ID, this line throws.
            remessaCobranca.Boletos = _todasAsRemessaCobrancaBoleto.ObterPor(remessaId);
            remessaCobranca.Arquivos = _todasAsRemessaCobrancaArquivo.ObterPor(remessaId);
            return remessaCobranca;
        }


        /// <summary>
        /// Lists a contract's batches in one status. With preencherCombos, each one gets its
        /// display descriptions before it is returned.
        /// </summary>
        public List<RemessaCobranca> ObterPor(int contratoId, RemessaCobrancaStatusEnum statusEnum, bool preencherCombos = false)
        {
            var listaRemessas = _todasAsRemessaCobranca.ObterPor(contratoId, statusEnum);
            PreencherCombo(preencherCombos, listaRemessas);
            return listaRemessas;
        }

        /// <summary>
        /// Fills the "code - text" display fields of batches or of slip rows. Either list may be
        /// null or empty, and nothing happens when preencherCombos is false.
        /// </summary>
        private void PreencherCombo(bool preencherCombos, List<RemessaCobranca> remessasCobranca = null, List<RemessaCobrancaBoleto> remessaCobrancaBoletos = null)
        {
            if (!preencherCombos)
                return;

            if (remessasCobranca != null && remessasCobranca.Any())
            {
                // Every batch in the list is described using the contract of the first batch.
                var contrato = _servicoDeContratoBancario.ObterPor(remessasCobranca.FirstOrDefault().ContratoId, true, false);
                // The contract's license properties supply the pairs of action code and
                // description that label each batch's action.
                var propriedadeDaLicenca = _servicoDeContaCorrente.ObterPropriedadeDaLicenca(contrato);

                remessasCobranca.ForEach(remessa =>
                {
                    // Matched by the bare action code that is stored on the batch.
                    var remessaDescricao = propriedadeDaLicenca.AcoesDeRemessa.FirstOrDefault(x => x.Key == remessa.Ocorrencia);

                    remessa.StatusDescricao = string.Format("{0} - {1}", remessa.Status, remessa.StatusEnum.GetDescription());
                    remessa.ContratoDescricao = string.Format("{0} - {1}", contrato.Codigo, contrato.Descricao);
                    // Ocorrencia is overwritten with its display form, so a batch decorated here
                    // no longer holds the bare code that other methods compare against
                    // AcoesDaRemessa.
                    remessa.Ocorrencia = remessaDescricao.Key + " - " + remessaDescricao.Value;
                });
            }

            if (remessaCobrancaBoletos != null && remessaCobrancaBoletos.Any())
            {
                // These lookups are loaded once per call and searched in memory for each row.
                var statusBoleto = _todosOsEnumeradores.ObterTodos<StatusDeBoletoEnum>();
                var modalidadeCobranca = _todosOsEnumeradores.ObterTodos<ModalidadeDeBoletoEnum>();
                var situacoesDoBoleto = _todasAsBoletoDeCobrancaSituacao.ObterTodos();

                remessaCobrancaBoletos.ForEach(remessaBoleto =>
                {
                    var stc = statusBoleto.FirstOrDefault(x => (int)x.ID == remessaBoleto.BoletoStatus);
                    var mc = modalidadeCobranca.FirstOrDefault(x => (int)x.ID == remessaBoleto.ModalidadeId);
                    var situac = situacoesDoBoleto.FirstOrDefault(x => x.Id == remessaBoleto.Situacao);
                    // A status or modality ID that is missing from the enumerations throws here. A
                    // missing situation is skipped instead.
                    remessaBoleto.BoletoStatusDescricao = string.Format("{0} - {1}", remessaBoleto.BoletoStatus, stc.Description);
                    remessaBoleto.ModalidadeDescricao = string.Format("{0} - {1}", remessaBoleto.ModalidadeId, mc.Description);
                    if (situac != null)
                        remessaBoleto.SituacaoDescricao = string.Format("{0} - {1}", situac.Id, situac.Descricao);
                });
            }
        }

        /// <summary>
        /// Lists the slip rows of one batch, with descriptions filled when preencherCombos is true.
        /// </summary>
        public List<RemessaCobrancaBoleto> ObterRemessaBoletosPor(int remessaId, bool preencherCombos = false)
        {
            var listaBoletos = _todasAsRemessaCobrancaBoleto.ObterPor(remessaId);
            PreencherCombo(preencherCombos, null, listaBoletos);
            return listaBoletos;
        }

        /// <summary>
        /// Saves the rows exactly as given, in one transaction.
        /// </summary>
        public void AtualizarRemessaBoleto(List<RemessaCobrancaBoleto> remessasBoletos)
        {
            using (var transacao = _controleDeTransacao.Crie())
            {
                _todasAsRemessaCobrancaBoleto.Atualizar(remessasBoletos);
                transacao.Complete();
            }
        }

        /// <summary>
        /// Deletes the slip rows by batch code, then the header, in one transaction, so a failure
        /// leaves both in place.
        /// </summary>
        public void Remover(RemessaCobranca remessa)
        {
            using (var transacao = _controleDeTransacao.Crie())
            {
                _todasAsRemessaCobrancaBoleto.Remover(remessa.Codigo);
                _todasAsRemessaCobranca.Remover(remessa);
                transacao.Complete();
            }
        }

        /// <summary>
        /// Reloads the batch with its rows, checks it, rolls each slip back and then writes
        /// everything in one transaction. It returns true or throws.
        /// </summary>
        public bool Cancelar(RemessaCobranca remessaCobranca)
        {
            var remessa = ObterPor(remessaCobranca.Codigo, true);

            // Only batches whose slips are all still in remittance status can be cancelled, so
            // slips already sent on are not rolled back.
            if (remessa.Boletos.Exists(p => p.BoletoStatus != (int)StatusDeBoletoEnum.Remessa))
                throw new Exception("Existem boletos com status diferente de remessa. Essa remessa não pode ser cancelada");

            // Back in EmAberto, the batch's slips again count as being in an open batch, so
            // ObterBoletoDisponivelParaRemessa keeps them out of new batches.
            remessa.StatusEnum = RemessaCobrancaStatusEnum.EmAberto;
            var boletos = remessa.Boletos.Select(b => b.BoletoId).ToList();
            // Loads the current slips, so the rollback below changes only status and due date on
            // fresh data.
            var boletosDeCobrancas = _servicoDeBoletoDeCobranca.ObterPor(boletos);

            foreach (var boletoDeCobranca in boletosDeCobrancas)
            {
                // Each slip returns to the status and due date it had when it entered the batch.
                // MinValue means no due date was recorded, so the current one is kept.
                var boleto = remessa.Boletos.Single(p => p.BoletoId == boletoDeCobranca.Codigo);
                // CancelarBoletoStatus is the status the slip had when
                // ObterBoletoDisponivelParaRemessa built the row.
                boletoDeCobranca.Status = boleto.CancelarBoletoStatus;
                if (boleto.BoletoVencimento != DateTime.MinValue)
                    boletoDeCobranca.DataVencimento = boleto.BoletoVencimento;
            }

            using (var transacao = _controleDeTransacao.Crie())
            {
                // The stored file records are deleted, so SalvarArquivo has nothing to export
                // until the batch is processed again.
                _todasAsRemessaCobrancaArquivo.Remover(remessaCobranca.Codigo);
                _servicoDeBoletoDeCobranca.Atualizar(boletosDeCobrancas);
                _todasAsRemessaCobranca.Atualizar(remessa);
                // History is written for every slip of the batch, with the batch code in the text.
                _servicoDeBoletoDeCobranca.GerarHistoricoBoleto(boletosDeCobrancas, false, string.Format("Cancelamento da remessa [{0}]", remessaCobranca.Codigo));
                transacao.Complete();
            }
            return true;
        }

        /// <summary>
        /// Deletes single slip rows by their own IDs, not by batch.
        /// </summary>
        public void RemoverRemessaBoletos(List<int> remessaBoletosIds)
        {
            using (var transacao = _controleDeTransacao.Crie())
            {
                _todasAsRemessaCobrancaBoleto.Remover(remessaBoletosIds);
                transacao.Complete();
            }
        }

        /// <summary>
        /// Queries the slips that match the filter, drops those already held by an open batch and
        /// maps the rest to new, unsaved rows. The caller's filter is changed in place.
        /// </summary>
        public List<RemessaCobrancaBoleto> ObterBoletoDisponivelParaRemessa(FiltroBoletoCobranca filtroBoleto)
        {
            // Caps the slip query at 10000 rows.
            filtroBoleto.LimitarLinha = 10000;
            var boletosDeCobrancas = _servicoDeBoletoDeCobranca.ObterPor(filtroBoleto);

            var boletosIds = boletosDeCobrancas.Select(b => b.Codigo).ToList();

            var remessaBoletos = new List<RemessaCobrancaBoleto>();
            // achando total que está na remessa aberta
            if (boletosIds.Count > TamanhoPaginacaoBuscaId)
            {
                // IDs are sent in pages of TamanhoPaginacaoBuscaId. Example: 7000 IDs go out in
                // calls of 3000, 3000 and 1000.
                var retorno = 0;
                var qtdBoletos = boletosIds.Count;

                while (retorno < qtdBoletos)
                {
                    var boletosIdsSelecionados = boletosIds.Skip(retorno).Take(TamanhoPaginacaoBuscaId).ToList();
                    remessaBoletos.AddRange(_todasAsRemessaCobrancaBoleto.ObterPorRemessaAberta(boletosIdsSelecionados, RemessaCobrancaStatusEnum.EmAberto.To<int>()));
                    // The offset grows by the size of the page actually taken, so the short last
                    // page ends the loop.
                    retorno = retorno + boletosIdsSelecionados.Count();
                }

            }
            else
            {
                // Up to 3000 IDs go in one call, and an empty list goes in that same single call.
                remessaBoletos = _todasAsRemessaCobrancaBoleto.ObterPorRemessaAberta(boletosIds, RemessaCobrancaStatusEnum.EmAberto.To<int>());
            }

            // Only the slip IDs are needed from the open-batch rows to exclude those slips.
            var boletosIdsRemessaAberta = remessaBoletos.Select(b => b.BoletoId).ToList();
            var listaDeRemessaBoletos = new List<RemessaCobrancaBoleto>();

            // A slip already in any open batch is excluded, so one slip is never in two open
            // batches.
            boletosDeCobrancas = boletosDeCobrancas.Where(b => !boletosIdsRemessaAberta.Contains(b.Codigo)).ToList();

            // BoletoVencimento and DataVencimento both start at the slip's due date. Cancelar
            // later restores BoletoVencimento, and Processar compares it with the slip to detect a
            // row edited by hand.
            boletosDeCobrancas.ForEach(b =>
                {
                    var boletoCobrancaRemessaBoleto = new RemessaCobrancaBoleto
                    {
                        BoletoId = b.Codigo,
                        BoletoStatus = b.Status,
                        CancelarBoletoStatus = b.Status,
                        Situacao = b.Situacao,
                        DataCriacao = b.DataGeracaoBoleto,
                        BoletoVencimento = b.DataVencimento,
                        BoletoParcelaValor = b.ValorDaParcela,
                        NossoNumero = b.NossoNumero,
                        DataDocumento = b.DataDocumento,
                        DataVencimento = b.DataVencimento,
                        EmpresaId = b.EmpresaId,
                        TipoDeDocumento = b.TipoDeDocumento,
                        ValorParcela = b.ValorDaParcela,
                        DocumentoId = b.DocumentoId,
                        SerialNota = b.SerialDaNf,
                        ParcelaId = b.ParcelaId,
                        ParceiroCodigo = b.ParceiroCodigo,
                        ParceiroNome = b.ParceiroNome,
                        LinhaDigitavel = b.LinhaDigitavel,
                        DataEnvio = b.DataDeEnvio,
                        ModalidadeId = b.ModalidadeId,
                        ParcelasAgrupadas = b.ParcelasAgrupadas,
                        Uf = b.Uf,
                        Selecionado = false,
                        NumeroNfse = b.NumeroNfse
                    };
                    // Rows are added in the order the slip query returned them.
                    listaDeRemessaBoletos.Add(boletoCobrancaRemessaBoleto);
                });

            // Descriptions are filled only when the filter asks for them.
            PreencherCombo(filtroBoleto.PreencherCobos, null, listaDeRemessaBoletos);

            return listaDeRemessaBoletos;
        }

        /// <summary>
        /// Returns the rows whose partner has no customer identification with the bank on the
        /// contract, or only one marked Excluido. Example: partner C001 with an excluded
        /// identification is returned.
        /// </summary>
        public List<RemessaCobrancaBoleto> ValidaBoletoParaRemessaDeDebitoCc(List<RemessaCobrancaBoleto> remessaCobrancaBoletos, RemessaCobranca remessaCobranca)
        {
            var contratoBancario = _servicoDeContratoBancario.ObterPor(remessaCobranca.ContratoId, true, false);
            var listaDeBoletoInvalidosParaRemessa = new List<RemessaCobrancaBoleto>();

            // The check applies only when the contract asks for it and its layout name contains
            // DEBITO. Otherwise no slip is reported.
            if (!contratoBancario.ValidarCadastroNaRemessaDebitoCc || !EhLayoutDebito(contratoBancario.LayoutDeRemessa))
                return listaDeBoletoInvalidosParaRemessa;

            remessaCobrancaBoletos.ForEach(b =>
            {
                // Only the first identification per partner code is checked, so a later, active
                // entry for the same partner is not considered.
                var identificacaoCliente = contratoBancario.IdentificacoesClienteNoBanco.FirstOrDefault(x => x.ParceiroCodigo == b.ParceiroCodigo);

                if (identificacaoCliente == null || identificacaoCliente.Excluido)
                {
                    listaDeBoletoInvalidosParaRemessa.Add(b);
                }
            });

            return listaDeBoletoInvalidosParaRemessa;
        }

        /// <summary>
        /// Upper-cases the layout name before the search, so "Debito" and "debito" both match. A
        /// null or empty layout is never a debit layout.
        /// </summary>
        private bool EhLayoutDebito(string layoutDeRemessa)
        {
            return !string.IsNullOrEmpty(layoutDeRemessa) && layoutDeRemessa.ToUpper().Contains(SufixoLayoutDebito);
        }

        /// <summary>
        /// Loads the slips for the history, then sets each row's batch ID, computes its discount,
        /// inserts the rows and writes history in one transaction. The caller's rows are changed in
        /// place.
        /// </summary>
        public void AdicionarBoletosRemessa(RemessaCobranca remessaCobranca, List<RemessaCobrancaBoleto> boletosParaRemessa, DescontoAbatimentoEnum descontoAbatimentoEnum = DescontoAbatimentoEnum.EmPercentual)
        {
            // Loaded before the transaction opens, so these reads are not part of it.
            var boletosDeCobrancas = _servicoDeBoletoDeCobranca.ObterPor(boletosParaRemessa.Select(c => c.BoletoId).ToList());

            using (var transacao = _controleDeTransacao.Crie())
            {
                boletosParaRemessa.ForEach(b =>
                {
                    // Sets the batch ID on the caller's objects before they are inserted.
                    b.RemessaId = remessaCobranca.Codigo;
                });

                // A batch set up with a value discount overrides the requested mode.
                if (remessaCobranca.DescontoEmValor)
                    descontoAbatimentoEnum = DescontoAbatimentoEnum.EmValor;

                // Every row gets the batch's single DescontoComissionado, read either as a value
                // or as a percentage of that row's installment.
                CalcularValoresEPercentualDescontoAbatimentoPara(boletosParaRemessa, remessaCobranca.DescontoComissionado, descontoAbatimentoEnum);

                _todasAsRemessaCobrancaBoleto.Incluir(boletosParaRemessa);
                _servicoDeBoletoDeCobranca.GerarHistoricoBoleto(boletosDeCobrancas, false, string.Format("Inclusão na remessa [{0}]", remessaCobranca.Codigo));
                transacao.Complete();
            }
        }

        /// <summary>
        /// Overwrites both discount fields of every row, whatever they held before.
        /// </summary>
        public void CalcularValoresEPercentualDescontoAbatimentoPara(List<RemessaCobrancaBoleto> boletosParaRemessa, decimal descontoAbatimento, DescontoAbatimentoEnum descontoAbatimentoEnum)
        {
            boletosParaRemessa.ForEach(b =>
            {
                // Both fields end up set in either mode, so later code can read
                // DescontoComissionadoValor without knowing the mode.
                if (descontoAbatimentoEnum == DescontoAbatimentoEnum.EmValor)
                {
                    b.DescontoComissionadoValor = descontoAbatimento;
                    // Value mode gives the percentage to 4 decimals. Example: 10 on 200 gives
                    // 0.05, so 5.000000. A zero installment value throws DivideByZeroException.
                    b.DescontoComissionadoPercentual = decimal.Round(
                        descontoAbatimento / b.ValorParcela, 6) * 100;
                }
                else
                {
                    b.DescontoComissionadoPercentual = descontoAbatimento;
                    // Percentage mode: 5 on 200 gives 10.00.
                    b.DescontoComissionadoValor = decimal.Round(b.ValorParcela *
                                                         (descontoAbatimento / 100), 2);
                }
            });
        }

        /// <summary>
        /// True when any action for this code changes the due date. A code with no matching action
        /// gives false.
        /// </summary>
        public bool EhAlteracaoVencimento(ContratoBancario contratoBancario, string ocorrencia)
        {
            return contratoBancario.AcoesDaRemessa.Any(c => c.OcorrenciaCodigo == ocorrencia && c.AlteraVencimento);
        }

        /// <summary>
        /// True when any matching action changes either the discount or the rebate.
        /// </summary>
        public bool EhAlteracaoDescontoOuAbatimento(ContratoBancario contratoBancario, string ocorrencia)
        {
            return contratoBancario.AcoesDaRemessa.Any(c => c.OcorrenciaCodigo == ocorrencia && (c.AlteraDesconto || c.AlteraAbatimento));
        }

        /// <summary>
        /// True when any matching action adds a protest or negative-listing instruction.
        /// </summary>
        public bool EhInclusaoDeProtestoNegativacao(ContratoBancario contratoBancario, string ocorrencia)
        {
            return contratoBancario.AcoesDaRemessa.Any(c => c.OcorrenciaCodigo == ocorrencia && c.InclusaoDeProtestoNegativacao);
        }

        /// <summary>
        /// Protest type and days are stored only through this overload. The other overload leaves
        /// them at their defaults.
        /// </summary>
        public RemessaCobranca AdicionarRemessa(string ocorrencia, ContratoBancario contratoBancario, DateTime dataDeVencimento, decimal desconto, TipoProtestoNegativacaoEnum protestoNegativacaoEnum, int diasProtestoNegativcao, bool descontoEmValor = false)
        {
            // This overload saves the batch outside a transaction and adds no slips.
            var novaRemessaCobranca = ObterNovaRemessaCobranca(ocorrencia, contratoBancario, dataDeVencimento, desconto, descontoEmValor, protestoNegativacaoEnum, diasProtestoNegativcao);
            var remessaId = _todasAsRemessaCobranca.Incluir(novaRemessaCobranca);
            // The returned object carries the new ID, which AdicionarBoletosRemessa then writes
            // into each row.
            novaRemessaCobranca.Codigo = remessaId;
            return novaRemessaCobranca;
        }

        /// <summary>
        /// Inserts the header, then the given rows with its new ID, in one transaction, and
        /// attaches the rows to the result. No discount is computed for the rows and no slip
        /// history is written.
        /// </summary>
        public RemessaCobranca AdicionarRemessa(List<RemessaCobrancaBoleto> boletosRemessa, string ocorrencia, ContratoBancario contratoBancario, DateTime dataDeVencimento, decimal desconto)
        {
            var remessaCobranca = ObterNovaRemessaCobranca(ocorrencia, contratoBancario, dataDeVencimento, desconto);

            using (var transacao = _controleDeTransacao.Crie())
            {
                var remessaId = _todasAsRemessaCobranca.Incluir(remessaCobranca);
                remessaCobranca.Codigo = remessaId;

                // The rows get the ID only after the header insert returns it, which is why both
                // inserts share one transaction.
                boletosRemessa.ForEach(b => b.RemessaId = remessaId);

                _todasAsRemessaCobrancaBoleto.Incluir(boletosRemessa);
                remessaCobranca.Boletos = boletosRemessa;
                transacao.Complete();
            }
            return remessaCobranca;
        }

        private RemessaCobranca ObterNovaRemessaCobranca(string ocorrencia, ContratoBancario contratoBancario, DateTime dataDeVencimento, decimal desconto, bool descontoEmValor = false, TipoProtestoNegativacaoEnum protestoNegativacaoEnum = default(TipoProtestoNegativacaoEnum), int diasProtestoNegativcao = 0)
        {
            // The date is the creation time. Processar later replaces it with the processing time.
            var remessaCobranca = new RemessaCobranca
            {
                Data = DateTime.Now,
                StatusEnum = RemessaCobrancaStatusEnum.EmAberto,
                ContratoId = contratoBancario.Codigo,
                Usuario = ChamadoPeloServico ? "SERVICO - " + _informacoesAmbiente.NomeMaquina : _usuarioConectado.UserName,
                Ocorrencia = ocorrencia
            };
            // MinValue, zero discount and zero days mean "not given", so those fields stay at
            // their defaults.
            if (dataDeVencimento != DateTime.MinValue)
                remessaCobranca.Vencimento = dataDeVencimento;
            if (desconto != 0)
                remessaCobranca.DescontoComissionado = desconto;
            // Unlike the fields above, these two are always assigned, to the default value when
            // the caller passes nothing.
            remessaCobranca.DescontoEmValor = descontoEmValor;
            if (diasProtestoNegativcao != 0)
                remessaCobranca.DiasProtestoNegativacao = diasProtestoNegativcao;
            remessaCobranca.TipoProtestoNegativacaoEnum = protestoNegativacaoEnum;

            return remessaCobranca;
        }

        /// <summary>
        /// On success, fills remessaArquivos with the files, adds dropped slips to boletoExcecaos,
        /// and reports progress as (step, total, message). From the passed batch it reads only the
        /// code and the protest fields. Everything else comes from the reloaded copy.
        /// </summary>
        public bool Processar(RemessaCobranca remessaCobranca, List<RemessaCobrancaArquivo> remessaArquivos = null, List<BoletoExcecao> boletoExcecaos = null, Action<int, int, string> progressoArgs = null)
        {
            // The first progress call reports a total of 0. The total becomes 4 before the slip
            // work starts.
            var totalDePercentual = 0;
            var etapa = 0;
            progressoArgs?.Invoke(etapa, totalDePercentual, "Iniciando processamento da remessa aguarde...");

            // May be null, and the removal setting then counts as off.
            var config = _servicoDeConfiguracoesGerais.Obter();
            var contratoBancario = _servicoDeContratoBancario.ObterPor(remessaCobranca.ContratoId, true, false);
            // Reloaded with rows, so changes the caller made to its own copy are not used.
            var remessa = ObterPor(remessaCobranca.Codigo, true);

            // An empty batch is rejected before any sequence is consumed or any file is written.
            if (remessa.Boletos.Count == 0)
            {
                throw new Exception("O arquivo de remessa que está sendo processado não possui boletos.");
            }

            if (contratoBancario.ExecutarValidacaoRemessa)
            {
                // The check runs in the contract company's database.
                var retorno = _todaValidacaoRemessaCobranca.ObterValidacaoRemessa(contratoBancario.EmpresaLocal.BancoDeDados, remessa.Codigo);
                // A non-blank message from the contract's validation routine aborts processing and
                // is shown as the error.
                if (!string.IsNullOrEmpty(retorno?.Trim()))
                {
                    throw new Exception(retorno);
                }
            }

            // Date and status change only in memory here. They reach storage in the final
            // transaction, so a failure before it leaves the batch EmAberto.
            remessa.Data = DateTime.Now;
            remessa.StatusEnum = RemessaCobrancaStatusEnum.Processada;

            // Counts the batches this contract has already processed on the batch date. The count
            // is the upper bound for the file sequence tried per group.
            var sequenciaRemessaPorData = _todasAsRemessaCobranca.ObterPor(contratoBancario.Codigo, RemessaCobrancaStatusEnum.Processada, remessa.Data).Count();

            // IDs of the slips in the batch. Slips loaded here but missing from the rows are
            // skipped in the group loop.
            var boletosIds = remessa.Boletos.Select(b => b.BoletoId).ToList();

            var boletosDeCobrancas = _servicoDeBoletoDeCobranca.ObterPor(boletosIds);
            // These lists and the installment list below collect across all modality groups and
            // are written only after the loop.
            var boletosParaAtualizar = new List<BoletoDeCobranca>();
            var boletosParaAtualizarVencimento = new List<BoletoDeCobranca>();
            var boletosParaAtualizarLancamento = new List<BoletoDeCobranca>();
            var boletosParaCalcularLinhaDigitavel = new List<BoletoDeCobranca>();
            var listaDeDocumentoOuParcelaParaAtualizar = new List<DocumentoOuParcela>();

            // The company whose SAP database receives the installment and journal-entry updates.
            var empresaLocal = _servicoDeEmpresaLocal.ObterPor(contratoBancario.EmpresaId);

            var arquivosProcessados = new List<RemessaCobrancaArquivo>();
            // Rows that are deleted from the batch at commit. It starts empty, so when nothing is
            // dropped no row is removed.
            var boletosParaRemessa = new List<RemessaCobrancaBoleto>();

            totalDePercentual = 4;
            // The step is post-incremented, so this call reports the current step and the next
            // call sees the one after it.
            progressoArgs?.Invoke(etapa++, totalDePercentual, "Processando os boletos aguarde...");

            // One pass per modality ID, so a batch mixing modalities yields several files with
            // their own sequence numbers.
            foreach (var grupoBoleto in boletosDeCobrancas.GroupBy(p => p.ModalidadeId))
            {
                var boletosParaGerarDocumentos = new List<BoletoDeCobranca>();
                // Each modality writes its own file. The per-day count and the contract sequence
                // both step once per group. The contract is saved right away, so a retry after a
                // failure does not reuse the number.
                sequenciaRemessaPorData++;

                contratoBancario.SequenciaDeRemessa++;
                // The batch keeps only the last group's number. Example: contract at 41 with two
                // modalities gives files numbered 42 and 43, and the batch stores 43.
                remessa.SequenciaRemessa = contratoBancario.SequenciaDeRemessa;

                _servicoDeContratoBancario.AtualizarSemLinhas(contratoBancario);

                // A name is tried with file sequences 1 up to the per-day count, and the first
                // name not already stored for this contract and year is used. Example: 2 batches
                // already processed today, so this group tries 1..3.
                var arquivoParaRemessa = ObterNomeDoArquivo(contratoBancario, remessa.SequenciaRemessa, 1, sequenciaRemessaPorData, remessa.Data.Year);
                // Overwritten per group, so the batch description ends up as the last file's name.
                remessa.Descricao = arquivoParaRemessa;

                // An empty name means every candidate name already exists for the contract in that
                // year.
                if (string.IsNullOrEmpty(remessa.Descricao))
                    throw new Exception("Não foi possível recuperar o nome arquivo da remessa, talvez o mesmo já foi processado!");

                // The account object is built per modality and action, and it is the object that
                // writes the file.
                var contaCorrenteCobranca = _servicoDeBoletoDeCobranca.ObterContaCorrente(contratoBancario, grupoBoleto.Key, true, remessa.Ocorrencia);
                // Full path of the file: the contract's remittance directory plus the generated
                // name.
                var localDoArquivoParaRemessa = _servicoDeInfraArquivo.Combinar(contratoBancario.DiretorioParaRemessa, arquivoParaRemessa);

                contaCorrenteCobranca.NumeroRemessa = remessa.SequenciaRemessa;
                contaCorrenteCobranca.AcaoRemessa = remessa.Ocorrencia;

                // The first configured action for the batch's code. When it is null, no discount,
                // rebate, protest or installment due-date change is applied.
                var acaoRemessaContratoBancario = contratoBancario.AcoesDaRemessa.FirstOrDefault(x => x.OcorrenciaCodigo == remessa.Ocorrencia);
                foreach (var boleto in grupoBoleto)
                {
                    // Status is set before the row lookup, but a slip that the next check skips
                    // never enters boletosParaAtualizar, so its new status is not saved.
                    boleto.StatusEnum = StatusDeBoletoEnum.Remessa;
                    var remessaBoleto = remessa.Boletos.FirstOrDefault(x => x.BoletoId == boleto.Codigo);

                    if (remessaBoleto == null)
                        continue;

                    // Vencimento is set only when a due date was given when the batch was created.
                    // Automatic batches pass MinValue, so their due dates stay as they are.
                    if (remessa.Vencimento.HasValue)
                    {
                        // A due date edited on the batch row wins. Otherwise the batch-wide due
                        // date is applied.
                        boleto.DataVencimento = remessaBoleto.BoletoVencimento != boleto.DataVencimento ? remessaBoleto.BoletoVencimento : Convert.ToDateTime(remessa.Vencimento);
                    }

                    // The value, not the percentage, is copied. With both action flags set, it
                    // becomes the discount and the rebate at once.
                    if (remessa.DescontoComissionado != 0 || remessaBoleto.DescontoComissionadoValor != 0)
                    {
                        if (acaoRemessaContratoBancario != null && acaoRemessaContratoBancario.AlteraDesconto)
                            boleto.Desconto = remessaBoleto.DescontoComissionadoValor;

                        if (acaoRemessaContratoBancario != null && acaoRemessaContratoBancario.AlteraAbatimento)
                            boleto.ValorDeAbatimento = remessaBoleto.DescontoComissionadoValor;
                    }

                    boletosParaAtualizar.Add(boleto);

                    // The file uses the value of the batch row when it is non-zero. The stored
                    // slip keeps its own value, because only the clone is changed.
                    var remessaBoletoParaParcela = remessa.Boletos.FirstOrDefault(c => c.BoletoId == boleto.Codigo && c.BoletoParcelaValor != 0);
                    // Documents are built from the copy, so the per-row installment value can
                    // change without touching the slip that is saved.
                    var boletoClone = boleto.Copy();

                    if (remessaBoletoParaParcela != null)
                        boletoClone.ValorDaParcela = remessaBoletoParaParcela.BoletoParcelaValor;

                    boletosParaGerarDocumentos.Add(boletoClone);

                    // Manual journal entries have their due dates updated through the journal
                    // after commit. Every other document type goes through the installment update.
                    if (remessa.Vencimento.HasValue && acaoRemessaContratoBancario != null && acaoRemessaContratoBancario.AlteraCampo && boleto.TipoDeDocumentoEnum != TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual)
                    {
                        boletosParaAtualizarVencimento.Add(boleto);
                    }

                    // The complement of the previous test: the same conditions, but only for
                    // manual journal entries.
                    if (remessa.Vencimento.HasValue && acaoRemessaContratoBancario != null && acaoRemessaContratoBancario.AlteraCampo && boleto.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual)
                    {
                        boletosParaAtualizarLancamento.Add(boleto);
                    }
                }
                // para que seja possível utilizar os campos booleanos sem alterar o objeto contratoBancario que é referência do objeto
                var contratoBancarioParaDocumento = contratoBancario.Copy2();
                // The protest flag is set only on the contract copy. Days and type come from the
                // batch the caller passed, not from the reloaded one.
                if (acaoRemessaContratoBancario != null && acaoRemessaContratoBancario.InclusaoDeProtestoNegativacao)
                {
                    contratoBancarioParaDocumento.MensagemDeProtesto = true;
                    contratoBancarioParaDocumento.ProtestarEmDias = remessaCobranca.DiasProtestoNegativacao;
                    contratoBancarioParaDocumento.TipoProtestoNegativacao = remessaCobranca.TipoProtestoNegativacao;
                }

                // Copied so that the documents are generated under the same service-or-user mode
                // as this run.
                _servicoDeBoletoDeCobranca.ChamadoPeloServico = ChamadoPeloServico;
                // Generation runs on the clones, and the removal filter below reads
                // ErroAoEnviarRemessa from those clones.
                var documentosCobranca = _servicoDeBoletoDeCobranca.ObterDocumentosDeCobranca(contratoBancarioParaDocumento, contaCorrenteCobranca, boletosParaGerarDocumentos);

                var boletosParaRemover = new List<BoletoDeCobranca>();
                // When the general settings are missing, inconsistent slips are not removed.
                var cobrancaComRemoverBoletosComErro = config != null ? config.DesconsiderarBoletosInconsistentesRemessa : false;
                if (cobrancaComRemoverBoletosComErro)
                {
                    boletosParaRemover = boletosParaGerarDocumentos.Where(x => x.ErroAoEnviarRemessa).ToList();
                    // boletosParaRemessa is overwritten on each modality group, not added to.
                    // After the loop it holds only the rows picked in the last group, and those
                    // rows are the ones deleted from the batch at the end.
                    boletosParaRemessa = remessa.Boletos.Where(c => boletosParaRemover.Select(x => x.Codigo).Contains(c.BoletoId) && c.ModalidadeId == grupoBoleto.Key).ToList();
                    // Filtered by slip code. Slips from earlier groups stay in the list, since
                    // their codes are not among this group's removals.
                    boletosParaAtualizar = boletosParaAtualizar.Where(x => !boletosParaRemover.Select(b => b.Codigo).Contains(x.Codigo)).ToList();
                }

                // Control numbers of the removed slips are filtered out of the generated
                // documents, so the file carries only the slips that will actually change to
                // remittance status.
                var documentosParaRemessa = documentosCobranca.Where(d => !boletosParaRemover.Select(x => x.NumeroDeControle).Contains(d.NumeroControle)).ToList();
                // Slips dropped from the file do not get their SAP due dates changed.
                boletosParaAtualizarVencimento = boletosParaAtualizarVencimento.Where(x => !boletosParaRemover.Select(b => b.Codigo).Contains(x.Codigo)).ToList();
                // Each slip expands to zero or more SAP installments, depending on its document
                // type and grouping.
                boletosParaAtualizarVencimento.ForEach(bp => listaDeDocumentoOuParcelaParaAtualizar.AddRange(ObterDocumentoOuParcela(bp)));

                // Moves the step forward even when there is no installment to update.
                etapa++;
                if (listaDeDocumentoOuParcelaParaAtualizar.Any())
                {
                    // Each pass adds to this list and never clears it, so the SAP due-date update
                    // receives the installments gathered for the earlier modalities again, not
                    // only those of the current group.
                    progressoArgs?.Invoke(etapa, totalDePercentual, "Atualizando a data de vencimento das parcelas aguarde...");
                    // Returns the documents that could not be updated. The removal setting is
                    // passed through to the update.
                    var documentoComErros = _todasAsParcelasDosDocumentosDoSap.AtualizarVencimentoDasParcelas(empresaLocal, listaDeDocumentoOuParcelaParaAtualizar, cobrancaComRemoverBoletosComErro);
                    // Matched against this group's clones, so only slips of the current modality
                    // are added here.
                    boletosParaRemover.AddRange(ObterBoletosParaRemover(documentoComErros, boletosParaGerarDocumentos));

                    // Error code CodigoErroAlteracaoVencimento is tolerated: those documents only
                    // make their slips drop out of the batch. Any other logged error stops
                    // processing with the first such message.
                    if (documentoComErros.Any() && documentoComErros.Exists(d => !string.IsNullOrEmpty(d.LogErros) && !d.LogErros.Contains(CodigoErroAlteracaoVencimento)))
                        throw new Exception(documentoComErros.FirstOrDefault(d => !d.LogErros.Contains(CodigoErroAlteracaoVencimento))?.LogErros);

                    // After the SAP update, the removal rows are rebuilt from the slips that
                    // failed generation plus those whose due date was rejected. This time they are
                    // not limited to the current modality.
                    boletosParaRemessa = remessa.Boletos.Where(c => boletosParaRemover.Select(x => x.Codigo).Contains(c.BoletoId)).ToList();
                    // The file's documents are rebuilt so that slips with a rejected due date are
                    // left out as well.
                    documentosParaRemessa = documentosCobranca.Where(d => !boletosParaRemover.Select(x => x.NumeroDeControle).Contains(d.NumeroControle)).ToList();

                    boletosParaAtualizar = boletosParaAtualizar.Where(x => !boletosParaRemover.Select(b => b.Codigo).Contains(x.Codigo)).ToList();
                }

                // Slips left out of this file go back to Emitido, so they can be picked for a
                // later batch.
                boletosParaRemover.ForEach(x => x.StatusEnum = StatusDeBoletoEnum.Emitido);
                // Adds the dropped slips to the caller's list. MensagemErroRemessa is set only for
                // slips removed because of a due-date error.
                PreencherBoletosExecao(boletoExcecaos, boletosParaRemover);

                // This check compares the rows marked for removal with every slip in the batch,
                // not only the current group. It fails only when everything would be dropped.
                // Partial removals still produce a file.
                if (remessa.Boletos.Count == boletosParaRemessa.Count)
                {
                    throw new Exception("Remessa com todos os boletos inconsistentes.");
                }

                // The step reported here is the one set before the SAP update. It is then
                // incremented for later calls.
                progressoArgs?.Invoke(etapa++, totalDePercentual, "Gerando o arquivo de remessa aguarde...");

                contaCorrenteCobranca.DocumentosCobranca = documentosParaRemessa;
                // The file is written to disk before anything is saved to the database.
                contaCorrenteCobranca.GeraArquivoDeRemessa(localDoArquivoParaRemessa);
                // Reads the written file back, so its content can be stored with the batch.
                var remessaCobrancaArquivo = ObterRemessaArquivo(contratoBancario, remessa, grupoBoleto.Key, localDoArquivoParaRemessa);

                arquivosProcessados.Add(remessaCobrancaArquivo);

                // Copies are collected for one recalculation after the loop. Slips already
                // collected for an earlier modality are skipped, so none is recalculated twice.
                var boletosParaAtualizarEmpresa = boletosParaAtualizar.Where(x => !boletosParaCalcularLinhaDigitavel.Select(b => b.Codigo).Contains(x.Codigo)).Select(bolAtual => bolAtual.Copy()).ToList();
                foreach (var boleto in boletosParaAtualizarEmpresa)
                {
                    boleto.LinhaDigitavelRecalculada = false;
                    // Copies are marked not-recalculated, so the flag shows only what the
                    // recalculation itself changes.
                    boletosParaCalcularLinhaDigitavel.Add(boleto);
                }

                // The CSV is built from the same documents as this file, so dropped slips are left
                // out of it too.
                if (contratoBancario.GerarArquivoCsvEmailClienteRemessa)
                {
                    GerarArquivoCsvEmailClienteVan(documentosParaRemessa, localDoArquivoParaRemessa, contratoBancario);
                }
            }
            // A single recalculation covers the copies collected from every group.
            _servicoDeBoletoDeCobranca.RecalcularLinhaDigitavelBoleto(boletosParaCalcularLinhaDigitavel);

            // Only copies that the recalculation marked as changed are persisted later. The flag
            // is reset to false before the call, so a copy that was left unchanged is dropped
            // here.
            boletosParaCalcularLinhaDigitavel = boletosParaCalcularLinhaDigitavel.Where(x => x.LinhaDigitavelRecalculada).ToList();


            // A gateway failure is only recorded on the batch, at most 500 characters. It never
            // stops the batch, and the files are still saved.
            if (contratoBancario.IntegracaoVanApi) // caso o contrato seja com API - VAN
            {
                // Counts as one more step even when the gateway call fails.
                etapa++;
                progressoArgs?.Invoke(etapa, totalDePercentual, "Enviando a integração para a VAN...");

                try
                {
                    // All files from every group go out in one call, after the modality loop has
                    // finished.
                    var retornoApi = _servicoIntegracaoVanApi.ProcessarEnvio(contratoBancario, ConverteArquivoRemessaEmArquivo(arquivosProcessados), barraDeProgresso: progressoArgs);
                    // The code reads Item1 being true as a failure and stores Item2 as its
                    // message.
                    if (retornoApi.Item1)
                    {
                        remessa.ErroProcessoVan = true;
                        remessa.LogProcessoVan = retornoApi.Item2.MaxLength(500);
                    }
                }
                catch (Exception ex)
                {
                    remessa.ErroProcessoVan = true;
                    remessa.LogProcessoVan = ex.Message.MaxLength(500);
                }
            }

            etapa++;
            progressoArgs?.Invoke(etapa, totalDePercentual, "Finalizando processamento aguarde...");

            // All database changes are committed together. If this fails, the files already
            // written to disk and any gateway send are not rolled back.
            using (var controleTransacao = _controleDeTransacao.Crie())
            {
                // Each file record is stored first, so its row can refer to the new file ID.
                IncluirRemessaArquivo(arquivosProcessados);

                // Persists the Processada status, the processing date, the last sequence number
                // and the last file name.
                _todasAsRemessaCobranca.Atualizar(remessa);
                // Saves the contract again with the same final sequence it already wrote inside
                // the loop.
                _servicoDeContratoBancario.AtualizarSemLinhas(contratoBancario);
                _servicoDeBoletoDeCobranca.Atualizar(boletosParaAtualizar); //boletos.
                // Copies whose line was recalculated are saved after the originals.
                _servicoDeBoletoDeCobranca.Atualizar(boletosParaCalcularLinhaDigitavel); //boletos
                // Updates the journal-entry due dates collected in the loop. An empty list does
                // nothing.
                AtualizarVencimentoLancamentoContabil(empresaLocal, boletosParaAtualizarLancamento);
                // History covers every slip loaded for the batch, including those dropped from the
                // file.
                _servicoDeBoletoDeCobranca.GerarHistoricoBoleto(boletosDeCobrancas, false, string.Format("Processamento da remessa [{0}]", remessa.Codigo));
                // Deletes the rows of the dropped slips, so those slips become free for a later
                // batch.
                _todasAsRemessaCobrancaBoleto.Remover(boletosParaRemessa);
                controleTransacao.Complete();
            }

            // The caller's list is filled only when one was passed. The method either returns true
            // or throws.
            if (remessaArquivos == null) return true;

            // The caller's list is cleared first, so it holds only this run's files.
            remessaArquivos.Clear();
            arquivosProcessados.ForEach(remessaArquivos.Add);
            return true;
        }

        /// <summary>
        /// Writes one semicolon-separated line per customer: name up to 40 characters,
        /// registration, registration type, email and the registration again. There is no header
        /// line.
        /// </summary>
        private void GerarArquivoCsvEmailClienteVan(List<DocumentoCobranca> listaDeDocumentosParaRemessa, string arquivoParaRemessa, ContratoBancario contratoBancario)
        {
            // Documents without customer email data add no line.
            var listaEmailClienteParaCsv = listaDeDocumentosParaRemessa.Where(d => d.EmailCliente != null)
                    .Select(x => x.EmailCliente).ToList();

            var listaCsv = new List<string>();
            var inscricoesJaUtilizadas = new List<string>();
            foreach (var email in listaEmailClienteParaCsv)
            {
                // One line per registration number. Later documents for the same registration are
                // skipped.
                if (inscricoesJaUtilizadas.Contains(email.Inscricao))
                {
                    continue;
                }

                var inscricao = email.Inscricao.NoSimbols();
                var linhasCsv = $"{email.Nome.MaxLength(40)};{inscricao};{email.TipoInscricao};{email.Email};{inscricao}";

                listaCsv.Add(linhasCsv);
                inscricoesJaUtilizadas.Add(email.Inscricao);

            }

            // No CSV file is written when no document has email data.
            if (listaCsv.Count <= 0)
                return;

            // The CSV is named after the remittance file with a .csv extension, prefixed by VAN_
            // and the contract code.
            var nomeDoArquivoCsv = _servicoDeInfraArquivo.ObterNomeDoArquivo(arquivoParaRemessa).Replace(_servicoDeInfraArquivo.ObterExtensaoDoArquivo(arquivoParaRemessa), ".csv");
            nomeDoArquivoCsv = $"VAN_{contratoBancario.Codigo}_{nomeDoArquivoCsv}";


            // The CSV goes to its own directory, set on the contract, not to the remittance
            // directory.
            nomeDoArquivoCsv = _servicoDeInfraArquivo.Combinar(contratoBancario.DiretorioParaArquivoCsvEmailClienteRemessa, nomeDoArquivoCsv);


            _servicoDeInfraArquivo.EscreverArquivo(nomeDoArquivoCsv, listaCsv);
        }

        /// <summary>
        /// Copies name, content, date and type of each stored file into the form that the gateway
        /// call takes.
        /// </summary>
        private List<Dominio.Arquivos.Arquivo> ConverteArquivoRemessaEmArquivo(List<RemessaCobrancaArquivo> listaDeArquivos)
        {
            var listArquivos = new List<Dominio.Arquivos.Arquivo>();
            listaDeArquivos.ForEach(f =>
            {
                var arquivo = new Dominio.Arquivos.Arquivo()
                {
                    Nome = f.ArquivoCobranca.Nome,
                    Conteudo = f.ArquivoCobranca.Conteudo,
                    Data = f.ArquivoCobranca.Data,
                    Tipo = f.ArquivoCobranca.Tipo
                };

                listArquivos.Add(arquivo);
            });
            return listArquivos;
        }

        /// <summary>
        /// Maps SAP documents whose update failed with the due-date code back to the slips built
        /// from them.
        /// </summary>
        private IEnumerable<BoletoDeCobranca> ObterBoletosParaRemover(List<DocumentoOuParcela> documentoComErros, List<BoletoDeCobranca> boletosParaRemessa)
        {
            var boletosParaRemover = new List<BoletoDeCobranca>();

            // Only documents whose error has the due-date code are mapped back to slips. All slips
            // of the same document, type and installment are tagged with that message.
            foreach (var grupDocumentosComErros in documentoComErros.Where(c => !string.IsNullOrEmpty(c.LogErros) && c.LogErros.Contains(CodigoErroAlteracaoVencimento)).GroupBy(c => new { c.DocumentoId, c.ParcelaId, c.TipoDeDocumentoEnum, c.EmpresaId, c.LogErros }))
            {
                // A slip matches by document, document type and installment. When one installment
                // has several different messages, the slip is added once per group and ends with
                // the last message.
                var boletos = boletosParaRemessa.Where(c => c.DocumentoId == grupDocumentosComErros.Key.DocumentoId && c.TipoDeDocumentoEnum == grupDocumentosComErros.Key.TipoDeDocumentoEnum && c.ParcelaId == grupDocumentosComErros.Key.ParcelaId).ToList();
                boletos.ForEach(b => b.MensagemErroRemessa = grupDocumentosComErros.Key.LogErros);
                boletosParaRemover.AddRange(boletos);
            }

            return boletosParaRemover;
        }

        /// <summary>
        /// Splits the manual journal-entry slips into single and grouped installments and updates
        /// each kind separately.
        /// </summary>
        private void AtualizarVencimentoLancamentoContabil(EmpresaLocal empresaLocal, List<BoletoDeCobranca> boletosParaAtualizarLancamento)
        {
            if (!boletosParaAtualizarLancamento.Any())
                return;

            AtualizarVencimentoLancamentoParcelasNaoAgrupadas(empresaLocal, boletosParaAtualizarLancamento);
            AtualizarVencimentoLancamentoParcelasAgrupadas(empresaLocal, boletosParaAtualizarLancamento);
        }

        private void AtualizarVencimentoLancamentoParcelasNaoAgrupadas(EmpresaLocal empresaLocal, List<BoletoDeCobranca> boletosParaAtualizarLancamento)
        {
            // Single-installment slips update the entry line whose LinhaId equals the slip's
            // ParcelaId.
            var lancamentosParaAtualizar = boletosParaAtualizarLancamento.Where(c => !c.ParcelasAgrupadas && c.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual).ToList();

            if (!lancamentosParaAtualizar.Any())
                return;

            lancamentosParaAtualizar.ForEach(boleto =>
            {
                // The entry is read and copied. The copy carries the new due date and the read
                // version is passed as the previous one.
                var lanAnterior = _todosOsLancamentoContabilDoSap.ObterPor(boleto.DocumentoId, true, empresaLocal);
                var lancamentoContabil = lanAnterior.Copy();

                // Nothing changes when the entry is not found or the slip has no due date.
                if (lancamentoContabil != null && boleto.DataVencimento != DateTime.MinValue)
                {
                    lancamentoContabil.Linhas.Where(c => c.LinhaId == boleto.ParcelaId).ToList().ForEach(ln => ln.DataVencimento = boleto.DataVencimento);

                    _todosOsLancamentoContabilDoSap.Atualizar(lancamentoContabil, lanAnterior, empresaLocal);
                }
            });
        }

        private void AtualizarVencimentoLancamentoParcelasAgrupadas(EmpresaLocal empresaLocal, List<BoletoDeCobranca> boletosParaAtualizarLancamento)
        {
            // Grouped slips can cover several entries, one per document ID among their
            // installments.
            var lancamentosParaAtualizar = boletosParaAtualizarLancamento.Where(c => c.ParcelasAgrupadas && c.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual).ToList();

            if (!lancamentosParaAtualizar.Any())
                return;

            lancamentosParaAtualizar.ForEach(boleto =>
            {
                CarregarParcelasSeNecessario(boleto);

                // One read and one update per entry, setting every listed line to the slip's due
                // date.
                boleto.Parcelas.GroupBy(c => c.DocumentoId).ToList().ForEach(parcelas =>
                {
                    var lanAnterior = _todosOsLancamentoContabilDoSap.ObterPor(parcelas.Key, true, empresaLocal);
                    var lancamentoContabil = lanAnterior.Copy();
                    var parcelasIds = parcelas.ToList().Select(p => p.Parcela);

                    if (lancamentoContabil != null && boleto.DataVencimento != DateTime.MinValue)
                    {
                        lancamentoContabil.Linhas.Where(c => parcelasIds.Contains(c.LinhaId)).ToList().ForEach(ln => ln.DataVencimento = boleto.DataVencimento);

                        _todosOsLancamentoContabilDoSap.Atualizar(lancamentoContabil, lanAnterior, empresaLocal);
                    }
                });
            });
        }

        private void CarregarParcelasSeNecessario(BoletoDeCobranca boleto)
        {
            // Installments are loaded from storage only when none are attached and the slip groups
            // installments.
            if (boleto.Parcelas.Any() || !boleto.ParcelasAgrupadas)
                return;

            boleto.Parcelas = _todosOsBoletoDeCobrancaParcela.ObterPor(boleto.Codigo);
        }

        /// <summary>
        /// With a null list nothing is recorded, because ?.Add skips the call.
        /// </summary>
        private void PreencherBoletosExecao(List<BoletoExcecao> boletoExcecaos, List<BoletoDeCobranca> boletos)
        {
            boletos.ForEach(boleto =>
            {
                boletoExcecaos?.Add(new BoletoExcecao
                {
                    DocumentoId = boleto.DocumentoId,
                    NossoNumero = boleto.NossoNumero,
                    NumeroDeControle = boleto.NumeroDeControle,
                    ParceiroCodigo = boleto.ParceiroCodigo,
                    ParceiroNome = boleto.ParceiroNome,
                    StatusDoBoleto = boleto.Status,
                    TipoDeDocumento = boleto.TipoDeDocumento,
                    ValorDocumento = boleto.ValorDocumento,
                    Vencimento = boleto.DataVencimento,
                    MensagemErro = boleto.MensagemErroRemessa
                });
            });
        }

        /// <summary>
        /// Stores each file, then its batch row with the new file ID. Runs inside Processar's final
        /// transaction.
        /// </summary>
        private void IncluirRemessaArquivo(List<RemessaCobrancaArquivo> listaDeArquivos)
        {
            listaDeArquivos.ForEach(ra =>
            {
                var idArquivo = _todosOsDeArquivosCobranca.Incluir(ra.ArquivoCobranca);
                ra.ArquivoId = idArquivo;
                _todasAsRemessaCobrancaArquivo.Incluir(ra);
            });
        }

        /// <summary>
        /// Builds the file row for one modality from the file on disk: content, extension, name,
        /// and the batch date.
        /// </summary>
        private RemessaCobrancaArquivo ObterRemessaArquivo(ContratoBancario contratoBancario, RemessaCobranca remessa, int modalidadeId, string arquivoParaRemessa)
        {
            var remessaCobrancaArquivo = new RemessaCobrancaArquivo { ModalidadeId = modalidadeId, RemessaId = remessa.Codigo };
            //serviço de arquivo e arquivo para banco de dados
            var conteudo = _servicoDeInfraArquivo.LerArquivo(arquivoParaRemessa);
            var tipo = _servicoDeInfraArquivo.ObterExtensaoDoArquivo(arquivoParaRemessa);
            var nome = _servicoDeInfraArquivo.ObterNomeDoArquivo(arquivoParaRemessa);

            var arquivoCobranca = new ArquivoCobranca
            {
                Nome = nome,
                Data = remessa.Data,
                Conteudo = conteudo,
                Tipo = tipo
            };
            remessaCobrancaArquivo.ArquivoCobranca = arquivoCobranca;

            // With the gateway set not to keep files on disk, the file is deleted once its content
            // has been read into the stored record.
            if (contratoBancario.IntegracaoVanApi && contratoBancario.VanApiNaoSalvarArquivoRemessaDiretorio)
            {
                _servicoDeInfraArquivo.Remover(arquivoParaRemessa);
            }

            return remessaCobrancaArquivo;
        }

        /// <summary>
        /// Lists the SAP installments whose due date should follow the slip. It is empty for
        /// stand-alone and manual types or when the grouped slip cannot be reloaded.
        /// </summary>
        private List<DocumentoOuParcela> ObterDocumentoOuParcela(BoletoDeCobranca boleto)
        {
            var lista = new List<DocumentoOuParcela>();

            // Types with no SAP installment to update through the installment service.
            var tiposNotasNaoAtualizaveis = new List<TipoDeDocumentoDeBoletoEnum>
            {
                TipoDeDocumentoDeBoletoEnum.BoletoAvulso,
                TipoDeDocumentoDeBoletoEnum.Boleto,
                TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual
            };

            if (!boleto.ParcelasAgrupadas)
            {
                // Stand-alone slips and manual entries have no SAP installment to update.
                if (tiposNotasNaoAtualizaveis.Contains(boleto.TipoDeDocumentoEnum))
                    return lista;

                // A single-installment slip maps to its own document and installment.
                lista.Add(new DocumentoOuParcela
                {
                    EmpresaId = boleto.EmpresaId,
                    DocumentoId = boleto.DocumentoId,
                    TipoDeDocumentoEnum = boleto.TipoDeDocumentoEnum,
                    ParcelaId = boleto.ParcelaId,
                    VencimentoDaParcela = boleto.DataVencimento
                });

                return lista;
            }

            // The grouped slip is reloaded with its installments, so each one can be sent with its
            // own document and type.
            var boletoComParcelas = _servicoDeBoletoDeCobranca.ObterBoletosAgrupadosComParcelas(new List<BoletoDeCobranca> { boleto });

            var boletoAgrupado = boletoComParcelas.FirstOrDefault();

            if (boletoAgrupado == null)
                return lista;

            // For grouped slips, only the installments whose type is not in the list are taken.
            foreach (var p in boletoAgrupado.Parcelas.Where(x => !tiposNotasNaoAtualizaveis.Contains((TipoDeDocumentoDeBoletoEnum)x.TipoDocumento)))
            {
                lista.Add(new DocumentoOuParcela
                {
                    EmpresaId = boleto.EmpresaId,
                    DocumentoId = p.DocumentoId,
                    TipoDeDocumentoEnum = (TipoDeDocumentoDeBoletoEnum)p.TipoDocumento,
                    ParcelaId = p.Parcela,
                    VencimentoDaParcela = boleto.DataVencimento
                });
            }

            return lista;
        }

        /// <summary>
        /// Tries file sequences from the start to the end value inclusive. It returns the first
        /// name not yet stored, or empty when all exist or the range is empty.
        /// </summary>
        private string ObterNomeDoArquivo(ContratoBancario contratoBancario, int sequenciaRemessa, int arquivoSequenciaInicial, int arquivoSequenciaInicialFinal, int anoRemessa = 0)
        {
            for (int i = arquivoSequenciaInicial; i <= arquivoSequenciaInicialFinal; i++)
            {
                var arquivoParaRemessa = ObterNomeDoArquivo(contratoBancario.NomeDoArquivoDeRemessa, i, sequenciaRemessa);

                // The year limits the check, so a name used in an earlier year can be reused.
                if (!ExisteArquivoProcessado(arquivoParaRemessa, contratoBancario.Codigo, anoRemessa))
                {
                    return arquivoParaRemessa;
                }
            }

            return string.Empty;
        }

        private bool ExisteArquivoProcessado(string nomeDoArquivo, int contratoId, int anoRemessa)
        {
            return _todasAsRemessaCobranca.ExisteArquivoProcessado(nomeDoArquivo, contratoId, anoRemessa);
        }

        /// <summary>
        /// Exports every stored file of the batch to the chosen directory. It throws when the batch
        /// has no stored file.
        /// </summary>
        public void SalvarArquivo(RemessaCobranca remessaCobranca, string diretorioSelecionado)
        {
            var remessa = ObterPor(remessaCobranca.Codigo, true);

            if (remessa.Arquivos.IsEmpty())
                throw new Exception("Não foi encontrado arquivos de remessas no banco de dados para a remessa selecionada.");

            foreach (var remessaArquivo in remessa.Arquivos)
            {
                // The file content is loaded one by one, because the rows from ObterPor carry only
                // the file ID.
                remessaArquivo.ArquivoCobranca = _todosOsDeArquivosCobranca.ObterPor(remessaArquivo.ArquivoId);
                _servicoDeArquivoCobranca.Exportar(remessaArquivo.ArquivoCobranca, diretorioSelecionado);
            }
        }

        /// <summary>
        /// Runs each automatic action of the contract in order: create a batch from the free slips,
        /// process it, log the result. The first error ends the run.
        /// </summary>
        public void ProcessarAutomatico(ContratoBancario contratoBancario, EmpresaLocal empresaDoContrato, Action<string, object> logDeErroServico = null)
        {
            // Set just before Processar and not reset between actions.
            var remessaId = 0;

            LogDeErroServico = logDeErroServico;

            try
            {
                var acoesDaRemessaCodigos = ObterAcoesRemessaProcessamentoAutomatico(contratoBancario);

                foreach (var acaoDaRemessa in acoesDaRemessaCodigos)
                {
                    // Creates and saves a batch with its rows, or returns null when no slip is
                    // available.
                    var remessa = ObterRemessa(empresaDoContrato, contratoBancario, acaoDaRemessa);

                    if (remessa == null)
                    {
                        LogDeErroServico?.Invoke(string.Format("Nenhuma remessa do tipo [{0}] gerada para o contrato [{1} - {2}]", acaoDaRemessa, contratoBancario.Codigo, contratoBancario.Descricao), null);
                        continue;
                    }

                    var remessaArquivos = new List<RemessaCobrancaArquivo>();

                    remessaId = remessa.Codigo;
                    // The return value is always true, so only an exception signals failure.
                    Processar(remessa, remessaArquivos);

                    // Reloaded so the log shows the number of slips left after the dropped ones
                    // were deleted.
                    remessa = ObterPor(remessa.Codigo, true);
                    LogDeErroServico?.Invoke(string.Format("Remessa nº [{0}] com um total de boletos [{1}] gerada para o contrato [{2} - {3}] ", remessa.SequenciaRemessa, remessa.Boletos.Count, contratoBancario.Codigo, contratoBancario.Descricao), null);

                    if (!remessa.Arquivos.Any())
                        continue;

                    // Only the first file is logged, even when the batch produced one per
                    // modality.
                    var remessaArquivoAutomatico = remessaArquivos.FirstOrDefault();

                    if (remessaArquivoAutomatico == null)
                        continue;

                    LogDeErroServico?.Invoke(string.Format("Arquivo [{0}] da remessa nº [{1}] salvo com sucesso", remessaArquivoAutomatico.ArquivoCobranca.Nome, remessa.SequenciaRemessa), null);
                }
            }
            catch (Exception ex)
            {
                // The message names the batch only after one has been created in this run.
                var msgRetorno = remessaId > 0 ? string.Format("Erro: [{0}] ao processar a remessa nº [{1}] para o contrato [{2} - {3}]", ex.Message, remessaId, contratoBancario.Codigo, contratoBancario.Descricao) : string.Format("Erro: [{0}] ao gerar remessa para o contrato [{1} - {2}]", ex.Message, contratoBancario.Codigo, contratoBancario.Descricao);

                LogDeErroServico?.Invoke(msgRetorno, ex);

                // A batch this run created and could not process is removed, so it holds no slips for the next run.
                var remessaCriada = remessaId > 0 ? _todasAsRemessaCobranca.ObterPor(remessaId) : null;
                // Only a batch still EmAberto is removed. A processed batch and its files stay in
                // place.
                if (remessaCriada?.StatusEnum == RemessaCobrancaStatusEnum.EmAberto)
                    Remover(remessaCriada);

                // The first failure stops the remaining actions and is thrown again with the
                // logged message.
                throw new Exception(msgRetorno);
            }
        }

        /// <summary>
        /// Distinct codes of the actions flagged for automatic processing, in the order they first
        /// appear on the contract.
        /// </summary>
        private static List<string> ObterAcoesRemessaProcessamentoAutomatico(ContratoBancario contratoBancario)
        {
            var listaCodigoOcorrencia = contratoBancario.AcoesDaRemessa.Where(x => x.ProcessamentoAutomatico).GroupBy(a => a.OcorrenciaCodigo)
                .Select(x => x.Key).ToList();

            // Action 01 always runs first when the contract has it configured, even when it is not
            // flagged for automatic processing.
            if (listaCodigoOcorrencia.Exists(x => x == AcaoDaRemessa01Remessa))
                return listaCodigoOcorrencia;

            // The first configured action with that code, whatever its automatic flag.
            var remessaConfigurada = contratoBancario.AcoesDaRemessa.FirstOrDefault(x => x.OcorrenciaCodigo == AcaoDaRemessa01Remessa);

            if (remessaConfigurada != null)
                listaCodigoOcorrencia.Insert(0, remessaConfigurada.OcorrenciaCodigo);

            return listaCodigoOcorrencia;
        }

        /// <summary>
        /// Builds a slip filter from the statuses of every action with this code, queries the free
        /// slips, and creates a batch from them. It returns null when none are found.
        /// </summary>
        private RemessaCobranca ObterRemessa(EmpresaLocal empresaDoContrato, ContratoBancario contratoBancario, string codigoAcaoDaRemessa)
        {
            var acoesDaRemessa = contratoBancario.AcoesDaRemessa.Where(x => x.OcorrenciaCodigo == codigoAcaoDaRemessa).ToList();

            var status = new List<int>();
            // An action code configured several times contributes the status of each
            // configuration.
            acoesDaRemessa.ForEach(acaoStatus => status.Add(acaoStatus.Status));

            // Due date from today. Issue date from today minus DiaBuscaDocumento days, for example
            // 5 days back when it is 5.
            var filtro = new FiltroBoletoCobranca
            {
                StatusIds = status,
                ContratoId = contratoBancario.Codigo,
                VencimentoInicio = DateTime.Today,
                EmissaoInicio = Math.Abs(empresaDoContrato.DiaBuscaDocumento) > 0 ? DateTime.Today.AddDays(-empresaDoContrato.DiaBuscaDocumento) : DateTime.Today
            };

            // Slips that are awaiting settlement are searched with no due-date or issue-date
            // limits.
            if (status.Contains(StatusDeBoletoEnum.EmitidoAguardandoLiquidacao.To<int>()))
            {
                filtro.VencimentoInicio = null;
                filtro.VencimentoFinal = null;
                filtro.EmissaoInicio = null;
                filtro.EmissaoInicio = null;
            }

            // Open slips drop the issue-date limit and keep the due date from today on.
            if (status.Contains(StatusDeBoletoEnum.EmAberto.To<int>()))
            {
                filtro.EmissaoInicio = null;
                filtro.EmissaoInicio = null;
            }

            // The query is capped at 10000 rows, and slips already in open batches are left out.
            var remessaBoletoDisponiveisParaRemessa = ObterBoletoDisponivelParaRemessa(filtro);

            if (remessaBoletoDisponiveisParaRemessa.Count == 0)
            {
                return null;
            }

            // MinValue and zero mean that the batch sets no due date and no discount.
            return AdicionarRemessa(remessaBoletoDisponiveisParaRemessa, codigoAcaoDaRemessa, contratoBancario, DateTime.MinValue, 0);
        }

        #region Campos

        /// <summary>
        /// The action code that ObterAcoesRemessaProcessamentoAutomatico puts first.
        /// </summary>
        private const string AcaoDaRemessa01Remessa = "01";
        /// <summary>
        /// Compared against the upper-cased layout name.
        /// </summary>
        private const string SufixoLayoutDebito = "DEBITO";
        /// <summary>
        /// Page size for the open-batch lookup in ObterBoletoDisponivelParaRemessa.
        /// </summary>
        private const int TamanhoPaginacaoBuscaId = 3000;
        private static readonly ILog Log = LogFactory.GetLog<ServicoDeRemessaDeCobranca>();
        /// <summary>
        /// Matched with Contains against the error text of each SAP document.
        /// </summary>
        private const string CodigoErroAlteracaoVencimento = "1029";

        #endregion

    }
}
