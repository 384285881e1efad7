/*
 * Builds, lists, processes, cancels and deletes remittances of card sales movements, each a header
 * with its lines. NovaRemessa turns the caller's filter into a set of injected filter objects,
 * loads the matching movements and the bandeiras, operadoras and contratos of one fixed
 * consolidator, and validates that every movement can be mapped. It then writes the header and one
 * line per movement in one transaction. Procesar generates the file and moves the remittance from
 * Aberto to Processado, and Cancelar reverses that. The filter fields are shared objects whose
 * properties are overwritten on each query call.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.Bandeiras;
using MeldeVel.Dominio.ConciliacaoDeCartao.ConsolidadorCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato.Filtros;
using MeldeVel.Dominio.ConciliacaoDeCartao.Operadoras;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.Arquivos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.Integracoes.MovimentosDeVenda.EExtrato
{
    /// <summary>
    /// Every write path (creation, processing, cancelling, removal) runs inside a transaction from
    /// IControleDeTransacao and calls Complete only after all its repository calls return.
    /// </summary>
    public class ServicoRemessaEExtrato : IServicoRemessaEExtrato
    {
        private readonly ITodosOsMovimentoDeVendaEExtrato _todosOsMovimentoDeVendaEExtrato;
        private readonly ITodasAsRemessaEExtrato _todasAsRemessaEExtrato;
        private readonly ITodasAsRemessaEExtratoLinha _todasAsRemessaEExtratoLinha;
        /// <summary>
        /// These filter fields are single instances held by the service, not created per call;
        /// ObterFiltrosMovimento and ObterFiltroRemessaEExtrato set their properties and add them
        /// to a list, so a filter left out of the list keeps stale values from an earlier call but
        /// has no effect.
        /// </summary>
        private readonly IFiltroMovimentoDeVendaEExtratoPorFilial _filtroMovimentoDeVendaEExtratoPorFilial;
        private readonly IFiltroMovimentoDeVendaEExtratoPorDataProcessamento _filtroMovimentoDeVendaEExtratoPorDataProcessamento;
        private readonly IFiltroMovimentoDeVendaEExtratoPorDataVencimento _filtroMovimentoDeVendaEExtratoPorDataVencimento;
        private readonly ITodasAsBandeiras _todasAsBandeiras;
        private readonly ITodasAsOperadoras _todasAsOperadoras;
        private readonly ITodosOsContratosDeCartaoDeCredito _todosOsContratosDeCartaoDeCredito;
        private readonly ITodosConsolidadorDeCartao _todosConsolidadorDeCartao;
        private readonly IUsuarioConectado _usuarioConectado;
        private readonly IControleDeTransacao _controleDeTransacao;
        private readonly IFiltroRemessaEExtratoPorFilial _filtroRemessaEExtratoPorFilial;
        private readonly IFiltroRemessaEExtratoPorStatus _filtroRemessaEExtratoPorStatus;
        private readonly IFiltroRemessaEExtratoPorDataProcessamento _filtroRemessaEExtratoPorDataProcessamento;
        private readonly ITodosOsDeArquivosCobranca _todosOsDeArquivosCobranca;

        public ServicoRemessaEExtrato(
            ITodosOsMovimentoDeVendaEExtrato todosOsMovimentoDeVendaEExtrato,
            ITodasAsRemessaEExtrato todasAsRemessaEExtrato,
            ITodasAsRemessaEExtratoLinha todasAsRemessaEExtratoLinha, 
            IFiltroMovimentoDeVendaEExtratoPorFilial filtroMovimentoDeVendaEExtratoPorFilial,
            IFiltroMovimentoDeVendaEExtratoPorDataProcessamento filtroMovimentoDeVendaEExtratoPorDataProcessamento,
            IFiltroMovimentoDeVendaEExtratoPorDataVencimento filtroMovimentoDeVendaEExtratoPorDataVencimento, 
            ITodasAsBandeiras todasAsBandeiras, 
            ITodasAsOperadoras todasAsOperadoras,
            ITodosOsContratosDeCartaoDeCredito todosOsContratosDeCartaoDeCredito,
            ITodosConsolidadorDeCartao todosConsolidadorDeCartao, 
            IUsuarioConectado usuarioConectado,
            IControleDeTransacao controleDeTransacao, 
            IFiltroRemessaEExtratoPorFilial filtroRemessaEExtratoPorFilial,
            IFiltroRemessaEExtratoPorStatus filtroRemessaEExtratoPorStatus,
            IFiltroRemessaEExtratoPorDataProcessamento filtroRemessaEExtratoPorDataProcessamento,
            ITodosOsDeArquivosCobranca todosOsDeArquivosCobranca)
        {
            _todosOsMovimentoDeVendaEExtrato = todosOsMovimentoDeVendaEExtrato;
            _todasAsRemessaEExtrato = todasAsRemessaEExtrato;
            _todasAsRemessaEExtratoLinha = todasAsRemessaEExtratoLinha;
            _filtroMovimentoDeVendaEExtratoPorFilial = filtroMovimentoDeVendaEExtratoPorFilial;
            _filtroMovimentoDeVendaEExtratoPorDataProcessamento = filtroMovimentoDeVendaEExtratoPorDataProcessamento;
            _filtroMovimentoDeVendaEExtratoPorDataVencimento = filtroMovimentoDeVendaEExtratoPorDataVencimento;
            _todasAsBandeiras = todasAsBandeiras;
            _todasAsOperadoras = todasAsOperadoras;
            _todosOsContratosDeCartaoDeCredito = todosOsContratosDeCartaoDeCredito;
            _todosConsolidadorDeCartao = todosConsolidadorDeCartao;
            _usuarioConectado = usuarioConectado;
            _controleDeTransacao = controleDeTransacao;
            _filtroRemessaEExtratoPorFilial = filtroRemessaEExtratoPorFilial;
            _filtroRemessaEExtratoPorStatus = filtroRemessaEExtratoPorStatus;
            _filtroRemessaEExtratoPorDataProcessamento = filtroRemessaEExtratoPorDataProcessamento;
            _todosOsDeArquivosCobranca = todosOsDeArquivosCobranca;
        }

        /// <summary>
        /// Returns null when no header exists for the id; otherwise the header comes back with its
        /// Linhas filled from the line repository.
        /// </summary>
        public RemessaEExtrato ObterPor(int id)
        {
            var remessa = _todasAsRemessaEExtrato.ObterPor(id);

            if (remessa == null)
                return null;

            var remessaLinhas = ObterLinhasPor(remessa.Id);
            remessa.Linhas = remessaLinhas;

            return remessa;
        }

        /// <summary>
        /// Returns the id of the new remittance. It throws if the filter matches no movements or if
        /// validation finds unmapped operadoras, bandeiras or filiais, and in those cases nothing
        /// is written.
        /// </summary>
        public int NovaRemessa(FiltroMovimentoDeVendaEExtrato filtro)
        {
            var listaFiltros = ObterFiltrosMovimento(filtro);
            var movimentosDeVenda = _todosOsMovimentoDeVendaEExtrato.ObterPor(listaFiltros.ToArray());

            if (!movimentosDeVenda.Any())
                throw new Exception("Nenhum movimento de vendas disponiveis para gerar remessa para os parametros selecionados!");

            // The consolidator is looked up by a fixed code, and its Codigo then scopes all three
            // lookups below, so only that consolidator's setup is used to map movements.
            var consolidador = _todosConsolidadorDeCartao.ObterPor("015");
            var bandeiras = _todasAsBandeiras.ObterPorConsoliador(consolidador.Codigo);
            var operadoras = _todasAsOperadoras.ObterTodasPor(consolidador.Codigo);
            var contratos = _todosOsContratosDeCartaoDeCredito.ObterPorConsoliador(consolidador.Codigo);

            // Must run before AdicionarRemessaEExtrato: it guarantees each movement's operadora
            // and bandeira codes and filial have a match, so the null-tolerant lookups there only
            // fall back to null when validation let a case through.
            ValidacaoDadosCadastraisFiliaisOperadorasBandeiras(consolidador, movimentosDeVenda, contratos, operadoras, bandeiras);
            var remessa = AdicionarRemessaEExtrato(filtro, movimentosDeVenda, bandeiras, operadoras, contratos);

            return remessa.Id;
        }

        /// <summary>
        /// Builds the header and one line per movement in memory, then persists both in one
        /// transaction. The header must be inserted first because its generated Id is copied into
        /// every line's RemessaId before the lines are inserted.
        /// </summary>
        private RemessaEExtrato AdicionarRemessaEExtrato(
            FiltroMovimentoDeVendaEExtrato filtro,
            List<MovimentoDeVendaEExtrato> movimentosDeVenda,
            List<BandeiraDaOperadora> bandeiras,
            List<OperadoraDeCartao> operadoras,
            List<ContratoDeCartaoDeCredito> contratos)
        {
            // New remittances always start as Aberto, stamped with the current time and the
            // connected user's name.
            var remessaVenda = new RemessaEExtrato
            {
                FilialId = filtro.FilialId,
                DataDeCriacao = DateTime.Now,
                StatusEnum = RemessaVendaCartaoStatusEnum.Aberto,
                UsuarioResponsavel = _usuarioConectado.UserName
            };

            PreencherDataDoProcessamentoNaRemessa(filtro, remessaVenda);

            var remessasLinhas = new List<RemessaEExtratoLinha>();
            movimentosDeVenda.ForEach(movimento =>
            {
                // The bandeira is matched by its external code alone, not by the operadora and
                // bandeira pair. If two operadoras share a bandeira code, the first bandeira in
                // the list wins.
                var bandeira = bandeiras.FirstOrDefault(x => x.CodigoExterno == movimento.Bandeira);
                var operadora = operadoras.FirstOrDefault(x => x.CodigoExterno == movimento.Operadora);
                // The contract is chosen only by filial, taking the first contract of that filial,
                // and its NumeroDoContrato becomes the line's Estabelecimento.
                var contrato = contratos.FirstOrDefault(x => x.FilialId == movimento.FilialId);

                var nsu = movimento.NsuAutorizadora;
                var nsuTef = movimento.NsuAutorizadora;
                var autorizacao = movimento.NuAutorizacao;

                // When NsuAutorizadora is null or blank, Nsu falls back to NuAutorizacao and
                // NsuTef to the movement's own NsuTef. Otherwise both take NsuAutorizadora.
                // Autorizacao is always NuAutorizacao.
                if (string.IsNullOrEmpty(movimento.NsuAutorizadora?.Trim()))
                {
                    nsu = movimento.NuAutorizacao;
                    nsuTef = movimento.NsuTef;
                }

                var remessaLinha = new RemessaEExtratoLinha
                {
                    Data = movimento.DataProcessamento,
                    MovimentoCode = movimento.Code,
                    Bandeira = bandeira?.Codigo,
                    Rede = operadora?.Codigo,
                    Filial = movimento.FilialId,
                    Estabelecimento = contrato?.NumeroDoContrato,
                    Nsu = nsu,
                    NsuTef = nsuTef,
                    Autorizacao = autorizacao,
                    Valor = movimento.ValorRecebido,
                    Plano = movimento.Parcelas,
                    Produto = movimento.Operacao,
                };

                remessasLinhas.Add(remessaLinha);
            });

            // If either insert throws, Complete is never reached, so the header and lines are
            // meant to be stored together or not at all.
            using (var transacao = _controleDeTransacao.Crie())
            {
                remessaVenda.Id = _todasAsRemessaEExtrato.Incluir(remessaVenda);
                remessasLinhas.ForEach(l => l.RemessaId = remessaVenda.Id);
                _todasAsRemessaEExtratoLinha.Incluir(remessasLinhas);

                transacao.Complete();
            }

            return remessaVenda;
        }

        /// <summary>
        /// Copies the filter's processing range onto the header, filling a missing end from the
        /// other one. If only the initial date is given, start and end both get it. If only the
        /// final date is given, the end gets it and the start, still DateTime.MinValue, takes the
        /// same value. If both are given, each keeps its own.
        /// </summary>
        private static void PreencherDataDoProcessamentoNaRemessa(FiltroMovimentoDeVendaEExtrato filtro, RemessaEExtrato remessaVenda)
        {
            // A DateTime.MinValue date in the filter is treated the same as no date.
            if (filtro.ProcessamentoInicial != null && (filtro.ProcessamentoInicial != null && filtro.ProcessamentoInicial != DateTime.MinValue))
            {
                remessaVenda.ProcessamentoInicio = Convert.ToDateTime(filtro.ProcessamentoInicial);
                remessaVenda.ProcessamentoFinal = remessaVenda.ProcessamentoInicio;
            }

            if (filtro.ProcessamentoFinal == null || (filtro.ProcessamentoFinal == null || filtro.ProcessamentoFinal == DateTime.MinValue))
                return;

            remessaVenda.ProcessamentoFinal = Convert.ToDateTime(filtro.ProcessamentoFinal);

            // The start is overwritten only while it still equals DateTime.MinValue, meaning the
            // initial-date step above did not set it.
            remessaVenda.ProcessamentoInicio = remessaVenda.ProcessamentoInicio == DateTime.MinValue
                ? remessaVenda.ProcessamentoFinal
                : remessaVenda.ProcessamentoInicio;
        }

        /// <summary>
        /// Throws on the first category with a missing setup, in this order: operadoras, bandeiras,
        /// then filiais without contracts. Each message lists the distinct codes that failed, plus
        /// the consolidator's code and name.
        /// </summary>
        private void ValidacaoDadosCadastraisFiliaisOperadorasBandeiras(
            ConsolidadorDeCartao consolidador,
            List<MovimentoDeVendaEExtrato> movimentosDeVenda,
            List<ContratoDeCartaoDeCredito> contratos,
            List<OperadoraDeCartao> operadoras,
            List<BandeiraDaOperadora> bandeiras)
        {

            // Distinct (Operadora, Bandeira) pairs across the movements. For the pairs (A,X),
            // (A,Y) and (B,X) there are three keys, checked below against the bandeira and
            // operadora codes.
            var codigoExternoBandeiras = movimentosDeVenda
                .GroupBy(b => new
                {
                    b.Operadora,
                    b.Bandeira
                })
                .Select(x => x.Key)
                .ToList();

            var codigoExternoOperadoras = movimentosDeVenda
                .GroupBy(b => b.Operadora)
                .Select(x => x.Key)
                .ToList();

            var notFoundOperadoras = codigoExternoOperadoras
                .Where(x => !operadoras.Select(o => o.CodigoExterno).Contains(x))
                .ToList();

            var notFoundBandeiras = codigoExternoBandeiras
                .Where(x => !bandeiras.Select(b => b.CodigoExterno).Contains(x.Bandeira) || !operadoras.Select(b => b.CodigoExterno).Contains(x.Operadora))
                .ToList();

            if (notFoundOperadoras.Any())
            {
                var codigoExternoOperadorasString = string.Join(",", notFoundOperadoras.Select(x => x));
                throw new Exception($"Existem operadoras com os códigos externos [{codigoExternoOperadorasString}] não configuradas para o Consolidador[{consolidador.Codigo} - {consolidador.Nome}]");
            }


            if (notFoundBandeiras.Any())
            {
                var codigoExternoBandeirasString = string.Join(",", notFoundBandeiras.Select(x => x.Bandeira));
                throw new Exception($"Existem Bandeiras com os códigos externos [{codigoExternoBandeirasString}] não configuradas para o Consolidador[{consolidador.Codigo} - {consolidador.Nome}]");
            }

            // Distinct filiais of the movements. Each needs at least one contract of this
            // consolidator, since the line's Estabelecimento comes from it.
            var filiais = movimentosDeVenda
                .GroupBy(b => b.FilialId)
                .Select(x => x.Key)
                .ToList();

            var notFoundFiliais = filiais
                .Where(x => !contratos.Select(c => c.FilialId).Contains(x))
                .ToList();

            if (!notFoundFiliais.Any()) return;

            var codigosFilial = string.Join(",", notFoundFiliais.Select(x => x));
            throw new Exception($"Existem Filiais [{codigosFilial}] sem contratos configuradas para o Consolidador[{consolidador.Codigo} - {consolidador.Nome}]");
        }

        /// <summary>
        /// Only filters with a criterion present are added, so an empty list means no restriction.
        /// A FilialId of zero or less means any filial.
        /// </summary>
        private List<IFiltroMovimentoDeVendaEExtrato> ObterFiltrosMovimento(FiltroMovimentoDeVendaEExtrato filtro)
        {
            var listaFiltros = new List<IFiltroMovimentoDeVendaEExtrato>();

            if (filtro.FilialId > 0)
            {
                _filtroMovimentoDeVendaEExtratoPorFilial.FilialId = filtro.FilialId;
                listaFiltros.Add(_filtroMovimentoDeVendaEExtratoPorFilial);
            }

            // A date filter is added when at least one end is set. The missing end is passed as
            // null, leaving how an open range is read to the filter itself.
            if (filtro.ProcessamentoInicial != null || filtro.ProcessamentoFinal != null)
            {
                _filtroMovimentoDeVendaEExtratoPorDataProcessamento.DataDeInicio = filtro.ProcessamentoInicial;
                _filtroMovimentoDeVendaEExtratoPorDataProcessamento.DataDeTermino = filtro.ProcessamentoFinal;
                listaFiltros.Add(_filtroMovimentoDeVendaEExtratoPorDataProcessamento);
            }

            // The due-date range follows the same rule: no filter when both ends are null.
            if (filtro.VencimentoInicial == null && filtro.VencimentoFinal == null) return listaFiltros;

            _filtroMovimentoDeVendaEExtratoPorDataVencimento.DataDeInicio = filtro.VencimentoInicial;
            _filtroMovimentoDeVendaEExtratoPorDataVencimento.DataDeTermino = filtro.VencimentoFinal;
            listaFiltros.Add(_filtroMovimentoDeVendaEExtratoPorDataVencimento);

            return listaFiltros;
        }

        /// <summary>
        /// Returns headers only. Linhas are not loaded here, unlike ObterPor(int).
        /// </summary>
        public List<RemessaEExtrato> ObterPor(FiltroRemessaEExtrato filtro)
        {
            var lista = ObterFiltroRemessaEExtrato(filtro);
            return _todasAsRemessaEExtrato.ObterPor(lista.ToArray());
        }

        /// <summary>
        /// Same pattern as the movement filters: FilialId and Status count only when greater than
        /// zero, and the processing range is added when either end has a value.
        /// </summary>
        private List<IFiltroRemessaEExtrato> ObterFiltroRemessaEExtrato(FiltroRemessaEExtrato filtro)
        {
            var listaFiltros = new List<IFiltroRemessaEExtrato>();

            if (filtro.FilialId > 0)
            {
                _filtroRemessaEExtratoPorFilial.FilialId = filtro.FilialId;
                listaFiltros.Add(_filtroRemessaEExtratoPorFilial);
            }

            if (filtro.Status > 0)
            {
                _filtroRemessaEExtratoPorStatus.Status = filtro.Status;
                listaFiltros.Add(_filtroRemessaEExtratoPorStatus);
            }

            if (!filtro.ProcessamentoInicio.HasValue && !filtro.ProcessamentoFinal.HasValue) return listaFiltros;

            _filtroRemessaEExtratoPorDataProcessamento.DataDeInicio = filtro.ProcessamentoInicio;
            _filtroRemessaEExtratoPorDataProcessamento.DataDeTermino = filtro.ProcessamentoFinal;
            listaFiltros.Add(_filtroRemessaEExtratoPorDataProcessamento);

            return listaFiltros;
        }

        public List<RemessaEExtratoLinha> ObterLinhasPor(int remessaId)
        {
            return _todasAsRemessaEExtratoLinha.ObterPor(remessaId);
        }

        /// <summary>
        /// The status check uses the object passed in, but the file is generated from a fresh copy
        /// reloaded by id with its lines, so the file reflects stored lines rather than the
        /// caller's copy. Returns the same path it was given.
        /// </summary>
        public string Procesar(RemessaEExtrato remessa, string caminhoDoArquivo)
        {
            if (remessa.StatusEnum == RemessaVendaCartaoStatusEnum.Processado)
            {
                throw new Exception("Operação não permitida para Remessa com Status [Processado]");
            }

            var remessaEncontrada = ObterPor(remessa.Id);

            using (var transacao = _controleDeTransacao.Crie())
            {
                _todasAsRemessaEExtrato.GerarArquivo(remessaEncontrada, caminhoDoArquivo);
                // DataDeCriacao is reset to now on processing, so it records the last status
                // change rather than the original creation time.
                remessaEncontrada.DataDeCriacao = DateTime.Now;
                remessaEncontrada.StatusEnum = RemessaVendaCartaoStatusEnum.Processado;
                _todasAsRemessaEExtrato.Atualizar(remessaEncontrada);

                transacao.Complete();
            }

            return caminhoDoArquivo;
        }

        /// <summary>
        /// Only a Processado remittance can be cancelled. Its generated file record is removed by
        /// ArquivoId, and it returns to Aberto with no file, so it can be processed again. It works
        /// on the caller's object as given, without reloading it.
        /// </summary>
        public void Cancelar(RemessaEExtrato remessa)
        {
            if (remessa.StatusEnum != RemessaVendaCartaoStatusEnum.Processado)
            {
                throw new Exception($"Operação não permitida para Remessa com Status [{remessa.StatusEnum.GetDescription()}]");
            }

            using (var transacao = _controleDeTransacao.Crie())
            {
                _todosOsDeArquivosCobranca.Remover(remessa.ArquivoId);
                remessa.DataDeCriacao = DateTime.Now;
                remessa.StatusEnum = RemessaVendaCartaoStatusEnum.Aberto;
                remessa.ArquivoId = 0;
                remessa.NomeDoArquivo = string.Empty;
                _todasAsRemessaEExtrato.Atualizar(remessa);

                transacao.Complete();
            }
        }

        /// <summary>
        /// Deletes every given remittance in one transaction, lines before header for each, so a
        /// failure on any item leaves Complete uncalled for the whole batch. No status is checked
        /// here.
        /// </summary>
        public void Remover(List<RemessaEExtrato> remessas)
        {
            using (var transacao = _controleDeTransacao.Crie())
            {
                foreach (var remessa in remessas)
                {
                    _todasAsRemessaEExtratoLinha.Remover(remessa.Id);
                    _todasAsRemessaEExtrato.Remover(remessa.Id);
                }

                transacao.Complete();
            }
        }

        /// <summary>
        /// Writing the file is handed entirely to the remittance repository, which also produces
        /// the returned string.
        /// </summary>
        public string SalvarArquivo(RemessaEExtrato remessa, string caminhoDoArquivo)
        {
            return _todasAsRemessaEExtrato.SalvarArquivo(remessa, caminhoDoArquivo);
        }
    }
}
