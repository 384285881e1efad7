/*
 * Turns one contract's card movements into receivables (ContaReceber), each holding card entries
 * (ContaReceberCartao), and passes each receivable with the movements it covers to
 * IncluirContasReceberEAtualizarMovimentos. ProcessarContasAReceberAgrupado groups by date,
 * product, branch and project and sends receipt groups in pages of up to 1000.
 * ProcessarContasAReceber makes one receivable per receipt identifier. Both paths pick the
 * compensation account, card id and payment method from the contract or the product, depending on
 * OrigemContaEnum. Both split a receipt's total into installments, with the first one taking the
 * rounding remainder. ObterProjetoEquipamento fills in the project, and a missing equipment
 * history throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ContratoDeCartao.ProdutosDoContrato;
using MeldeVel.Dominio.ConciliacaoDeCartao.Equipamentos;
using MeldeVel.Dominio.ConciliacaoDeCartao.Enums;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Sbo.ContasRecebers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.ConciliacaoDeCartao.MovimentosDeCartao
{
    public partial class ServicoDeMovimentoDeCartao : IServicoDeMovimentoDeCartao
    {
        #region Contas a Receber

        /// <summary>
        /// Makes one receivable per (date, product, branch, project) group. The same ContaReceber
        /// object is reused for every page of that group: CartoesCredito, ValorTotal and ValorPago
        /// are overwritten before each include call, and the progress message reads DocNumero from
        /// that shared object afterwards.
        /// </summary>
        private void ProcessarContasAReceberAgrupado(List<MovimentoDeCartao> movimentosDoContrato,
            ContratoDeCartaoDeCredito contratoCartao, TipoAcaoDeComprovanteDeCartaoEnum tipoDeAcao, Action<string> progresso = null)
        {
             var grupoPorProduto = movimentosDoContrato.GroupBy(g => new
            {
                g.DataDaTransacao,
                g.Produto,
                g.FilialId,
                g.Projeto
            });

            foreach (var grupoProduto in grupoPorProduto)
            {
                // The product code is the text before the first '-', trimmed, so "CRED - Credito"
                // matches code "CRED". The result is null when Produtos is null or nothing
                // matches, and a null Produto on the movement throws here.
                var produtoDoContrato = contratoCartao.Produtos?.FirstOrDefault(x =>
                    x.Codigo == grupoProduto.Key.Produto.Split('-')[0].Trim());

                // For any origin other than Contrato, the product's compensation account is
                // preferred. It falls back to the contract's account when no product matched or
                // the product's account is null.
                var contaContabil = contratoCartao.OrigemContaEnum != OrigemContaContabilCartaoEnum.Contrato
                    ? produtoDoContrato?.ContaDeCompensacao ?? contratoCartao.ContaContabilCompensacao
                    : contratoCartao.ContaContabilCompensacao;

                // Only the first movement is used to resolve the project. Project and date are
                // part of the group key, but the terminal serial used for the history lookup comes
                // from this movement alone.
                var itemCartao = grupoProduto.First();
                var contaReceber = new ContaReceber
                {
                    DataDocumento = grupoProduto.Key.DataDaTransacao,
                    DataLancamento = grupoProduto.Key.DataDaTransacao,
                    FilialCodigo = grupoProduto.Key.FilialId,
                    ContaContabil = contaContabil,
                    TipoObjeto = ContaReceberTipoEnum.ContaReceberConta,
                    Projeto = ObterProjetoEquipamento(contratoCartao, itemCartao)
                };
                
                // The doubled braces leave literal {0} and {1} placeholders in the message, while
                // the contract, product and date are filled in now.
                var msgErroProcesso = $"Erro [{{0}}:{{1}}], Processo: Geração de contas a Receber Agrupado de comprovante de cartão, para o contrato [{contratoCartao.Codigo}], produto [{grupoProduto.Key.Produto}] na data [{contaReceber.DataDocumento}]";

                contaReceber.MensagemExcessao = msgErroProcesso;

                // A branch code of 0 counts as no branch and is replaced by the contract's branch
                // when that is positive. Unlike the per-receipt path, this does not check
                // MultiplasFiliaisAtivada.
                if (contaReceber.FilialCodigo == 0 && contratoCartao.FilialId > 0)
                {
                    contaReceber.FilialCodigo = contratoCartao.FilialId;
                }
                
                var currentSkip = 0;
                
                // A receipt here is the pair of receipt number and authorization number. Each pair
                // becomes one card entry, and its movements become that entry's installments.
                var gruposComprovante = grupoProduto.GroupBy(x => new 
                {
                    x.NumeroDoComprovante,
                    x.NumeroDaAutorizacao
                }).ToList();
                
                // Advances by the size of each page, so 2500 receipt groups give pages of 1000,
                // 1000 and 500, which means three include calls for this product group.
                while (currentSkip < gruposComprovante.Count())
                {
                    var gruposComprovantePaginacao = gruposComprovante.Skip(currentSkip).Take(1000).ToList();
                
                    currentSkip += gruposComprovantePaginacao.Count;
                    contaReceber.CartoesCredito = gruposComprovantePaginacao.Select(x => ObterNovaContaReceberCartao(contratoCartao, produtoDoContrato, x.ToList())).ToList();
                    // The total is the sum of the entries' ValorRecebido, each already rounded to
                    // two decimals, and the paid amount is set equal to it.
                    contaReceber.ValorTotal = contaReceber.CartoesCredito.Sum(x => x.ValorRecebido);
                    contaReceber.ValorPago = contaReceber.ValorTotal;
                    
                    progresso?.Invoke("Gerando contas a receber para o produto [" + grupoProduto.Key.Produto + "] " +
                                          string.Format("na Data [{0:dd/MM/yyyy}] ", grupoProduto.Key.DataDaTransacao) +
                                          $"do Contrato [{contratoCartao.Codigo} - {contratoCartao.Descricao}][{contratoCartao.NumeroDoContrato}]");

                    // Only this page's movements are passed, so the include step works on exactly
                    // the movements behind the current CartoesCredito.
                    var movimentosDoGrupoQueProcessarao = gruposComprovantePaginacao.SelectMany(x => x).ToList();
                    IncluirContasReceberEAtualizarMovimentos(contaReceber, contratoCartao, movimentosDoGrupoQueProcessarao, tipoDeAcao);

                    progresso?.Invoke($"Contas a Receber gerado [{contaReceber.DocNumero}] com sucesso!");
                }
            }
        }

        /// <summary>
        /// Builds one card entry from the movements of a single receipt, counting each movement as
        /// one installment. The list must be non-empty, since First() throws otherwise.
        /// </summary>
        private static ContaReceberCartao ObterNovaContaReceberCartao(
            ContratoDeCartaoDeCredito contratoCartao,
            ProdutoDoContrato produtoDoContrato,
            List<MovimentoDeCartao> moviemntosDoComprovante)
        {
            var itemComprovante = moviemntosDoComprovante.First();
            // The Comprovante field follows the contract's identifier setting, while NumeroNsu
            // below always takes the receipt number.
            var comprovante = contratoCartao.IdentificarComprovantePorEnum ==
                              TipoDeIdentificadorDeComprovanteEnum.NumeroDaAutorizacao
                ? itemComprovante.NumeroDaAutorizacao
                : itemComprovante.NumeroDoComprovante;

            // With Contrato origin, the card id and payment method always come from the contract.
            // Otherwise the product's values are used when present, with the contract's as
            // fallback.
            var cartaoId = contratoCartao.OrigemContaEnum == OrigemContaContabilCartaoEnum.Contrato
                ? contratoCartao.CartaoCreditoId
                : produtoDoContrato?.CartaoCreditoId ?? contratoCartao.CartaoCreditoId;

            var meioDePagamentoId =
                contratoCartao.OrigemContaEnum == OrigemContaContabilCartaoEnum.Contrato
                    ? contratoCartao.MetodoDePagamentoCartaoId
                    : produtoDoContrato?.MetodoDePagamentoCartaoId ??
                      contratoCartao.MetodoDePagamentoCartaoId;

            // A null or DateTime.MinValue due date falls back to the first movement's transaction
            // date.
            var dataVencimentoParcela1 =
                itemComprovante.DataDeVencimento == null ||
                itemComprovante.DataDeVencimento == DateTime.MinValue
                    ? itemComprovante.DataDaTransacao
                    : itemComprovante.DataDeVencimento;

            // The gross value is installment value plus administration fee, summed over all
            // movements and rounded to two decimals.
            var valorTotal = moviemntosDoComprovante.Sum(m => (m.ValorDaParcela + m.TaxaDeAdministracao));
            valorTotal = Math.Round(valorTotal, 2);

            var parcelas = moviemntosDoComprovante.Count;

            // The per-installment value is rounded on its own, so its product with the count can
            // differ from the total by cents.
            var valorParcelaSemAjuste =
                Math.Round(valorTotal / parcelas,2);

           // The first installment absorbs the difference. For example, 100.00 over 3 gives 33.33,
           // and 100.00 - 99.99 adds 0.01, so the first is 33.34. For 200.00 over 3 the base is
           // 66.67, giving 200.01, so the first is 66.66.
           var valorParcela1 = valorParcelaSemAjuste + (valorTotal - (valorParcelaSemAjuste * parcelas));

           var cartaoReceber = new ContaReceberCartao
           {
                Comprovante = comprovante,
                CartaoId = cartaoId,
                MeioDePagamentoId = meioDePagamentoId,
                MeioCaptura = TipoRecebimentoCartaoEnum.Regular,
                NumeroDoCartao = itemComprovante.NumeroDoCartao?.Trim() ?? Asterisco,
                DataTransacao = itemComprovante.DataDaTransacao,
                GerarComprovantes = true,
                NumeroNsu = itemComprovante.NumeroDoComprovante,
                Parcelas = parcelas.To<int>(),
                ValidadeCartao = itemComprovante.DataDaTransacao,
                ValorRecebido = Math.Round(valorTotal,2),
                VecimentoParcela1 = dataVencimentoParcela1.To<DateTime>(),
                ValorParcela1 =Math.Round(valorParcela1, 2),
                ValorDemaisParcelas = Math.Round(valorParcelaSemAjuste, 2),
            };
            return cartaoReceber;
        }

        /// <summary>
        /// Makes one receivable and one include call per distinct identifier (authorization or
        /// receipt number, per the contract). Grouping is by identifier only, so movements with the
        /// same identifier on different dates or products fall into one receivable. Date, product,
        /// branch, project and due date then come from the first of those movements.
        /// </summary>
        private void ProcessarContasAReceber(
            List<MovimentoDeCartao> movimentosDoContrato,
            ContratoDeCartaoDeCredito contratoCartao,
            TipoAcaoDeComprovanteDeCartaoEnum tipoDeAcao,
            Action<string> progresso = null)
        {
            var movimentosDosContratosProcessados = new List<MovimentoDeCartao>();

            var grupoMovimentosComprovanteNaData = contratoCartao.IdentificarComprovantePorEnum == TipoDeIdentificadorDeComprovanteEnum.NumeroDaAutorizacao
                ? movimentosDoContrato.GroupBy(x => x.NumeroDaAutorizacao).Select(x => x.Key)
                : movimentosDoContrato.GroupBy(x => x.NumeroDoComprovante).Select(x => x.Key);

            foreach (var grupoMovimento in grupoMovimentosComprovanteNaData)
            {
                // Re-filters the full list for every identifier, so the cost grows with movements
                // times identifiers.
                var movimentosDoComprovanteNaData = contratoCartao.IdentificarComprovantePorEnum == TipoDeIdentificadorDeComprovanteEnum.NumeroDaAutorizacao
                    ? movimentosDoContrato.Where(x => x.NumeroDaAutorizacao == grupoMovimento).ToList()
                    : movimentosDoContrato.Where(x => x.NumeroDoComprovante == grupoMovimento).ToList();
                var primeiroMovimento = movimentosDoComprovanteNaData.FirstOrDefault();

                if (primeiroMovimento == null)
                    continue;
                
                var produtoDoContrato = contratoCartao.Produtos?.FirstOrDefault(x =>
                    x.Codigo == primeiroMovimento.Produto.Split('-')[0].Trim());

                var contaContabil = contratoCartao.OrigemContaEnum != OrigemContaContabilCartaoEnum.Contrato
                    ? produtoDoContrato?.ContaDeCompensacao ?? contratoCartao.ContaContabilCompensacao
                    : contratoCartao.ContaContabilCompensacao;

                // This path posts on the movement's processing date, whereas the grouped path uses
                // the transaction date for both dates.
                var contaReceber = new ContaReceber
                {
                    DataDocumento = primeiroMovimento.DataDaTransacao,
                    DataLancamento = primeiroMovimento.DataDoProcessamento,
                    FilialCodigo = primeiroMovimento.FilialId,
                    ContaContabil = contaContabil,
                    TipoObjeto = ContaReceberTipoEnum.ContaReceberConta,
                    Projeto = ObterProjetoEquipamento(contratoCartao, primeiroMovimento)
                };
                
                // Here the contract-branch fallback applies only when the company has multiple
                // branches enabled.
                if (contratoCartao.FilialId > 0 && _dadosDetalhesDaEmpresa.MultiplasFiliaisAtivada && contaReceber.FilialCodigo == 0)
                {
                    contaReceber.FilialCodigo = contratoCartao.FilialId;
                }
                
                movimentosDosContratosProcessados.AddRange(movimentosDoComprovanteNaData);
                
                var comprovante = contratoCartao.IdentificarComprovantePorEnum == TipoDeIdentificadorDeComprovanteEnum.NumeroDaAutorizacao
                    ? primeiroMovimento.NumeroDaAutorizacao
                    : primeiroMovimento.NumeroDoComprovante;

                var msgErroProcesso = $"Erro [{{0}}:{{1}}], Processo: Geração de contas a Receber do comprovante de cartão [{comprovante}], para o contrato [{contratoCartao.Codigo}] na data [{contaReceber.DataDocumento}]";

                contaReceber.MensagemExcessao = msgErroProcesso;
                
                var cartaoId = contratoCartao.OrigemContaEnum == OrigemContaContabilCartaoEnum.Contrato
                    ? contratoCartao.CartaoCreditoId
                    : produtoDoContrato?.CartaoCreditoId ?? contratoCartao.CartaoCreditoId;

                var meioDePagamentoId =
                    contratoCartao.OrigemContaEnum == OrigemContaContabilCartaoEnum.Contrato
                        ? contratoCartao.MetodoDePagamentoCartaoId
                        : produtoDoContrato?.MetodoDePagamentoCartaoId ??
                          contratoCartao.MetodoDePagamentoCartaoId;
                
                // Uses the same gross sum and first-installment remainder rule as
                // ObterNovaContaReceberCartao. For example, 50.00 over 3 gives 16.67, 16.67 and
                // 16.66 as first, others, others.
                var valorTotal = movimentosDoComprovanteNaData.Sum(m => (m.ValorDaParcela + m.TaxaDeAdministracao));
                valorTotal = Math.Round(valorTotal, 2);
                
                contaReceber.ValorTotal += valorTotal;
                contaReceber.ValorPago += valorTotal;

                var dataVencimentoParcela1 =
                    primeiroMovimento.DataDeVencimento == null ||
                    primeiroMovimento.DataDeVencimento == DateTime.MinValue
                        ? primeiroMovimento.DataDaTransacao
                        : primeiroMovimento.DataDeVencimento;

                var parcelas = movimentosDoComprovanteNaData.Count;

                var valorParcelaSemAjuste =
                    Math.Round(valorTotal / parcelas,2);

                var valorParcela1 = valorParcelaSemAjuste + (valorTotal - (valorParcelaSemAjuste * parcelas));

                var cartaoReceber = new ContaReceberCartao
                {
                    Comprovante = comprovante,
                    CartaoId = cartaoId,
                    MeioDePagamentoId = meioDePagamentoId,
                    MeioCaptura = TipoRecebimentoCartaoEnum.Regular,
                    NumeroDoCartao = primeiroMovimento.NumeroDoCartao,
                    DataTransacao = primeiroMovimento.DataDaTransacao,
                    GerarComprovantes = true,
                    NumeroNsu = primeiroMovimento.NumeroDoComprovante,
                    Parcelas = parcelas.To<int>(),
                    ValidadeCartao = primeiroMovimento.DataDaTransacao,
                    ValorRecebido = Math.Round(valorTotal,2),
                    VecimentoParcela1 = dataVencimentoParcela1.To<DateTime>(),
                    ValorParcela1 =Math.Round(valorParcela1, 2),
                    ValorDemaisParcelas = Math.Round(valorParcelaSemAjuste, 2),
                };
                
                contaReceber.CartoesCredito.Add(cartaoReceber);

                // Each receipt is included on its own, with only its own movements.
                IncluirContasReceberEAtualizarMovimentos(contaReceber, contratoCartao, movimentosDoComprovanteNaData, tipoDeAcao);

                progresso?.Invoke($"Gerando contas a Receber para o Produto [{primeiroMovimento.Produto}] na Data [{primeiroMovimento.DataDaTransacao:dd/MM/yyyy}] do Contrato [{contratoCartao.NumeroDoContrato}]");
            } 
        }

        /// <summary>
        /// Precedence: the movement's own project, then, when the contract says to use the
        /// equipment project, the project from the terminal's history on the transaction date.
        /// Returns an empty string when neither the contract setting nor the movement's project
        /// applies.
        /// </summary>
        private string ObterProjetoEquipamento(ContratoDeCartaoDeCredito contratoCartao, MovimentoDeCartao movimentoDeCartao)
        {
            // When the contract does not use the equipment project, a movement with no project
            // gives an empty project.
            if (!contratoCartao.UsarProjetoDoEquipamento && string.IsNullOrEmpty(movimentoDeCartao.Projeto))
                return string.Empty;
            
            if (!String.IsNullOrEmpty(movimentoDeCartao.Projeto))
                return movimentoDeCartao.Projeto;

            // Looks up history by terminal serial number, passing the transaction date for both
            // date arguments.
            var historicoEquipamento = _servicoDeEquipamentoDeCartao.ObterHistoricoPor(
                movimentoDeCartao.NumeroSerieTerminal, movimentoDeCartao.DataDaTransacao,
                movimentoDeCartao.DataDaTransacao);

            // A found history record's project is returned even if it is null or empty.
            if (historicoEquipamento != null)
                return historicoEquipamento.Projeto;

            // The message shows the receipt number, or the authorization when the receipt number
            // is null. Nothing in the callers here catches the exception, so it stops the whole
            // loop for the contract.
            var comprovanteMsg = movimentoDeCartao.NumeroDoComprovante ?? movimentoDeCartao.NumeroDaAutorizacao;
            throw new Exception($"Erro: Não foi encontrado histórico para o equipamento Nr. Série [{movimentoDeCartao.NumeroSerieTerminal}] " +
                                string.Format("na data de transação [{0:dd/MM/yyyy}] ", movimentoDeCartao.DataDaTransacao) +
                                $"para o comprovante [{comprovanteMsg}]");
        }

        #endregion
    }
}
