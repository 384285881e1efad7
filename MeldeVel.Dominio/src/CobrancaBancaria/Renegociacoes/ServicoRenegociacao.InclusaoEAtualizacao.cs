/*
 * Saves a renegotiation with its instalments, proposals and proposal split rows inside one
 * transaction, and reads instalments and proposals back with optional display labels. An insert
 * writes the header first and uses the id it returns as the foreign key for every child row. An
 * update loads the stored version, then adds, updates and removes instalments and proposals by
 * matching Codigo values. Each change is turned into field-level log entries that are gathered in
 * one list and saved once at the end, stamped with the current database name.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Ocorrencias;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.LogsCadastro;
using MeldeVel.Dominio.Sbo.Vendedores;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Tipos.LogsCadastro;

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes
{
    public partial class ServicoRenegociacao : IServicoRenegociacao
    {
        #region METODOS PRIVADOS

        /// <summary>Método que realiza a inclusão de uma nova renegociação.
        /// Faz primeiro a inclusão na tabela de Renegociacao, depois pega
        /// o código da propria renegociacao criada para inserir os valores nas
        /// tabelas de RenegociacaoParcela e O.Historico.</summary>
        /// <param name="renegociacao">Objeto do tipo Renegociacao contendo os dados para ser inserido no banco de dados.</param>
        private void AdicionarRenegociacao(Renegociacao renegociacao)
        {
            // Every write below runs in this transaction, so a failure in any child insert leaves
            // the header unsaved too.
            using (IControleDeTransacao transacao = _controleDeTransacao.Crie())
            {
                // A new renegotiation always starts as awaiting approval, whatever status the
                // caller set.
                renegociacao.Status = StatusRenegociacaoEnum.AguardandoAprovacao;
                // Passes the date through the "ddMMyyyy" text pattern and back; that pattern
                // carries only day, month and year.
                renegociacao.Data = renegociacao.Data.ConverteDataParaString("ddMMyyyy").ConverteStringParaData();

                // Adiciona inicialmente as informações da renegociação.
                int renegociacaoId = _todasAsRenegociacao.Adicionar(renegociacao);
                // The history entry is built only after the header insert because it needs the
                // generated id in its text and its RenegociacaoId.
                renegociacao.Historicos.Add(new RenegociacaoHistorico
                {
                    DataProcesso = System.DateTime.Now,
                    UsuarioProcesso = _usuarioConectado.UserName,
                    OrigemOcorrenciaEnum = RenegociacaoOrigemOcorrenciaEnum.InclusaoDaRenegociacao,
                    Ocorrencia = $"Inclusão da renegociação [{renegociacaoId}] realizada pelo usuário [{_usuarioConectado.UserName}]",
                    RenegociacaoId = renegociacaoId
                });

                // The null-conditional skips the loop when there are no instalments; each one gets
                // the new header id as its foreign key before the bulk insert.
                renegociacao.ParcelaRenegociadas?.ForEach(
                    c => c.RenegociacaoId = renegociacaoId);
                _todasAsParcelaRenegociada.Adicionar(renegociacao.ParcelaRenegociadas);
                _todasAsRenegociacaoHistorico.Incluir(renegociacao.Historicos);

                // Writing the generated id back lets the caller see the Codigo of the row just
                // created.
                renegociacao.Codigo = renegociacaoId;
                renegociacao.Propostas?.ForEach(proposta =>
                {
                    proposta.RenegociacaoId = renegociacaoId;
                });

                // When any proposal has split rows, proposals are inserted one at a time, because
                // each insert's returned id becomes the PropostaId of its split rows; otherwise
                // all proposals go in as one batch.
                if (renegociacao.Propostas.Exists(p => p.ParcelasRateio.Count > 0))
                {
                    renegociacao.Propostas?.ForEach(proposta =>
                    {
                        proposta.RenegociacaoId = renegociacaoId;
                        int propostaId = _todasAsRenegociacaoProposta.Adiconar(proposta);
                        proposta.ParcelasRateio.ForEach(p => p.PropostaId = propostaId);
                        _todasAsRenegociacaoParcelaRateio.Adicionar(proposta.ParcelasRateio);
                    });
                    // Both exit paths call Complete before the using block ends, so the early
                    // return still commits.
                    transacao.Complete();
                    return;
                }
                _todasAsRenegociacaoProposta.Adicionar(renegociacao.Propostas);

                transacao.Complete();
            }
        }

        /// <summary>Método que realiza as alterações necessárias de uma renegociação.
        /// Terá que ver o que for diferente para poder salva-las.</summary>
        /// <param name="renegociacao">Objeto do tipo Renegociacao contendo os dados para ser inserido no banco de dados.</param>
        public void AtualizarRenegociacao(Renegociacao renegociacao)
        {
            // The stored version is read before the transaction opens and serves as the baseline
            // for every comparison below.
            Renegociacao renegociacaoBanco = ObterRenegociacaoPor(renegociacao.Codigo, false);
            // Collects log entries from the header and all six child steps so they are saved
            // together once.
            List<LogCadastro> listaParaLog = new List<LogCadastro>();

            using (IControleDeTransacao transacao = _controleDeTransacao.Crie())
            {
                // The history entry uses the incoming Codigo, since an update keeps its existing
                // id.
                renegociacao.Historicos.Add(new RenegociacaoHistorico
                {
                    DataProcesso = System.DateTime.Now,
                    UsuarioProcesso = _usuarioConectado.UserName,
                    OrigemOcorrenciaEnum = RenegociacaoOrigemOcorrenciaEnum.AtualizacaoDaRenegociacao,
                    Ocorrencia = $"Atualização da renegociação [{renegociacao.Codigo}] realizada pelo usuário [{_usuarioConectado.UserName}]",
                    RenegociacaoId = renegociacao.Codigo
                });

                // Any update sends the renegotiation back to awaiting approval; this is set before
                // the comparison, so a status change shows up in the log.
                renegociacao.Status = StatusRenegociacaoEnum.AguardandoAprovacao;
                // Compares public properties with the stored copy, leaving out
                // FormaDePagamentoProposta.
                List<LogCadastro> logsRenegociacao = renegociacao.PropriedadePublicaDiferente<Renegociacao>(renegociacaoBanco, "FormaDePagamentoProposta");
                logsRenegociacao.ForEach(parcela =>
                {
                    parcela.Objeto = renegociacao.Codigo.ToString();
                    // Keeps the original class in the field text and files the entry under
                    // "Renegociacao"; an entry with Classe "X" and Campo "Valor" becomes Campo "X
                    // => Valor".
                    parcela.Campo = $"{parcela.Classe} => {parcela.Campo}";
                    parcela.Classe = "Renegociacao";
                });
                listaParaLog.AddRange(logsRenegociacao);
                _todasAsRenegociacao.Atualizar(renegociacao);

                // Instalments, then proposals, each go through add, update and remove; every step
                // matches incoming and stored rows by Codigo.
                RenegociacaoParcelasAdicionar(renegociacao, renegociacaoBanco, listaParaLog);
                RenegociacaoParcelasAtualizar(renegociacao, renegociacaoBanco, listaParaLog);
                RenegociacaoParcelasRemover(renegociacao, renegociacaoBanco, listaParaLog);

                RenegociacaoPropostaAdicionar(renegociacao, renegociacaoBanco, listaParaLog);
                RenegociacaoPropostaAtualizar(renegociacao, renegociacaoBanco, listaParaLog);
                RenegociacaoPropostaRemover(renegociacao, renegociacaoBanco, listaParaLog);

                _todasAsRenegociacaoHistorico.Incluir(renegociacao.Historicos);
                SalvarLogSeNecessario(listaParaLog);

                transacao.Complete();
            }
        }

        /// <summary>
        /// Does nothing on an empty list; otherwise every entry gets the current database name as
        /// its Ambiente before the insert.
        /// </summary>
        private void SalvarLogSeNecessario(List<LogCadastro> listaParaLog)
        {
            if (!listaParaLog.Any()) return;

            listaParaLog.ForEach(f => f.Ambiente = _bancoDeDadosAddon.BancoDeDados);
            _servicoLogCadastro.Incluir(listaParaLog);
        }


        private void RenegociacaoParcelasAdicionar(Renegociacao renegociacao, Renegociacao renegociacaoBanco, List<LogCadastro> listaParaLog)
        {
            // Sets the foreign key on every incoming instalment, including ones that already exist
            // and are later passed to the update step.
            renegociacao.ParcelaRenegociadas.ForEach(
                c => c.RenegociacaoId = renegociacao.Codigo);

            IEnumerable<int> codigosParcelasRenegociadas = renegociacaoBanco.ParcelaRenegociadas.Select(c => c.Codigo);
            // New instalments are those whose Codigo is absent from the stored set: stored {1, 2}
            // and incoming {1, 3} gives {3}.
            List<RenegociacaoParcela> parcelasAInserir = renegociacao.ParcelaRenegociadas
                .Where(c => !codigosParcelasRenegociadas.Contains(c.Codigo))
                .ToList();

            // Log entries for the new rows are computed against the stored instalments, matched by
            // Codigo.
            var logsParcelas = parcelasAInserir.ObterDiferentesParaLog<RenegociacaoParcela>(renegociacaoBanco.ParcelaRenegociadas, (x, y) => x.Codigo == y.Codigo);
            logsParcelas.ForEach(parcela =>
            {
                parcela.Objeto = renegociacao.Codigo.ToString();
                parcela.Campo = $"{parcela.Classe} => {parcela.Campo}";
                parcela.Classe = "Renegociacao";
            });
            listaParaLog.AddRange(logsParcelas);

            // Runs even when no instalment is new, so the repository receives an empty list in
            // that case.
            _todasAsParcelaRenegociada.Adicionar(parcelasAInserir);
        }

        private void RenegociacaoParcelasAtualizar(Renegociacao renegociacao, Renegociacao renegociacaoBanco, List<LogCadastro> listaParaLog)
        {
            IEnumerable<int> codigosParcelasRenegociadas = renegociacaoBanco.ParcelaRenegociadas.Select(c => c.Codigo);
            // Keeps only instalments that already exist in storage; stored {1, 2} and incoming {1,
            // 3} gives {1}.
            List<RenegociacaoParcela> parcelasAInserirOuAtualizar = renegociacao.ParcelaRenegociadas
                .Where(c => codigosParcelasRenegociadas.Contains(c.Codigo))
                .ToList();

            // Narrows the matching rows to those the helper reports as different from their stored
            // counterpart; when none differ, nothing is logged or written.
            var parcelasAtualizadas = parcelasAInserirOuAtualizar.ObterDiferentesPor(renegociacaoBanco.ParcelaRenegociadas, (x, y) => x.Codigo == y.Codigo);
            if(!parcelasAtualizadas.Any()) return;

            var logsParcelas = parcelasAtualizadas.ObterDiferentesParaLog<RenegociacaoParcela>(renegociacaoBanco.ParcelaRenegociadas, (x, y) => x.Codigo == y.Codigo);
            logsParcelas.ForEach(parcela =>
            {
                parcela.Objeto = renegociacao.Codigo.ToString();
                parcela.Campo = $"{parcela.Classe} => {parcela.Campo}";
                parcela.Classe = "Renegociacao";
            });
            listaParaLog.AddRange(logsParcelas);

            // Only the rows that changed are sent to the repository.
            _todasAsParcelaRenegociada.Atualizar(parcelasAtualizadas);
        }

        private void RenegociacaoParcelasRemover(Renegociacao renegociacao, Renegociacao renegociacaoBanco, List<LogCadastro> listaParaLog)
        {
            // The direction is reversed here: stored rows are checked against the incoming codes,
            // so stored {1, 2} and incoming {1, 3} marks 2 as obsolete.
            IEnumerable<int> codigosParcelasRenegociadas = renegociacao.ParcelaRenegociadas.Select(c => c.Codigo);
            var parcelasObsoletas = renegociacaoBanco.ParcelaRenegociadas.Where(c => !codigosParcelasRenegociadas.Contains(c.Codigo)).ToList();
            if(!parcelasObsoletas.Any()) return;

            // The obsolete rows are compared with the incoming list, where none of them appear by
            // Codigo.
            var logsParcelas = parcelasObsoletas.ObterDiferentesParaLog<RenegociacaoParcela>(renegociacao.ParcelaRenegociadas, (x, y) => x.Codigo == y.Codigo);
            logsParcelas.ForEach(parcela =>
            {
                parcela.Objeto = renegociacao.Codigo.ToString();
                parcela.Campo = $"{parcela.Classe} => {parcela.Campo}";
                parcela.Classe = "Renegociacao";
            });

            listaParaLog.AddRange(logsParcelas);
            // The stored objects are passed for deletion, because the incoming object no longer
            // contains them.
            _todasAsParcelaRenegociada.RemoverPor(parcelasObsoletas);
        }

        private void RenegociacaoPropostaAdicionar(Renegociacao renegociacao, Renegociacao renegociacaoBanco, List<LogCadastro> listaParaLog)
        {
            // Every incoming proposal gets the header id before new ones are picked out, so rows
            // added below carry the foreign key.
            renegociacao.Propostas.ForEach(c => c.RenegociacaoId = renegociacao.Codigo);
            IEnumerable<int> propostaParaAdicionarIds = renegociacaoBanco.Propostas.Select(c => c.Codigo);
            List<RenegociacaoProposta> propostaAAdicionar = renegociacao.Propostas.Where(c => !propostaParaAdicionarIds.Contains(c.Codigo)).ToList();
            if(!propostaAAdicionar.Any()) return;

            // The comparison baseline is an empty list, so none of the new proposals has a stored
            // match.
            var logsProposta = propostaAAdicionar.ObterDiferentesParaLog(new List<RenegociacaoProposta>(), (x, y) => x.Codigo == y.Codigo);
            logsProposta.ForEach(proposta =>
            {
                proposta.Objeto = renegociacao.Codigo.ToString();
                proposta.Campo = $"{proposta.Classe} => {proposta.Campo}";
                proposta.Classe = "Renegociacao";
            });

            listaParaLog.AddRange(logsProposta);

            // Same branching as the insert path: with split rows present, each proposal is
            // inserted alone to obtain the id its split rows need.
            if (propostaAAdicionar.Exists(p => p.ParcelasRateio.Count > 0))
            {
                propostaAAdicionar.ForEach(proposta =>
                {
                    int propostaId = _todasAsRenegociacaoProposta.Adiconar(proposta);
                    proposta.ParcelasRateio.ForEach(p => p.PropostaId = propostaId);
                    _todasAsRenegociacaoParcelaRateio.Adicionar(proposta.ParcelasRateio);
                });
                return;
            }
            _todasAsRenegociacaoProposta.Adicionar(propostaAAdicionar);
        }

        private void RenegociacaoPropostaAtualizar(Renegociacao renegociacao, Renegociacao renegociacaoBanco, List<LogCadastro> listaParaLog)
        {
            IEnumerable<int> propostaParaAtualizarIds = renegociacaoBanco.Propostas.Select(c => c.Codigo);
            // Keeps the incoming proposals whose Codigo exists in storage.
            List<RenegociacaoProposta> propostaAAtualizar = renegociacao.Propostas.Where(c => propostaParaAtualizarIds.Contains(c.Codigo)).ToList();

            // Despite its name, this holds proposals, not log entries: the existing ones that
            // differ from storage, which are both logged and updated.
            var logsProposta = propostaAAtualizar.ObterDiferentesPor(renegociacaoBanco.Propostas, (x, y) => x.Codigo == y.Codigo);
            if(!logsProposta.Any()) return;

            var logs = logsProposta.ObterDiferentesParaLog<RenegociacaoProposta>(renegociacaoBanco.Propostas, (x, y) => x.Codigo == y.Codigo);
            logs.ForEach(proposta =>
            {
                proposta.Objeto = renegociacao.Codigo.ToString();
                proposta.Campo = $"{proposta.Classe} => {proposta.Campo}";
                proposta.Classe = "Renegociacao";
            });

            listaParaLog.AddRange(logs);

            // When any changed proposal has split instalments, its split rows are deleted and
            // reinserted under the same proposal id. The proposal rows are updated in either case.
            if (logsProposta.Exists(p => p.ParcelasRateio.Count > 0))
            {
                _todasAsRenegociacaoParcelaRateio.RemoverPor(logsProposta.Select(p => p.Codigo).ToList());

                logsProposta.ForEach(proposta =>
                {
                    // An existing proposal already has its id, so Codigo serves directly as the
                    // PropostaId of the reinserted split rows.
                    proposta.ParcelasRateio.ForEach(p => p.PropostaId = proposta.Codigo);
                    _todasAsRenegociacaoParcelaRateio.Adicionar(proposta.ParcelasRateio);
                });
            }
            _todasAsRenegociacaoProposta.Atualizar(logsProposta);
        }

        private void RenegociacaoPropostaRemover(Renegociacao renegociacao, Renegociacao renegociacaoBanco, List<LogCadastro> listaParaLog)
        {
            IEnumerable<int> propostaParaRemoverIds = renegociacao.Propostas.Select(c => c.Codigo);
            // Stored proposals missing from the incoming list are the ones to delete.
            List<RenegociacaoProposta> propostaARemover = renegociacaoBanco.Propostas.Where(c => !propostaParaRemoverIds.Contains(c.Codigo)).ToList();
            if(!propostaARemover.Any()) return;

            var logsProposta = propostaARemover.ObterDiferentesParaLog<RenegociacaoProposta>(renegociacao.Propostas, (x, y) => x.Codigo == y.Codigo);
            logsProposta.ForEach(proposta =>
            {
                proposta.Objeto = renegociacao.Codigo.ToString();
                proposta.Campo = $"{proposta.Classe} => {proposta.Campo}";
                proposta.Classe = "Renegociacao";
            });

            listaParaLog.AddRange(logsProposta);

            // Split rows are deleted by proposal code before the proposals themselves, so child
            // rows go first.
            _todasAsRenegociacaoParcelaRateio.RemoverPor(propostaARemover.Select(p => p.Codigo).ToList());
            _todasAsRenegociacaoProposta.RemoverPor(propostaARemover);
        }
        #endregion METODOS PRIVADOS

        #region METODOS PUBLICOS

        /// <summary>
        /// Reads the instalments of one renegotiation and fills their display labels only when
        /// preencherCombos is true.
        /// </summary>
        public List<RenegociacaoParcela> ObterParcelaRenegociadaPor(int renegociacaoId, bool preencherCombos = false)
        {
            var parcelas = _todasAsParcelaRenegociada.ObterPor(renegociacaoId);
            PreencherCombosParcelaRenegociada(parcelas, preencherCombos);
            return parcelas;
        }

        public void PreencherCombosParcelaRenegociada(List<RenegociacaoParcela> parcelas, bool preencherCombos)
        {
            // Skips all lookups when the list is empty or labels are not requested, and leaves the
            // label properties untouched.
            if (!parcelas.Any() || preencherCombos == false)
                return;

            // Each lookup list is loaded once before the loop, so the number of reads does not
            // grow with the number of instalments.
            List<EmpresaLocal> empresasLocais = _servicoDeEmpresaLocal.ObterPor(parcelas.Select(c => c.EmpresaId).ToList());
            // Only receiving payment methods of the boleto kind are loaded, so an instalment using
            // any other method gets an empty label.
            var formasDePagamento = _todasAsFormasDePagamento.ObterPorTipo(TiposDaFormaDePagamento.Recebimento, MeiosDaFormaDePagamento.Boleto);
            var tiposDeDocumentos = ObterTiposDocumento();
            var todosOsContratos = _todosOsContratoBancario.ObterTodos();
            var vendedoresLista = _todosOsVendedoresSap.ObterTodos();

            parcelas.ForEach(parcela =>
            {
                // Each label is matched by code with FirstOrDefault; a code with no match leaves
                // that label as an empty string rather than null.
                var empresa = empresasLocais.FirstOrDefault(c => c.Codigo == parcela.EmpresaId);
                // Branches come from the in-memory field _listaDeFilial, not from a query made
                // here.
                var filial = _listaDeFilial.FirstOrDefault(f => f.Codigo == parcela.FilialId);
                var formaDePagamento = formasDePagamento.FirstOrDefault(c => c.Codigo == parcela.FormaDePagamento);
                var tipoDocumento = tiposDeDocumentos.FirstOrDefault(t => t.Key == parcela.TipoDocumento);
                var contratoBanco = todosOsContratos.FirstOrDefault(c => c.Codigo == parcela.ContratoId);
                var vendedor = vendedoresLista.FirstOrDefault(c => c.Codigo == parcela.CodigoVendedor);

                // Labels take the form "code - name", for example a company with Codigo 12
                // produces "12 - " followed by its name.
                parcela.EmpresaCombo = empresa != null ? $"{empresa.Codigo} - {empresa.NomeDaEmpresa}" : string.Empty;
                parcela.FilialCombo = filial != null ? $"{filial.Codigo} - {filial.NomeDaEmpresa}" : string.Empty;
                parcela.FormaDePagamentoCombo = formaDePagamento != null ? $"{formaDePagamento.Codigo} - {formaDePagamento.Descricao}" : string.Empty;
                // A document type with no match yields a default entry, whose null Value the ??
                // turns into an empty string.
                parcela.TipoDocumentoCombo = tipoDocumento.Value ?? string.Empty;
                parcela.ContratoCombo = contratoBanco != null ? $"{contratoBanco.Codigo} - {contratoBanco.Descricao}" : string.Empty;
                parcela.VendedorCombo = vendedor != null ? $"{vendedor.Codigo} - {vendedor.Nome}" : string.Empty;
            });
        }

        /// <summary>
        /// Reads the proposals of one renegotiation and passes them to PreencherCombosPropostas
        /// with the same flag before returning them.
        /// </summary>
        public List<RenegociacaoProposta> ObterPropostasPor(int renegociacaoId, bool preencherCombos = false)
        {
            List<RenegociacaoProposta> listaRenegociacaoProposta = _todasAsRenegociacaoProposta.ObterPor(renegociacaoId);
            PreencherCombosPropostas(listaRenegociacaoProposta, preencherCombos);
            return listaRenegociacaoProposta;
        }
        #endregion
    }
}
