/*
 * Supports two flows on renegotiations: rejecting them in bulk under an approval line, and turning
 * them into PDF reports. For rejection, FiltarRenegociacaoPorEmpresa splits by company and
 * ObterRenegociacaoDentroValorLimite splits by the line's value limit.
 * AtualizarStatusRenegociacaoParaReprovada then stores the new status and the history entries in
 * one transaction. For reports, VisualiarRelatorio keeps renegotiations with allowed statuses and
 * GerarESalvaRelatorio builds one report per renegotiation through ObterRelatorioRenegociacaoDe,
 * saves it as a PDF and returns the paths, which are then opened. Every method reads the injected
 * repositories, the connected user, the local company list or the general parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using MeldeVel.Dominio.CobrancaBancaria.AdministracoesDeAprovacao;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Ocorrencias;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes.Parametros;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.ParametroGerais;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RelatorioRenegociacoes;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.CobrancaBancaria.Renegociacoes
{
    public partial class ServicoRenegociacao : IServicoRenegociacao
    {
        /// <summary>
        /// Changes each given renegotiation in memory first (Observacao and Status) and builds one
        /// history entry per item, then writes both sets together. The Observacao names the
        /// approval line's user while the history records the connected user, and the two may
        /// differ.
        /// </summary>
        private void AtualizarStatusRenegociacaoParaReprovada(
            List<Renegociacao> renegociacaoDentroValorLimite,
            AdministracaoAprovacaoCobrancaLinha admAprovacaoLinha,
            string motivoReprovacao)
        {
            var listaRenegociacaoHistorioco = new List<RenegociacaoHistorico>();
            renegociacaoDentroValorLimite.ForEach(renegociacao =>
            {
                // Set before the history entry is built so that Ocorrencia below copies exactly
                // this text.
                renegociacao.Observacao = $"Renegociação Reprovada pelo Usuário [{admAprovacaoLinha.Usuario}], motivo: [{motivoReprovacao}]";
                renegociacao.Status = StatusRenegociacaoEnum.Reprovada;
                // DataProcesso is read inside the loop, so entries in a large batch may carry
                // slightly different timestamps.
                listaRenegociacaoHistorioco.Add(new RenegociacaoHistorico
                {
                    DataProcesso = DateTime.Now,
                    UsuarioProcesso = _usuarioConectado.UserName,
                    OrigemOcorrenciaEnum = RenegociacaoOrigemOcorrenciaEnum.ReprovacaoRenegociacao,
                    Ocorrencia = renegociacao.Observacao,
                    RenegociacaoId = renegociacao.Codigo
                });
            });
            
            // Both writes share one transaction; if either throws, Complete is never reached.
            using (var controleDeTransacao = _controleDeTransacao.Crie())
            {
                _todasAsRenegociacao.Atualizar(renegociacaoDentroValorLimite);
                _todasAsRenegociacaoHistorico.Incluir(listaRenegociacaoHistorioco);
                controleDeTransacao.Complete();
            }
        }

        /// <summary>
        /// Splits on ValorTotalParcelas against ValorLimite and appends the over-limit items to the
        /// caller's renegociacoesNaoReprovadas list, so that list is changed in place. Example with
        /// limit 1000 and totals 800, 1000 and 1200: 800 and 1000 are returned, and 1200 is added
        /// to renegociacoesNaoReprovadas.
        /// </summary>
        private static List<Renegociacao> ObterRenegociacaoDentroValorLimite(
            List<Renegociacao> renegociacoesParaReprovacao,
            List<Renegociacao> renegociacoesNaoReprovadas,
            AdministracaoAprovacaoCobrancaLinha admAprovacaoLinha)
        {
            renegociacoesNaoReprovadas.AddRange(renegociacoesParaReprovacao.Where(c => c.ValorTotalParcelas > admAprovacaoLinha.ValorLimite));
            return renegociacoesParaReprovacao.Where(c => c.ValorTotalParcelas <= admAprovacaoLinha.ValorLimite).ToList();
        }

        /// <summary>
        /// Item1 holds the renegotiations of the approval's company and Item2 holds all others.
        /// Each input lands in exactly one of the two lists, because the two filters are exact
        /// complements.
        /// </summary>
        private Tuple<List<Renegociacao>, List<Renegociacao>> FiltarRenegociacaoPorEmpresa(List<Renegociacao> renegociacoes,
            AdministracaoAprovacaoCobranca admAprovacaoRenegociacao)
        {
            var renegociacoesParaReprovacao = renegociacoes.Where(c => c.EmpresaId == admAprovacaoRenegociacao.EmpresaId).ToList();
            var renegociacoesNaoReprovadas = renegociacoes.Where(c => c.EmpresaId != admAprovacaoRenegociacao.EmpresaId).ToList();
            return new Tuple<List<Renegociacao>, List<Renegociacao>>(renegociacoesParaReprovacao, renegociacoesNaoReprovadas);
        }

        /// <summary>
        /// Reloads the renegotiations from the repository by code and status, by default
        /// AguardandoAprovacao. Callers therefore get stored state rather than the passed objects,
        /// and codes whose stored status differs are left out by the query.
        /// </summary>
        private List<Renegociacao> ObterRenegociacaoPor(List<Renegociacao> renegociacoes, StatusRenegociacaoEnum status = StatusRenegociacaoEnum.AguardandoAprovacao)
        {
            var codRenegociacao = renegociacoes.Select(c => c.Codigo).ToList();
            return _todasAsRenegociacao.ObterPor(codRenegociacao, status);
        }

        /// <summary>
        /// Checks run in this order: null filter, then branch, then partner. A FilialId of zero is
        /// rejected only when _listaDeFilial has entries, so a setup without branches accepts zero.
        /// </summary>
        private void ValidaFiltroParcelasRenegociacao(FiltroRenegociacaoParcela filtroParcelaRenegociacao)
        {
            if (filtroParcelaRenegociacao == null)
                throw new ArgumentNullException(nameof(filtroParcelaRenegociacao));

            if (filtroParcelaRenegociacao.FilialId == decimal.Zero && _listaDeFilial.Count > decimal.Zero)
                throw new Exception("Informe uma filial!");

            if (string.IsNullOrEmpty(filtroParcelaRenegociacao.CodigoCliente))
                throw new Exception("Informe um parceiro!");
        }

        /// <summary>
        /// Builds a RenegociacaoParcela for each printed document whose DocumentoId and ParcelaId
        /// pair is not already in parcelasRenegociadas. Where a boleto matches the same pair, it
        /// adds the contract, payment method, nosso número and linha digitável from that boleto.
        /// </summary>
        private List<RenegociacaoParcela> ObterParcelasDe(
            List<BoletoDeCobranca> listaDocumentoOuParcelas,
            List<DocumentoImpressao> documentos,
            List<RenegociacaoParcela> parcelasRenegociadas,
            EmpresaLocal empresaLocal)
        {
            var renegociacaoParcelas = new List<RenegociacaoParcela>();
            var parametroDeRenegociacao = _servicoDeRenegociacaoParametro.ObterPor(empresaLocal.Codigo, false);
            var contasContabilDoSap = new List<ContaContabilDoSap>();

            // Control account names are fetched only when the parameter asks for them; otherwise
            // the list stays empty and every ContaControleNome becomes an empty string.
            if (parametroDeRenegociacao.UsarContaControleDocumentoOrigem)
            {
                // Grouping yields distinct account codes, so each account is requested once even
                // if many documents share it.
                var codigosContaControle = documentos.GroupBy(d => d.ContaControle).Select(d => d.Key).ToList();
                contasContabilDoSap = _todasContasContabilSap.ObterPor(codigosContaControle);
            }

            foreach (var doc in documentos)
            {
                // Null when no boleto exists for this document and installment; the boleto fields
                // are then left at their defaults.
                var item = listaDocumentoOuParcelas.FirstOrDefault(c => c.DocumentoId == doc.DocumentoId && c.ParcelaId == doc.ParcelaId);
                var existParcelaRenegociada = parcelasRenegociadas.Exists(c => c.DocumentoId == doc.DocumentoId && c.ParcelaId == doc.ParcelaId);

                // Skips pairs that are already renegotiated, so the same installment is not
                // offered a second time.
                if (existParcelaRenegociada)
                    continue;
                // ValorParcela is rounded to two places with decimal.Round's default banker's
                // rounding, so 10.125 becomes 10.12 and 10.135 becomes 10.14, while
                // ValorTotalParcela is copied unrounded. BeneficiarioFinalNome stays blank when
                // there is no beneficiary code or when it equals the partner's code.
                var parcelaDocument = new RenegociacaoParcela
                {
                    DocumentoId = doc.DocumentoId,
                    CodigoParceiro = doc.ParceiroCodigo,
                    NomeParceiro = doc.ParceiroNome,
                    ValorParcela = decimal.Round(doc.SaldoDaParcela, 2),
                    ValorImpostoRetido = doc.ImpostoRetidoNoPagamento,
                    ValorTotalParcela = doc.TotalDaParcela,
                    TipoDocumento = doc.DocumentoTipo,
                    SerialDaNf = doc.NumeroSerial,
                    FilialId = doc.FilialCodigo,
                    DataDocumento = doc.DataDoDocumento,
                    ParcelaId = doc.ParcelaId,
                    DataVencimento = doc.DataVencimento,
                    EmpresaId = empresaLocal.Codigo,
                    CodigoVendedor = doc.CodigoVendedor,
                    MoedaCodigo = doc.MoedaCodigo,
                    ContaControle = doc.ContaControle,
                    ContaControleNome = contasContabilDoSap.FirstOrDefault(x => x.Codigo == doc.ContaControle)?.Nome ?? string.Empty,
                    BeneficiarioFinalNome = string.IsNullOrEmpty(doc.BeneficiarioFinalCodigo) || doc.BeneficiarioFinalCodigo == doc.ParceiroCodigo
                        ? string.Empty
                        : doc.BeneficiarioFinalNome
                };

                if (item != null)
                {
                    parcelaDocument.ContratoId = item.ContratoId;
                    parcelaDocument.FormaDePagamento = item.MeioDePagamento;
                    parcelaDocument.NossoNumero = item.NossoNumero;
                    parcelaDocument.LinhaDigitavel = item.LinhaDigitavel;
                }
                renegociacaoParcelas.Add(parcelaDocument);
            }

            return renegociacaoParcelas;
        }

        /// <summary>
        /// Returns null when no collection parameter exists for the company and connected user, so
        /// callers must handle null. Otherwise it attaches the parameter's objects, looked up by
        /// its Id, and the boleto parameters, looked up again by company and user.
        /// </summary>
        private ParametroCobranca ObterParametroCobranca(EmpresaLocal empresaLocal)
        {
            var paramgeralemp = _todosOsParametroCobranca.ObterPor(empresaLocal.Codigo, _usuarioConectado.UserName);
            if (paramgeralemp == null)
                return null;
            paramgeralemp.Objetos = _todosOsParametroCobrancaObjeto.ObterPor(paramgeralemp.Id);
            paramgeralemp.ParametroBoleto = _todosOsParametroCobrancaBoleto.ObterPor(empresaLocal.Codigo, _usuarioConectado.UserName);
            return paramgeralemp;
        }

        /// <summary>
        /// Partners are loaded once in bulk, then each renegotiation gets its own report, its own
        /// PDF and its own result entry. When diretorioOuNomeDoArquivo is given, every
        /// renegotiation in the loop is handed that same path.
        /// </summary>
        public List<RenegociacaoRelatorio> GerarESalvaRelatorio(List<Renegociacao> renegociacoes, string diretorioOuNomeDoArquivo = null) 
        {
            var codigosProveedor = _todosOsParceiros.ObterTodosPor(renegociacoes.Select(c => c.CodigoParceiro).ToList());
            var relatorios = new List<RenegociacaoRelatorio>();

            foreach (var renegociacao in renegociacoes)
            {
                // Loaded for each renegotiation; when the parameter or its layout is missing, null
                // is passed as the memory layout to the printer.
                var parametroRenegociacao = _servicoDeRenegociacaoParametro.ObterPor(renegociacao.EmpresaId, false);
                var parceiro = codigosProveedor.FirstOrDefault(c => c.Codigo == renegociacao.CodigoParceiro);
                var relatorio = ObterRelatorioRenegociacaoDe(new List<Renegociacao> { renegociacao }, parceiro);
                // Splits on characters not allowed in file names and rejoins with underscores, so
                // "A/B Ltda" becomes "A_B Ltda". A null name gives an empty segment, for example
                // Relatorio_5_.pdf.
                var nomeParceiroArquivo = string.Join("_", (renegociacao.NomeParceiro ?? string.Empty).Split(System.IO.Path.GetInvalidFileNameChars()));
                var caminhoDoArquivo = string.IsNullOrEmpty(diretorioOuNomeDoArquivo)
                    ? $@"{System.IO.Path.GetTempPath()}\Relatorio_{renegociacao.Codigo}_{nomeParceiroArquivo}.pdf"
                    : diretorioOuNomeDoArquivo;

                // The printer returns the final path, which replaces the candidate and is the one
                // recorded.
                caminhoDoArquivo = _impressaoDeRelatorioRenegociacao.SalvaPdfRelatorioEObterDiretorio(relatorio, caminhoDoArquivo, parametroRenegociacao?.LayoutRelatorio?.RelatorioMemoria);
                relatorios.Add(new RenegociacaoRelatorio
                {
                    CaminhoRelatorio = caminhoDoArquivo,
                    Renegociacoes = new List<Renegociacao> { renegociacao }
                });
            }
            return relatorios;
        }

        /// <summary>
        /// Loads parcels, proposals and company parameters in bulk for all the given codes and
        /// distinct company ids. It then maps each renegotiation to a report model. The single
        /// parceiro supplies the CPF/CNPJ for every item, and company name and e-mail fall back to
        /// empty strings when the company is not in _empresasLocals.
        /// </summary>
        private List<RelatorioRenegociacao> ObterRelatorioRenegociacaoDe(
            List<Renegociacao> renegociacoes,
            Parceiro parceiro)
        {
            var codReneciacao = renegociacoes.Select(c => c.Codigo).ToList();
            var parcelasRenegociadas = _todasAsParcelaRenegociada.ObterPor(codReneciacao);
            var propostasReneciacao = _todasAsRenegociacaoProposta.ObterPor(codReneciacao);
            var parametroEmpresa = _servicoDeRenegociacaoParametro.ObterTodosPor(renegociacoes.GroupBy(c => c.EmpresaId).Select(c => c.Key).ToList(), true);

            // Parcels are ordered by SerialDaNf then ParcelaId, and proposals by ParcelaId. For
            // manual accounting entries SerialDaNf shows the DocumentoId instead. Without a
            // company parameter the logo defaults to 100 by 100 with an empty name and no bytes.
            return renegociacoes.Select(r => new RelatorioRenegociacao
            {
                Codigo = r.Codigo,
                CodigoParceiro = r.CodigoParceiro,
                CnpjCpfParceiro = parceiro?.CpfCnpj ?? string.Empty,
                CodigoContaAReceber = r.CodigoContaAReceber,
                Comentario = r.Comentario,
                Data = r.Data,
                DataVencimentoProposta = r.DataVencimentoProposta,
                DocumentoId = r.DocumentoId,
                EmpresaId = r.EmpresaId,
                NomeDaEmpresa = _empresasLocals.FirstOrDefault(c => c.Codigo == r.EmpresaId)?.NomeDaEmpresa ?? string.Empty,
                EmailEmpresa = _empresasLocals.FirstOrDefault(c => c.Codigo == r.EmpresaId)?.Email ?? string.Empty,
                FilialId = r.FilialId,
                FormaDePagamento = r.FormaDePagamento,
                FormaDePagamentoProposta = r.FormaDePagamentoProposta,
                NomeParceiro = r.NomeParceiro,
                Observacao = r.Observacao,
                PercentualDesconto = r.PercentualDesconto,
                PercentualJuros = r.PercentualJuros,
                ParcelaRenegociadas = parcelasRenegociadas.Where(c => c.RenegociacaoId == r.Codigo).Select(p => new RelatorioRenegociacaoParcela
                {
                    ParcelaId = p.ParcelaId,
                    PercentualJuros = p.PercentualJuros,
                    SerialDaNf = p.TipoDocumento == TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual.To<int>() ? p.DocumentoId : p.SerialDaNf,
                    PercentualDesconto = p.PercentualDesconto,
                    QuantidadeDiasAtraso = p.QuantidadeDiasAtraso,
                    PercentualMulta = p.PercentualMulta,
                    ValorDesconto = p.ValorDesconto,
                    PercentualTaxa = p.PercentualTaxa,
                    ValorImpostoRetido = p.ValorImpostoRetido,
                    ValorJuros = p.ValorJuros,
                    DataDocumento = p.DataDocumento,
                    TipoDocumento = p.TipoDocumento,
                    ValorMulta = p.ValorMulta,
                    ValorParcela = p.ValorParcela,
                    ValorTaxa = p.ValorTaxa,
                    ValorTotal = p.ValorTotal,
                    ValorTotalParcela = p.ValorTotalParcela,
                    DataVencimento = p.DataVencimento,
                    CodigoParceiro = p.CodigoParceiro,
                    NomeParceiro = p.NomeParceiro,
                    FormaDePagamento = p.FormaDePagamento,
                    LinhaDigitavel = p.LinhaDigitavel,
                    NossoNumero = p.NossoNumero,
                    DocumentoId = p.DocumentoId,
                    Codigo = p.Codigo,
                    EmpresaId = p.EmpresaId,
                    ContratoId = p.ContratoId,
                    FilialId = p.FilialId
                }).OrderBy(x => x.SerialDaNf).ThenBy(x => x.ParcelaId).ToList(),
                PercentualMulta = r.PercentualMulta,
                PercentualTaxa = r.PercentualTaxa,
                Propostas = propostasReneciacao.Where(c => c.RenegociacaoId == r.Codigo).Select(p => new RelatorioRenegociacaoProposta
                {
                    ParcelaId = p.ParcelaId,
                    DataVencimento = p.DataVencimento,
                    ParcelaDesc = p.ParcelaDesc,
                    ValorParcela = p.ValorParcela
                }).OrderBy(x => x.ParcelaId).ToList(),
                ReconciliacaoId = r.ReconciliacaoId,
                QuantidadeParcela = r.QuantidadeParcela,
                ValorTotalDesconto = r.ValorTotalDesconto,
                ValorTotalJuros = r.ValorTotalJuros,
                ValorTotalMulta = r.ValorTotalMulta,
                ValorTotalParcelas = r.ValorTotalParcelas,
                ValorTotalRenegociado = r.ValorTotalRenegociado,
                ValorTotalTaxa = r.ValorTotalTaxa,
                LogoEmpresa = new Imagem
                {
                    Altura = parametroEmpresa.FirstOrDefault(c => c.EmpresaId == r.EmpresaId)?.LogoAltura ?? 100,
                    Largura = parametroEmpresa.FirstOrDefault(c => c.EmpresaId == r.EmpresaId)?.LogoLargura ?? 100,
                    Arquivo = parametroEmpresa.FirstOrDefault(c => c.EmpresaId == r.EmpresaId)?.LogoEmpresa?.Nome ?? string.Empty,
                    Conteudo = parametroEmpresa.FirstOrDefault(c => c.EmpresaId == r.EmpresaId)?.LogoEmpresa?.Conteudo ?? Array.Empty<byte>()
                },
                AjustarDpiNoPdf = _parametroGerais.AjustarDpiNoPdf
            }).ToList();
        }

        /// <summary>
        /// Only Aprovada and AguardandoAprovacao renegotiations are kept; the others are dropped
        /// silently, with no filtering by user despite the variable name. The rest are saved as
        /// PDFs and each file is opened in turn.
        /// </summary>
        public void VisualiarRelatorio(List<Renegociacao> renegociacoes, string diretorioOuNomeDoArquivo = null)
        {
            var statusPermitido = new List<StatusRenegociacaoEnum>() { StatusRenegociacaoEnum.Aprovada, StatusRenegociacaoEnum.AguardandoAprovacao };
            var renegUsuarioLogado = renegociacoes.Where(c => statusPermitido.Contains(c.Status)).ToList();
            var relatorios = GerarESalvaRelatorio(renegUsuarioLogado, diretorioOuNomeDoArquivo);

            relatorios.ForEach(r =>
            {
                var caminho = r.CaminhoRelatorio;
                // UseShellExecute lets the operating system open the PDF with its associated
                // viewer instead of trying to run the path as a program.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(caminho) { UseShellExecute = true });
            });
        }
    }
}
