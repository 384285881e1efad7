/*
 * Automatically matches card sale movements to receipt lines and then persists the result.
 * ValidaConciliacaoAutomaticaDeVenda groups movements by consolidator and contract, sets the
 * shared collection and status filters for each group, and queries receipts once per group. It
 * then stamps each movement with the receipt whose instalment value is closest to its own.
 * ProcessarConciliacaoDeVenda runs afterwards, inside one transaction, and routes each movement
 * type to its own handler. For sales, the handler copies the movement's bank and summary data onto
 * the receipt linked by ComprovanteDeCartaoLinhaId, logs it, writes it and saves the movements.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ComprovantesDeCartao.Filtro;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.FiliaisDoContrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.Conciliacao;
using MeldeVel.Infra.Conciliacao.Arquivos;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using ContratoModel = MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ContratoDeCartaoDeCredito;
using ContratoEnumsModel = MeldeVel.Dominio.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao
{
    public partial class ServicoDeMovimentoDeCartao : IServicoDeMovimentoDeCartao
    {
        /// <summary>
        /// Returns only the movements for which a receipt was found, as the same instances passed
        /// in, with their identification fields filled in. Movements in a group whose query returns
        /// no receipts, or with no receipt matching their own keys, are left out and unchanged.
        /// </summary>
        public List<MovimentoDeCartao> ValidaConciliacaoAutomaticaDeVenda(List<MovimentoDeCartao> movimentos
                                                                        , int filialFiltro = 0)
        {
            // These four filters are instance fields, not locals. The list holds their references,
            // so the properties reassigned for each contract group below are what the query at the
            // end of that group sees.
            var filtros = new List<IFiltroComprovanteDeCartao>()
            {
                _filtroComprovanteDeCartaoPorColecao
                , _filtroComprovanteDeCartaoPorStatusBaixa
                , _filtroComprovanteDeCartaoPorStatusCancelado
                , _filtroComprovanteDeCartaoPorStatusReconhecimento
            };

            var retorno = new List<MovimentoDeCartao>();

            // Distinct contract codes, so all contracts are loaded in one call rather than once
            // per group.
            var idsDosContratos = movimentos.GroupBy(x => x.ContratoCodigo)
                                            .Select(x => x.Key)
                                            .ToList();

            var contratos = _servicoDeContratoDeCartaoDeCredito.ObterPor(idsDosContratos.ToArray(), false);
            var consolidadores = _todosConsolidadorDeCartao.ObterTodos();

            foreach (var grupoConsolidador in movimentos.GroupBy(x => x.ConsolidadorCodigo))
            {
                // An unknown consolidator or contract code falls back to a new default instance,
                // so the flag reads below never run on null.
                var consolidador = consolidadores.FirstOrDefault(x => x.Codigo == grupoConsolidador.Key)
                                   ?? new ConsolidadorDeCartao();

                foreach (var grupoContrato in grupoConsolidador.GroupBy(x => x.ContratoCodigo))
                {
                    var contratoDeCartao = contratos.FirstOrDefault(x => x.Codigo == grupoContrato.Key) ?? new ContratoModel();
                    var listaNrComprovantes = new List<string>();
                    var listaNrParcelas = new List<string>();
                    var listaDeDatas = new List<DateTime>();
                    var listaDeFiliais = new List<int>();

                    // A positive filialFiltro restricts the query to that single branch. The
                    // movement loop below then skips adding the movements' own branches.
                    if (filialFiltro > 0)
                        listaDeFiliais.Add(filialFiltro);

                    // Without a branch filter, a consolidated contract searches every branch
                    // linked to it, not just the branches the movements came from.
                    if (contratoDeCartao.ConciliacaoConsolidada && filialFiltro == 0)
                    {
                        var filiais = _todasAsFilialDoContrato.ObterPor(grupoContrato.Key);
                        filiais.ForEach(f => listaDeFiliais.Add(f.FilialId));
                    }

                    var movimentosDoGrupo = grupoContrato.ToList();
                    movimentosDoGrupo.ForEach(c =>
                    {
                        var nrComprovante = ObterComprovante(c, contratoDeCartao);
                        if (!listaNrComprovantes.Contains(nrComprovante))
                            listaNrComprovantes.Add(nrComprovante);

                        // Leading zeros are removed ("003" becomes "3"), matching the trimmed
                        // parcela that ObterComprovantesDoMovimento later compares against.
                        if (!listaNrParcelas.Contains(c.NumeroDaParcela.TrimStart('0')))
                            listaNrParcelas.Add(c.NumeroDaParcela.TrimStart('0'));

                        // When the consolidator skips date validation, the date list stays empty.
                        // ObterComprovantesDoMovimento also ignores dates in that case.
                        if (!consolidador.NaoValidarDataNaConciliacao && !listaDeDatas.Contains(c.DataDaTransacao))
                            listaDeDatas.Add(c.DataDaTransacao);

                        if (!listaDeFiliais.Contains(c.FilialId) && filialFiltro == 0)
                            listaDeFiliais.Add(c.FilialId);
                    });

                    _filtroComprovanteDeCartaoPorColecao.Parcelas = listaNrParcelas;
                    _filtroComprovanteDeCartaoPorColecao.Comprovantes = listaNrComprovantes;
                    _filtroComprovanteDeCartaoPorColecao.DatasDeDocumento = listaDeDatas;
                    _filtroComprovanteDeCartaoPorColecao.Filiais = listaDeFiliais;
                    // Convert.ToInt32(false) is 0, so the query asks for receipts whose cancelled,
                    // recognised and written-off flags are all 0.
                    _filtroComprovanteDeCartaoPorStatusCancelado.Cancelado = Convert.ToInt32(false);
                    _filtroComprovanteDeCartaoPorStatusReconhecimento.Reconhecido = Convert.ToInt32(false);
                    _filtroComprovanteDeCartaoPorStatusBaixa.Baixado = Convert.ToInt32(false);
                    _filtroComprovanteDeCartaoPorColecao.UsarDataDaTransacao = contratoDeCartao.UsarDataTransacaoCartao;
                    _filtroComprovanteDeCartaoPorColecao.OrigemNumeroDoComprovante = contratoDeCartao.OrigemNumeroDoComprovanteEnum;

                    // One query per consolidator and contract group. It returns the whole
                    // candidate pool, which is then split per movement.
                    var comprovantesDeCartaoDoSap = _todosComprovanteDeCartaoDoSap.ObterPor(filtros.ToArray());
                    if (!comprovantesDeCartaoDoSap.Any())
                        continue;

                    // Each movement is matched separately against the group's pool, because the
                    // query matched on lists of numbers, instalments and dates rather than on
                    // combinations of them.
                    foreach (var movimento in movimentosDoGrupo)
                    {
                        // The false argument selects matching by the contract's receipt number
                        // rather than by the NSU document.
                        var comprovantes = ObterComprovantesDoMovimento(comprovantesDeCartaoDoSap, movimento
                                                                      , contratoDeCartao, consolidador
                                                                      , false);
                        if (!comprovantes.Any())
                        {
                            continue;
                        }

                        // Several candidates can share number, instalment and date. The
                        // value-based choice picks one of them.
                        var comprovante = ObterComprovanteDoMovimento(movimento, comprovantes);
                        movimento.CodigoDoParceiro = comprovante.CodigoDoParceiro;
                        movimento.NomeDoParceiro = comprovante.NomeDoParceiro;
                        movimento.ComprovanteDeCartaoCodigo = comprovante.DocNumero;
                        movimento.ComprovanteDeCartaoLinhaId = comprovante.Id;
                        // Identificado is set to 1 and ConciliadoManual to 0. ProcessarVendas
                        // reads ConciliadoManual and, at 0, does not overwrite the receipt's
                        // Comprovante and Parcela.
                        movimento.Identificado = Convert.ToInt32(true);
                        movimento.ComprovanteDeCartaoValor = comprovante.ValorDaParcela;
                        movimento.ConciliadoManual = Convert.ToInt32(false);
                        retorno.Add(movimento);
                    }
                }
            }

            return retorno;
        }

        /// <summary>
        /// Picks the receipt whose ValorDaParcela is closest to the movement's ValorDaParcela plus
        /// TaxaDeAdministracao. Ties keep the earlier receipt because the comparison uses &gt;=.
        /// Example: 100 + 3 = 103 against receipts of 105, 102 and 104 gives differences of 2, 1
        /// and 1, so 102 is chosen. Id 0 on the running result means nothing has been chosen yet.
        /// An empty list returns a new blank receipt.
        /// </summary>
        private static ComprovanteDeCartaoSap ObterComprovanteDoMovimento(MovimentoDeCartao movimento, List<ComprovanteDeCartaoSap> comprovantesDoMovimento)
        {
            ComprovanteDeCartaoSap comprovanteParaRetorno = new ComprovanteDeCartaoSap();

            var valorDaParcelaDoMovimento = movimento.ValorDaParcela + movimento.TaxaDeAdministracao;
            decimal diferencaDeValor;

            diferencaDeValor = default(decimal);
            comprovantesDoMovimento.ForEach(
                comprovante =>
                {
                    if (comprovanteParaRetorno.Id == 0)
                    {
                        comprovanteParaRetorno = comprovante;
                        diferencaDeValor = Math.Abs(comprovante.ValorDaParcela - valorDaParcelaDoMovimento);
                    }
                    else
                    {
                        if (Math.Abs(comprovante.ValorDaParcela - valorDaParcelaDoMovimento) >= diferencaDeValor)
                            return;

                        diferencaDeValor = Math.Abs(comprovante.ValorDaParcela - valorDaParcelaDoMovimento);
                        comprovanteParaRetorno = comprovante;
                    }
                }
            );

            return comprovanteParaRetorno;
        }

        /// <summary>
        /// Narrows a batch of receipts to one movement's, on the keys the collection filter used: the NSU
        /// (porDocumentoNsu) or the number chosen by the contract's origin, the instalment, and the date unless the
        /// consolidator skips it.
        /// </summary>
        private List<ComprovanteDeCartaoSap> ObterComprovantesDoMovimento(List<ComprovanteDeCartaoSap> comprovantes, MovimentoDeCartao movimento, ContratoDeCartaoDeCredito contratoDeCartao, ConsolidadorDeCartao consolidador, bool porDocumentoNsu)
        {
            // In NSU mode the raw receipt number and untrimmed instalment are used. Otherwise the
            // contract-driven number from ObterComprovante and the zero-trimmed instalment are
            // used.
            var numero = porDocumentoNsu ? movimento.NumeroDoComprovante : ObterComprovante(movimento, contratoDeCartao);
            var parcela = porDocumentoNsu ? movimento.NumeroDaParcela : movimento.NumeroDaParcela.TrimStart('0');
            // The date check is skipped only outside NSU mode when the consolidator disables it.
            // The compared date comes from the transaction date or the document date, following
            // the contract's UsarDataTransacaoCartao.
            return comprovantes.Where(c => (porDocumentoNsu ? c.NumeroDoDocNsu == numero || c.Comprovante == numero
                       : (contratoDeCartao.OrigemNumeroDoComprovanteEnum == OrigemNumeroDoComprovanteEnum.NumeroComprovanteCartao ? c.NumeroComprovanteCartao : c.Comprovante) == numero)
                   && (c.Parcela == parcela || c.ParcelaLegado == parcela)
                   && ((!porDocumentoNsu && consolidador.NaoValidarDataNaConciliacao) || (contratoDeCartao.UsarDataTransacaoCartao ? c.DataTransacaoCartao : c.DataDoDocumento) == movimento.DataDaTransacao)).ToList();
        }

        /// <summary>True when the receipt's instalment differs from the movement's instalment plus administration fee.</summary>
        private static bool ValidarValoresDivergentes(MovimentoDeCartao movimento, ComprovanteDeCartaoSap comprovante) =>
            comprovante.ValorDaParcela != movimento.ValorDaParcela + movimento.TaxaDeAdministracao;

        /// <summary>
        /// Chooses the movement's identifier in priority order: a TID contract always uses
        /// NumeroTid; otherwise a VendaPor grouping uses NumeroDoComprovante; otherwise the
        /// contract picks authorization or receipt number. Surrounding whitespace is trimmed, and
        /// null becomes "".
        /// </summary>
        private string ObterComprovante(MovimentoDeCartao item, ContratoDeCartaoDeCredito contratoDeCartao)
        {
            string comprovante = contratoDeCartao?.IdentificarComprovantePorEnum == ConciliacaoDeCartao.Enums.TipoDeIdentificadorDeComprovanteEnum.NumeroDaAutorizacao
                ? item?.NumeroDaAutorizacao : item?.NumeroDoComprovante;

            if (item?.AgrupadorNaBaixa == Infra.Conciliacao.ConciliacaoDeCartao.Enums.TipoAgrupadorNaBaixaEnum.VendaPor)
                comprovante = item.NumeroDoComprovante;

            if (contratoDeCartao?.IdentificarComprovantePorEnum == ConciliacaoDeCartao.Enums.TipoDeIdentificadorDeComprovanteEnum.NumeroDoTid)
            {
                comprovante = item?.NumeroTid;
            }

            comprovante = comprovante?.TrimStart()
                .TrimEnd() ?? "";

            // Leading zeros are kept only when a contract is given and has
            // RemoverZeroEsquerdaComprovante off. A null contract also strips them.
            if (contratoDeCartao != null && !contratoDeCartao.RemoverZeroEsquerdaComprovante)
                return comprovante;

            // Strips leading zeros by round-tripping through long: "000123" becomes "123". Values
            // with letters, or values too large for long, fail to parse and stay as they are.
            if (long.TryParse(comprovante, out long retorno))
            {
                comprovante = retorno.ToString();
            }

            return comprovante;
        }

        public void ProcessarConciliacaoDeVenda(List<MovimentoDeCartao> movimentos, Action<string> progresso = null)
        {
            // All handlers share this one transaction. Complete is reached only if every handler
            // returns without throwing, so one failing group leaves the whole batch uncompleted.
            using (var transacao = _controleDeTransacao.Crie())
            {
                // Types without a case here, such as any type other than sales, cancellations,
                // chargebacks and adjustments, are skipped and their movements stay untouched.
                foreach (var grupoDeTipoDeMovimento in movimentos.GroupBy(x => x.TipoDeMovimentoEnum))
                {
                    switch (grupoDeTipoDeMovimento.Key)
                    {
                        case Enums.TipoDeMovimentoCartaoEnum.AjusteDebito:
                        case Enums.TipoDeMovimentoCartaoEnum.AjusteCredito:
                        case Enums.TipoDeMovimentoCartaoEnum.AjusteAluguel:
                            // This re-filter yields the same movements as the current group.
                            var movimentosAux = movimentos.Where(m => m.TipoDeMovimentoEnum == grupoDeTipoDeMovimento.Key).ToList();
                            ProcessarAjustesVenda(movimentosAux, progresso);
                            break;
                        case Enums.TipoDeMovimentoCartaoEnum.Cancelamento:
                        case Enums.TipoDeMovimentoCartaoEnum.ChargeBack:
                            var movimentosAux2 = movimentos.Where(m => m.TipoDeMovimentoEnum == grupoDeTipoDeMovimento.Key).ToList();
                            ProcessarCancelamentoVenda(movimentosAux2, progresso);
                            break;
                        case Enums.TipoDeMovimentoCartaoEnum.VendaCredito:
                        case Enums.TipoDeMovimentoCartaoEnum.VendaDebito:
                            var movimentosAux3 = movimentos.Where(m => m.TipoDeMovimentoEnum == grupoDeTipoDeMovimento.Key).ToList();
                            ProcessarVendas(movimentosAux3, progresso);
                            break;
                    }
                }

                transacao.Complete();
            }
        }

        /// <summary>
        /// Works per contract. Receipts are reloaded by the ComprovanteDeCartaoLinhaId values set
        /// during validation or manual matching, so a movement with no linked receipt is ignored.
        /// </summary>
        private void ProcessarVendas(List<MovimentoDeCartao> movimentos, Action<string> progresso = null)
        {
            foreach (var contratoGrupo in movimentos.GroupBy(m => m.ContratoCodigo))
            {
                var contrato = _servicoDeContratoDeCartaoDeCredito.ObterPor(contratoGrupo.Key);

                var comprovantesParaAtualizar = new List<ComprovanteDeCartaoSap>();
                var movimentosParaAtualizar = new List<MovimentoDeCartao>();
                var comprovantesLog = new List<ComprovanteDeCartaoLog>();

                var filtroComprovanteDeCartaoSap = new List<IFiltroComprovanteDeCartao>()
                {
                    _filtroComprovanteDeCartaoPorId
                };

                List<int> comprovantesId = new List<int>();
                var movimentosAux = movimentos.Where(m => m.ContratoCodigo == contratoGrupo.Key).ToList();
                movimentosAux.ForEach(m => comprovantesId.Add(m.ComprovanteDeCartaoLinhaId));

                // Reuses the shared by-id filter instance, overwriting the id list left by any
                // previous contract.
                _filtroComprovanteDeCartaoPorId.ListIds = comprovantesId;
                var comprovantesDeCartaoDoSap = _todosComprovanteDeCartaoDoSap.ObterPor(filtroComprovanteDeCartaoSap.ToArray());

                var comprovanteDeCartaoIds = comprovantesDeCartaoDoSap.Select(x => x.Id)
                    .ToList();
                // Loads the already persisted receipt rows for these ids. They decide below which
                // converted receipts are updated and which are inserted.
                var comprovantesDoBanco = _todosComprovanteDeCartao.ObterPor(comprovanteDeCartaoIds);
                using (var listaMovimentoDeCartao = movimentosAux.GetEnumerator())
                {
                    while (listaMovimentoDeCartao.MoveNext())
                    {
                        var movimento = listaMovimentoDeCartao.Current;
                        // The status is set before the receipt lookup. A movement without a
                        // matching receipt is changed only in memory, because it never joins
                        // movimentosParaAtualizar.
                        movimento.StatusEnum = Enums.StatusDoMovimentoDeCartaoEnum.Processado;

                        var comprovanteDeCartaoAux = comprovantesDeCartaoDoSap.FirstOrDefault(c => c.Id == movimento.ComprovanteDeCartaoLinhaId);
                        if (comprovanteDeCartaoAux == null)
                            continue;
                        comprovanteDeCartaoAux.MovimentoVendaId = movimento.Id;
                        comprovanteDeCartaoAux.Banco = movimento.Banco;
                        comprovanteDeCartaoAux.Agencia = movimento.Agencia;
                        comprovanteDeCartaoAux.ContaCorrente = movimento.ContaCorrente;
                        comprovanteDeCartaoAux.DataDeVencimento = Convert.ToDateTime(movimento.DataDeVencimento);
                        comprovanteDeCartaoAux.NumeroDoDocNsu = movimento.NumeroDoComprovante.MaxLength(20);
                        comprovanteDeCartaoAux.NumeroDoResumoDeVenda = movimento.NumeroDoResumo.ToString();
                        comprovanteDeCartaoAux.DataDoResumoDeVenda = movimento.DataDoResumo;
                        comprovanteDeCartaoAux.DataDoReconhecimento = DateTime.Today;
                        comprovanteDeCartaoAux.Reconhecido = Convert.ToInt32(true);
                        comprovanteDeCartaoAux.TipoDeAcaoEnum = TipoAcaoDeComprovanteDeCartaoEnum.ReconhecerVenda;
                        comprovanteDeCartaoAux.ConciliadoManual = movimento.ConciliadoManual;

                        // Manually reconciled movements also rewrite the receipt's number and
                        // zero-trimmed instalment with the movement's values. Automatic matches
                        // keep the receipt's own values.
                        if (movimento.ConciliadoManual == Convert.ToInt32(true))
                        {
                            comprovanteDeCartaoAux.Comprovante = ObterComprovante(movimento, contrato)
                                .MaxLength(20);
                            comprovanteDeCartaoAux.Parcela = movimento.NumeroDaParcela.TrimStart('0');
                        }

                        comprovantesParaAtualizar.Add(comprovanteDeCartaoAux);
                        movimentosParaAtualizar.Add(movimento);
                        comprovantesLog.Add(ObterComprovanteLog(comprovanteDeCartaoAux, "Conciliação da Venda realizada"));
                    }
                }

                progresso?.Invoke("Processando a conciliação de vendas do contrato [" + contrato.NumeroDoContrato + "]");
                // Logs are written before the receipt and movement writes, in the same
                // transaction.
                _todosComprovanteDeCartaoLog.Incluir(comprovantesLog);
                var comprovantesParaAtualizarConvertidos = ConverterParaComprovanteDeCartao(comprovantesParaAtualizar, comprovantesDoBanco);
                var idsComprovantesDoBanco = comprovantesDoBanco.Select(x => x.ComprovanteId).ToList();
                // Receipts whose ComprovanteId already exists in comprovantesDoBanco go to
                // Atualizar, and the remaining ones go to Incluir, despite the variable names.
                var comprovanteDeCartaoParaIncluir =
                    comprovantesParaAtualizarConvertidos.Where(x => idsComprovantesDoBanco.Contains(x.ComprovanteId)).ToArray();
                var comprovanteDeCartaoParaAtualizar =
                    comprovantesParaAtualizarConvertidos.Where(
                        x =>
                            !idsComprovantesDoBanco.Contains(x.ComprovanteId)).ToArray();
                _todosComprovanteDeCartao.Atualizar(comprovanteDeCartaoParaIncluir);
                _todosComprovanteDeCartao.Incluir(comprovanteDeCartaoParaAtualizar);
                _todosMovimentoDeCartao.Atualizar(movimentosParaAtualizar);
            }
        }

        /// <summary>
        /// Builds one log entry per receipt. The user is the literal "SERVIÇO" when
        /// ChamadoPeloServico is set, otherwise the connected user's name, and the origin is always
        /// the statement (Extrato).
        /// </summary>
        private ComprovanteDeCartaoLog ObterComprovanteLog(ComprovanteDeCartaoSap comprovanteDeCartao, string mensagemLog)
        {
            var comprovanteLog = new ComprovanteDeCartaoLog
            {
                ComprovanteId = comprovanteDeCartao.Id,
                MensagemLog = mensagemLog,
                Usuario = ChamadoPeloServico ? "SERVIÇO" : _usuarioConectado.UserName,
                DataDeCricao = DateTime.Now,
                Origem = Convert.ToInt32(TipoDeConciliacao.Extrato)
            };
            return comprovanteLog;
        }

        /// <summary>
        /// Groups by consolidator and contract together, so each group has a single contract,
        /// loaded with its lines, and a single consolidator.
        /// </summary>
        private void ProcessarAjustesVenda(List<MovimentoDeCartao> movimentos, Action<string> progresso = null)
        {
            foreach (var movPorConsolidadorPorContratoGrupo in movimentos.GroupBy(c => new
            {
                ConsolidadorCodigo = c.ConsolidadorCodigo,
                ContratoCodigo = c.ContratoCodigo
            }))
            {
                var contrato = _servicoDeContratoDeCartaoDeCredito.ObterPorComLinhas(movPorConsolidadorPorContratoGrupo.Key.ContratoCodigo);
                var consolidador = _todosConsolidadorDeCartao.ObterPor(movPorConsolidadorPorContratoGrupo.Key.ConsolidadorCodigo);
                var movimentosAux = movPorConsolidadorPorContratoGrupo.ToList();
                // When the consolidator takes accounting accounts from adjustment reasons, every
                // movement's MotivoAjuste must match a registered reason code. The lookup result
                // serves only as this check.
                if (consolidador.UsarContaContabilMotivoAjuste)
                {
                    var motivosDoConsolidador = _todosMotivosDeAjuste.ObterPorConsolidador(consolidador.Codigo);
                    movimentosAux.ForEach(m =>
                    {
                        // Throws if the consolidator has no reasons or none with this code.
                        // Movements before the failing one are already marked Processado in
                        // memory, and the exception aborts the caller's transaction.
                        var motivo = (motivosDoConsolidador ?? throw new MensagemAoUsuarioException("O consolidador [" + consolidador.Nome + "] está marcado para usar a conta contábil dos motivos de ajuste, porém ele não possui nenhum motivo cadastrado."))
                        .FirstOrDefault(x => (x.Codigo == m.MotivoAjuste)) ?? throw new MensagemAoUsuarioException($"O consolidador [{consolidador.Nome}] não possui um motivo de ajuste cadastrado para o código do ajuste [{m.MotivoAjuste}] da conciliação.");
                        m.StatusEnum = Enums.StatusDoMovimentoDeCartaoEnum.Processado;
                    });
                }
                else
                {
                    movimentosAux.ForEach(m => m.StatusEnum = Enums.StatusDoMovimentoDeCartaoEnum.Processado);
                }

                progresso?.Invoke("Processando os ajustes de vendas do contrato [" + contrato.NumeroDoContrato + "]");

                // The movement update runs after ProcessarAjusteVendaDoContrato, so the Processado
                // status is saved only if that step returns normally.
                ProcessarAjusteVendaDoContrato(movimentosAux, contrato);
                _todosMovimentoDeCartao.Atualizar(movimentosAux);
            }
        }
    }
}
