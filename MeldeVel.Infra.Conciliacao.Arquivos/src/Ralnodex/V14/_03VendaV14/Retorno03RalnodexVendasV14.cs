namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V14._03VendaV14
{
    using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
    using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
    using FileHelpers;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Tipos.Extensoes;

    /// <summary>
    /// Leitor do arquivo de vendas.
    /// </summary>
    public class Retorno03RalnodexVendasV14 : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        /// <summary>
        /// <see cref="NumeroZero"/>.
        /// </summary>
        private const int NumeroZero = 0;

        /// <summary>
        /// <see cref="NumeroUm"/>.
        /// </summary>
        private const int NumeroUm = 1;
        /// <summary>
        /// Header version this reader accepts; files of other versions fail in the selector.
        /// </summary>
        private static readonly string _versao014 = "014";

        /// <summary>
        /// <see cref="Retorno03RalnodexVendasV14"/>.
        /// </summary>
        public Retorno03RalnodexVendasV14()
        {
            // The layout supplies the code and description used in the incompatible-file message
            // and in the header fields.
            LayoutDeConciliacaoDeCartao = new LayoutRalnodex03VendaV14();
        }

        /// <summary>
        /// <see cref="BaseLeitorDeArquivosConciliacaoDeCartao.CrieEngineDeGeracaoDoArquivo"/>.
        /// </summary>
        /// <returns>
        /// <see cref="BaseLeitorDeArquivosConciliacaoDeCartao.CrieEngineDeGeracaoDoArquivo"/>.
        /// </returns>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Record types must be listed here for the selector's returned types to be accepted by
            // the engine.
            return new MultiRecordEngine(
                new RecordTypeSelector(CustomRecordSelector),
                typeof(Registro0HeaderDoArquivoV14),
                typeof(Registro1DetalheRoV14),
                typeof(Registro2DetalheCvV14),
                typeof(Registro3DetalheRcV14),
                typeof(Registro9TrailerDoArquivoV14));
        }

        /// <summary>
        /// Custom Record.
        /// </summary>
        /// <param name="engine">
        /// Mota engine.
        /// </param>
        /// <param name="recordString">
        /// Linha atual do arquivo.
        /// </param>
        /// <returns>
        /// Tipo do registro.
        /// </returns>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            // The header is tested before the details and the trailer, so a line that starts with
            // "0" but fails the header test falls through to the checks on the other first
            // characters.
            if (ValidaHeaders(recordString, out Type returnHeader))
            {
                return returnHeader;
            }

            if (ValidaDetalhes(recordString, out Type returnDetalhe))
            {
                return returnDetalhe;
            }

            if (ValidaTrailer(recordString, out Type returnTrailer))
            {
                return returnTrailer;
            }

            // Any line that matches no record type ends the whole read with this exception, so a
            // file from another layout or version is never partly imported.
            throw new Exception($"Arquivo incompatível com o Layout [{LayoutDeConciliacaoDeCartao.CodigoDoLayout} - {LayoutDeConciliacaoDeCartao.DescricaoDoLayout}]!");
        }

        /// <summary>
        /// Regra de seleção para os registros do headers do arquivo.
        /// </summary>
        /// <param name="recordString">
        /// Linha atual do arquivo.
        /// </param>
        /// <param name="type">
        /// Linha lida no tipo do layout.
        /// </param>
        /// <returns>
        /// Valida do Retorno.
        /// </returns>
        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeFor0HeaderDoArquivo(recordString))
            {
                type = typeof(Registro0HeaderDoArquivoV14);
                return true;
            }

            type = null;
            return false;
        }

        /// <summary>
        /// Regra de seleção para os registros do detalhes.
        /// </summary>
        /// <param name="recordString">
        /// Linha atual do arquivo.
        /// </param>
        /// <param name="type1">
        /// Linha lida no tipo do layout.
        /// </param>
        /// <returns>
        /// Valida do Retorno.
        /// </returns>
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeFor1DetalheResumoDeVenda(recordString))
            {
                type1 = typeof(Registro1DetalheRoV14);
                return true;
            }

            if (SeFor2DetalheComprovanteDeVenda(recordString))
            {
                type1 = typeof(Registro2DetalheCvV14);
                return true;
            }

            if (SeFor3OperacaoRecebiveis(recordString))
            {
                type1 = typeof(Registro3DetalheRcV14);
                return true;
            }

            type1 = null;
            return false;
        }

        /// <summary>
        /// Regra de seleção para os registros do trailer.
        /// </summary>
        /// <param name="recordString">
        /// Linha atual do arquivo.
        /// </param>
        /// <param name="typef">
        /// Linha lida no tipo do layout.
        /// </param>
        /// <returns>
        /// Valida do Retorno.
        /// </returns>
        private bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeFor9TrailerDoArquivo(recordString))
            {
                typef = typeof(Registro9TrailerDoArquivoV14);
                return true;
            }

            typef = null;
            return false;
        }

        /// <summary>
        /// Se for header do arquivo V014.
        /// </summary>
        /// <param name="recordString">
        /// Linha atual do arquivo.
        /// </param>
        /// <returns>
        /// Resultado do teste.
        /// </returns>
        private static bool SeFor0HeaderDoArquivo(string recordString) =>
            recordString.StartsWith("0") &&
            recordString.Substring(47, 2).Equals("03") &&
            recordString.Substring(70, 3).Equals(_versao014);

        /// <summary>
        /// SE RESUMO DE VENDA V014.
        /// </summary>
        /// <param name="recordString">
        /// Linha atual do arquivo.
        /// </param>
        /// <returns>
        /// Resultado do teste.
        /// </returns>
        private static bool SeFor1DetalheResumoDeVenda(string recordString) => recordString.StartsWith("1");

        /// <summary>
        /// SE DETALHE DE VENDA V014.
        /// </summary>
        /// <param name="recordString">
        /// Linha atual do arquivo.
        /// </param>
        /// <returns>
        /// Resultado do teste.
        /// </returns>
        private static bool SeFor2DetalheComprovanteDeVenda(string recordString) => recordString.StartsWith("2");

        /// <summary>
        /// SE OPERAÇÃO DE RECEBIVEIS V014.
        /// </summary>
        /// <param name="recordString">
        /// Linha atual do arquivo.
        /// </param>
        /// <returns>
        /// Resultado do teste.
        /// </returns>
        private static bool SeFor3OperacaoRecebiveis(string recordString) => recordString.StartsWith("3");

        /// <summary>
        /// Se for tailler do arquivo v014.
        /// </summary>
        /// <param name="recordString">
        /// Linha atual do arquivo.
        /// </param>
        /// <returns>
        /// Resultado do teste.
        /// </returns>
        private static bool SeFor9TrailerDoArquivo(string recordString) => recordString.StartsWith("9");

        /// <summary>
        /// <see cref="BaseLeitorDeArquivosConciliacaoDeCartao.ConvertaListaDeRegistrosEmTransacaoCartao"/>.
        /// </summary>
        /// <param name="listaDeRegistrosDoArquivoDeRetorno"><see cref="BaseLeitorDeArquivosConciliacaoDeCartao.ConvertaListaDeRegistrosEmTransacaoCartao"/>.
        /// </param>
        /// <returns><see cref="BaseLeitorDeArquivosConciliacaoDeCartao.ConvertaListaDeRegistrosEmTransacaoCartao"/>.
        /// </returns>
        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // The list is cleared first so a reader used on more than one file does not carry
            // transactions over from the previous one.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            return ConciliacaoDeCartao;
        }

        /// <summary>
        /// Obtem as transações da conciliação.
        /// </summary>
        /// <param name="listaDeRegistrosDoArquivoDeRetorno">
        /// Objeto de retonro.
        /// </param>
        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // With the flag set only summaries are imported, one transaction each. Otherwise
            // rent-debit adjustments from the summaries are added first, followed by one
            // transaction per sale detail.
            if (ConciliacaoDeCartao.NaoImportarDetalheDeVenda)
            {
                ObterTransacao1ResumoDeVenda(listaDeRegistrosDoArquivoDeRetorno);
            }
            else
            {
                ObterTransacao1AjusteADebitoAluguelEquipamento(listaDeRegistrosDoArquivoDeRetorno);
                ObterTransacao2DetalheDaVenda(listaDeRegistrosDoArquivoDeRetorno);
            }
        }

        /// <summary>
        /// Transação do registro.
        /// </summary>
        /// <param name="listaDeRegistrosDoArquivoDeRetorno">
        /// Lista de registro do arquivo de retorno.
        /// </param>
        private void ObterTransacao1ResumoDeVenda(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var listaDeResumoDeVendas = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Registro1DetalheRoV14))
                .Cast<Registro1DetalheRoV14>().ToList();

            foreach (var transacao in listaDeResumoDeVendas)
            {
                var transacaoDeCartao = ObterDetalheDaVendaDaTransacaoDeVenda(transacao);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartao);
            }
        }

        /// <summary>
        /// Mapea as transações de vendas.
        /// </summary>
        /// <param name="transacao">
        /// Dados da transação.
        /// </param>
        /// <returns>
        /// Dados da concialiação.
        /// </returns>
        private TransacaoDeCartao ObterDetalheDaVendaDaTransacaoDeVenda(
            Registro1DetalheRoV14 transacao)
        {
            try
            {
                // In summary mode each summary counts as one installment and its summary number
                // fills the document, NSU and authorization fields.
                var pontaVenda = new TransacaoDeCartao
                {
                    TipoDeConciliacao = TipoDeConciliacao.CartaoDeCredito,
                    TipoDeOperacao = ObterTipoDeOperacao(transacao, new Registro2DetalheCvV14 { TotalDeParcelas = transacao.PlanoParcela.To<int>() }),
                    Operadora = ConciliacaoDeCartao.Operadora,
                    Bandeira = transacao.Bandeira,
                    NumeroRvRo = transacao.NumeroRo,
                    DataRvRo = transacao.DataEmissaoRo,
                    AgenciaCredito = transacao.AgenciaCredito,
                    BancoCredito = transacao.BancoCredito,
                    ContaCredito = transacao.ContaCorrenteCredito,
                    DataDebitoCredito = transacao.DataPrevisaoDePagamento,
                    DataVencimento = transacao.DataPrevisaoDePagamento,
                    DataTransacaoCv = transacao.DataEmissaoRo,
                    NumeroCv = transacao.NumeroRo.ToString(),
                    NumeroDocNsu = transacao.NumeroRo.ToString(),
                    DataProcessamento = transacao.DataEmissaoRo,
                    ValorVenda = transacao.ValorBruto,
                    ValorTaxaDeDesconto = transacao.ValorTaxaAdministracao,
                    PercentualTaxaDeDesconto = transacao.PercentualTaxaAdmin,
                    ValorLiquido = transacao.ValorLiquido,
                    StatusTransacao = transacao.StatusDoPagamento,
                    MotivoRejeicao = transacao.MotivoAjuste,
                    MotivoAjuste = transacao.MotivoAjuste,
                    NumeroAutorizacao = transacao.NumeroRo.ToString(),
                    NumeroDoCartao = string.Empty,
                    Produto = transacao.Produto,
                    NumeroFilial = transacao.NumeroDaFilial,
                    TipoDeCaptura = transacao.MeiodeCaptura,
                    TipoDeTransacao = transacao.TipoDeTransacao,
                    NumeroDaParacelaRv = transacao.NumeroDaParcela.Trim() == "" ? NumeroUm.ToString("00") : transacao.NumeroDaParcela,
                    HoraDaTransacaoCv = string.Empty,
                    NumeroDoTerminalCv = transacao.NumeroDoTerminal,
                    ResumoId = transacao.NumeroIdRo.Substring(0, 15),
                    TransacaoId = transacao.NumeroIdRo,
                    NumeroPedido = string.Empty,
                    Tid = string.Empty,
                    NumeroRvAjustado = transacao.NumeroOrdemAntecipacao,
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.ResumoDeVendas,
                    NumeroDeParcelas = NumeroUm
                };
                return pontaVenda;
            }
            catch (Exception exception)
            {
                // The error is written out and rethrown with its original stack, so the import
                // still fails.
                System.Console.WriteLine(exception);
                throw;
            }
        }

        /// <summary>
        /// Obter ajuste de débido do aluguel do equipamento.
        /// </summary>
        /// <param name="listaDeRegistrosDoArquivoDeRetorno">
        /// Ajustes.
        /// </param>
        private void ObterTransacao1AjusteADebitoAluguelEquipamento(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var listaDeResumoDeVendas = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Registro1DetalheRoV14))
                .Cast<Registro1DetalheRoV14>().ToList();
            // Only summaries of transaction type "04" are rent-debit adjustments; the other
            // summaries are not imported in detail mode on their own.
            var tiposDeAjuste = listaDeResumoDeVendas.Where(x => x.TipoDeTransacao == "04").ToList();

            foreach (var ajuste in tiposDeAjuste)
            {
                var pontaVenda = new TransacaoDeCartao
                {
                    TipoDeConciliacao = TipoDeConciliacao.CartaoDeCredito,
                    TipoDeOperacao = ObterTipoDeOperacao(ajuste, new Registro2DetalheCvV14 { TotalDeParcelas = 0 }),
                    Operadora = ConciliacaoDeCartao.Operadora,
                    Bandeira = ajuste.Bandeira,
                    NumeroRvRo = ajuste.NumeroRo,
                    DataRvRo = ajuste.DataEmissaoRo,
                    AgenciaCredito = ajuste.AgenciaCredito,
                    BancoCredito = ajuste.BancoCredito,
                    ContaCredito = ajuste.ContaCorrenteCredito,
                    DataVencimento = ajuste.DataPrevisaoDePagamento,
                    DataDebitoCredito = ajuste.DataEnvioAoBanco.ConverteStringParaData("yyMMdd"),
                    DataProcessamento = ajuste.DataEmissaoRo,
                    ValorVenda = ajuste.ValorBruto,
                    ValorTaxaDeDesconto = ajuste.ValorTaxaAdministracao,
                    PercentualTaxaDeDesconto = ajuste.PercentualTaxaAdmin,
                    ValorLiquido = ajuste.ValorLiquido,
                    StatusTransacao = ajuste.StatusDoPagamento,
                    MotivoAjuste = ajuste.MotivoAjuste,
                    Produto = ajuste.Produto,
                    NumeroFilial = ajuste.NumeroDaFilial,
                    TipoDeCaptura = ajuste.MeiodeCaptura,
                    TipoDeTransacao = ajuste.TipoDeTransacao,
                    NumeroDoTerminalCv = ajuste.NumeroDoTerminal,
                    ResumoId = ajuste.NumeroIdRo.Substring(0, 15),
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Rv
                };
                ConciliacaoDeCartao.TransacaoDeCartao.Add(pontaVenda);
            }
        }

        /// <summary>
        /// Obtém os dados do comprovante.
        /// </summary>
        /// <param name="listaDeRegistrosDoArquivoDeRetorno">
        /// Valores as serem obtidos.
        /// </param>
        private void ObterTransacao2DetalheDaVenda(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var listaDeResumoDeVendas = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Registro2DetalheCvV14))
                .Cast<Registro2DetalheCvV14>().ToList();

            foreach (var transacao in listaDeResumoDeVendas)
            {
                // A detail is tied to a summary by the first 15 characters of their ids, the same
                // branch and an installment number not above the detail's total (zero counts as
                // 1). Only the first match is used here; a detail with no match is skipped.
                var rv = listaDeRegistrosDoArquivoDeRetorno.Where(x => x.GetType() == typeof(Registro1DetalheRoV14))
                    .Cast<Registro1DetalheRoV14>().ToList().FirstOrDefault(x => x.NumeroIdRo.Substring(0, 15) == transacao.IdTransacao.Substring(0, 15) &&
                                    x.NumeroDaFilial == transacao.NumeroDaFilial && x.NumeroDaParcela?.Trim()?.To<int>() <= ObterTotalDeParcelas(transacao));
                if (rv == null)
                    continue;
                var transacaoDeCartao = ObterDetalheDaVendaDaTransacaoDeVenda(transacao, rv);
                transacaoDeCartao.Parcelas = ObterParcelaVenda(listaDeRegistrosDoArquivoDeRetorno, transacao);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartao);
            }
        }

        /// <summary>
        /// Retorna os resumos de vendas.
        /// </summary>
        /// <param name="transacao">
        /// Dados da venda.
        /// </param>
        /// <param name="registroResumoDeVenda">
        /// Dados do resumo de venda.
        /// </param>
        /// <returns>
        /// Dados do pontaVenda.
        /// </returns>
        private TransacaoDeCartao ObterDetalheDaVendaDaTransacaoDeVenda(
            Registro2DetalheCvV14 transacao,
            Registro1DetalheRoV14 registroResumoDeVenda)
        {
            var pontaVenda = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.CartaoDeCredito,
                TipoDeOperacao = ObterTipoDeOperacao(registroResumoDeVenda, transacao),
                Operadora = ConciliacaoDeCartao.Operadora,
                Bandeira = registroResumoDeVenda.Bandeira,
                NumeroRvRo = transacao.NumeroRo,
                DataRvRo = registroResumoDeVenda.DataEmissaoRo,
                AgenciaCredito = registroResumoDeVenda.AgenciaCredito,
                BancoCredito = registroResumoDeVenda.BancoCredito,
                ContaCredito = registroResumoDeVenda.ContaCorrenteCredito,
                DataDebitoCredito = registroResumoDeVenda.DataPrevisaoDePagamento,
                DataTransacaoCv = transacao.DataVendaAjuste,
                NumeroCv = transacao.NumeroDoDocNsu,
                NumeroDocNsu = transacao.NumeroDoDocNsu,
                DataProcessamento = registroResumoDeVenda.DataEmissaoRo,
                ValorVenda = ObterValorDaVendaOuParcela(transacao),
                ValorTaxaDeDesconto = ObterValorTaxaDeDesconto(transacao, registroResumoDeVenda),
                ValorLiquido = ObterValorLiquidoDaVendaOuParcela(transacao, registroResumoDeVenda),
                PercentualTaxaDeDesconto = registroResumoDeVenda.PercentualTaxaAdmin,
                DataVencimento = registroResumoDeVenda.DataPrevisaoDePagamento,
                StatusTransacao = registroResumoDeVenda.StatusDoPagamento,
                MotivoRejeicao = transacao.MotivoRejeicao,
                MotivoAjuste = registroResumoDeVenda.MotivoAjuste,
                NumeroAutorizacao = transacao.NumeroAutorizacao,
                NumeroDoCartao = transacao.NumeroDoCartao,
                Produto = registroResumoDeVenda.Produto,
                NumeroFilial = transacao.NumeroDaFilial,
                TipoDeCaptura = registroResumoDeVenda.MeiodeCaptura,
                TipoDeTransacao = registroResumoDeVenda.TipoDeTransacao,
                NumeroDaParacelaRv = transacao.NumeroDaParcela,
                HoraDaTransacaoCv = transacao.HoraDaTransacao,
                NumeroDoTerminalCv = transacao.NumeroDoTerminal,
                NumeroDeParcelas = ObterTotalDeParcelas(transacao),
                ResumoId = transacao.IdTransacao.Substring(0, 15),
                TransacaoId = ObterTransacaoId(transacao.IdTransacao),
                ValorLiquidoParcela1 = ObterValorValorLiquidoDa1Parcela(transacao, registroResumoDeVenda),
                ValorLiquidoDemaisParcelas = ObterValorValorLiquidoDemaisParcelas(transacao, registroResumoDeVenda),
                NumeroPedido = transacao.NumeroReferenciaOuPedido,
                Tid = transacao.Tid
            };
            return pontaVenda;
        }

        /// <summary>
        /// Obtém o valor da venda ou da parcela.
        /// </summary>
        /// <param name="transacao">
        /// Dados da transação de venda.
        /// </param>
        /// <returns>
        /// Valor bruto da venda ou da parcela.
        /// </returns>
        private decimal ObterValorDaVendaOuParcela(Registro2DetalheCvV14 transacao)
        {
            var valorBruto = ObterValorBrutoDaVenda(transacao);
            // Gross per installment. Example: 300 over 3 installments gives 100; no rounding is
            // applied after the division.
            return valorBruto / ObterTotalDeParcelas(transacao);
        }

        /// <summary>
        /// Obtém o valor bruto da venda.
        /// </summary>
        /// <param name="transacao">
        /// Dados da venda.
        /// </param>
        /// <returns>
        /// Valor da venda ou soma do valor parcelado.
        /// </returns>
        private decimal ObterValorBrutoDaVenda(Registro2DetalheCvV14 transacao)
        {
            var totalDeParcelas = ObterTotalDeParcelas(transacao);
            // With more than one installment the sale total is always used. With one, the total is
            // used if positive, otherwise the single sale or installment value, so a blank total
            // still yields a gross amount.
            var valor = totalDeParcelas > NumeroUm ? transacao.ValorTotalVenda : transacao.ValorTotalVenda > decimal.Zero ? transacao.ValorTotalVenda : transacao.ValorVendaOuParcela;
            return decimal.Round(valor, decimals: 2);
        }

        /// <summary>
        /// Obtém o id da transação.
        /// </summary>
        /// <param name="transacaoIdTransacao">
        /// Id completo da transação.
        /// </param>
        /// <returns>
        /// Id para ligação transacional.
        /// </returns>
        private string ObterTransacaoId(string transacaoIdTransacao)
        {
            // The link id joins the first 15 characters with the 4 characters at positions 22-25.
            // The id must be at least 26 characters long or Substring throws.
            return transacaoIdTransacao.Substring(0, 15) + transacaoIdTransacao.Substring(22, 4);
        }

        /// <summary>
        /// Obtém o valor do pagamento da venda ou da parcela.
        /// </summary>
        /// <param name="transacao">
        /// Dados da venda.
        /// </param>
        /// <param name="registroResumoDeVenda">
        /// Resumo de venda.
        /// </param>
        /// <returns>
        /// Valor líquido ou da parcela.
        /// </returns>
        private decimal ObterValorLiquidoDaVendaOuParcela(
            Registro2DetalheCvV14 transacao,
            Registro1DetalheRoV14 registroResumoDeVenda)
        {
            var valorBruto = ObterValorBrutoDaVenda(transacao);
            // Example: bruto 300 at 3% gives a fee of 9 and a net of 291. Divided over 3
            // installments this is 97.0000, rounded to 4 places, while the fee elsewhere is
            // rounded to 2.
            var valorTaxa = (registroResumoDeVenda.PercentualTaxaAdmin * valorBruto) / new decimal(100);
            var valorLiquido = valorBruto - valorTaxa;
            var valorLiquidoParcela = valorLiquido / ObterTotalDeParcelas(transacao);
            return decimal.Round(valorLiquidoParcela, decimals: 4);
        }

        /// <summary>
        /// Obtém o total de parcelas.
        /// </summary>
        /// <param name="transacao">
        /// Detalhe de venda.
        /// </param>
        /// <returns>
        /// Total de parcelas da venda.
        /// </returns>
        private int ObterTotalDeParcelas(Registro2DetalheCvV14 transacao)
        {
            // A zero or negative installment count is treated as 1. Every division by the
            // installment count depends on this, so none of them divides by zero.
            return Convert.ToInt32((transacao.TotalDeParcelas > 0 ? transacao.TotalDeParcelas : 1));
        }

        /// <summary>
        /// Obtém o valor para baixar da primeira parcela ou do pagamento único.
        /// </summary>
        /// <param name="transacao">
        /// Dados da venda.
        /// </param>
        /// <param name="resumoDeVenda">
        /// Resumo de venda.
        /// </param>
        /// <returns>
        /// Valor liquido da primeira parcela ou do pagamento à vista.
        /// </returns>
        private decimal ObterValorValorLiquidoDa1Parcela(
            Registro2DetalheCvV14 transacao,
            Registro1DetalheRoV14 resumoDeVenda)
        {
            // With more than one installment the next-installment value is used, otherwise the
            // single sale value; the admin percentage is then taken off. Example: 100 at 2.5 gives
            // 100 - 2.5 = 97.5000.
            return ObterTotalDeParcelas(transacao) > NumeroUm ? decimal.Round(transacao.ValorProximaParcela - ((transacao.ValorProximaParcela * resumoDeVenda.PercentualTaxaAdmin) / new decimal(100)), 4) : decimal.Round(transacao.ValorVendaOuParcela - ((transacao.ValorVendaOuParcela * resumoDeVenda.PercentualTaxaAdmin) / new decimal(100)), 4);
        }

        /// <summary>
        /// Obtém o valor das demais parcelas.
        /// </summary>
        /// <param name="transacao">
        /// Dados da venda.
        /// </param>
        /// <param name="registroResumoDeVenda">
        /// Resumo de venda.
        /// </param>
        /// <returns>
        /// Valor líquido das demais parcelas.
        /// </returns>
        private decimal ObterValorValorLiquidoDemaisParcelas(
            Registro2DetalheCvV14 transacao,
            Registro1DetalheRoV14 registroResumoDeVenda)
        {
            var totalDeParcelas = ObterTotalDeParcelas(transacao);
            if (totalDeParcelas == NumeroUm)
            {
                return decimal.Zero;
            }

            var valorBruto = ObterValorBrutoDaVenda(transacao);
            var valorLiquidoTotal = valorBruto - ((valorBruto * registroResumoDeVenda.PercentualTaxaAdmin) / new decimal(100));
            // Only reached with two or more installments because of the early return above, so
            // (totalDeParcelas - 1) is at least 1. Example: bruto 300, taxa 3, first net 97, 3
            // installments gives (291 - 97) / 2 = 97.
            var valorLiquidoDemaisParcelas = (valorLiquidoTotal - ObterValorValorLiquidoDa1Parcela(transacao, registroResumoDeVenda)) / (totalDeParcelas - 1);
            return decimal.Round(valorLiquidoDemaisParcelas, decimals: 4);
        }

        /// <summary>
        /// Obtém o valor da taxa de desconto.
        /// </summary>
        /// <param name="transacao">
        /// Dados da transação.
        /// </param>
        /// <param name="registroResumoDeVenda">
        /// Dados do resumo de venda.
        /// </param>
        /// <returns>
        /// Valor da taxa calculada.
        /// </returns>
        private decimal ObterValorTaxaDeDesconto(
            Registro2DetalheCvV14 transacao,
            Registro1DetalheRoV14 registroResumoDeVenda)
        {
            var valorBruto = ObterValorBrutoDaVenda(transacao);
            // The fee is always computed from the percentage on the summary and the gross sale,
            // not read from the file, and rounded to 2 places.
            return decimal.Round((registroResumoDeVenda.PercentualTaxaAdmin * valorBruto) / new decimal(100), decimals: 2);
        }

        /// <summary>
        /// Obtém as parcelas.
        /// </summary>
        /// <param name="listaDeRegistrosDoArquivoDeRetorno">
        /// Lista de retorno.
        /// </param>
        /// <param name="transacao">
        /// Dados do pontaVenda.
        /// </param>
        /// <returns>
        /// Entidades de parcelas.
        /// </returns>
        private List<TransacaoDeCartaoParcela> ObterParcelaVenda(object[] listaDeRegistrosDoArquivoDeRetorno, Registro2DetalheCvV14 transacao)
        {
            // Same matching rule as the summary lookup for the detail, so the installments listed
            // are the summaries tied to this sale.
            var resumoDeVendas = listaDeRegistrosDoArquivoDeRetorno
                .Where(x => x.GetType() == typeof(Registro1DetalheRoV14)).ToList()
                .Cast<Registro1DetalheRoV14>().ToList()
                .Where(x =>
                    x.NumeroIdRo.Substring(0, 15) == transacao.IdTransacao.Substring(0, 15) &&
                                     x.NumeroDaFilial == transacao.NumeroDaFilial &&
                                     x.NumeroDaParcela?.Trim()?.To<int>() <= ObterTotalDeParcelas(transacao)).ToList();

            var parcelasDaVenda = new List<TransacaoDeCartaoParcela>();
            // This counts installments already added; it is only used to tell the first from the
            // rest.
            var totalDeParcelas = 0;
            // Summaries are taken in order of expected payment date, so the earliest gets the
            // first-installment value and every later one the value for the remaining
            // installments.
            foreach (var parcela in resumoDeVendas.OrderBy(x => x.DataPrevisaoDePagamento))
            {
                // A blank installment number becomes "01", so a cash sale still shows as
                // installment one.
                var numeroDaParcela = parcela.NumeroDaParcela.Trim() == "" ? NumeroUm.ToString("00") : parcela.NumeroDaParcela;
                var parcelasVenda = new TransacaoDeCartaoParcela
                {
                    ValorParcela = totalDeParcelas == NumeroZero ? ObterValorValorLiquidoDa1Parcela(transacao, parcela) : ObterValorValorLiquidoDemaisParcelas(transacao, parcela),
                    DataVencimento = parcela.DataPrevisaoDePagamento,
                    NumeroAutorizacao = transacao.NumeroAutorizacao,
                    NumeroCartao = transacao.NumeroDoCartao,
                    NumeroParcela = numeroDaParcela,
                    StatusCredito = NumeroUm.ToString("00")
                };
                totalDeParcelas += 1;
                parcelasDaVenda.Add(parcelasVenda);
            }

            return parcelasDaVenda;
        }

        /// <summary>
        /// A operação resumida da venda.
        /// </summary>
        /// <param name="registroResumoDeVenda">
        /// Dados do resumo de vendas.
        /// </param>
        /// <param name="registroTransacaoVenda">
        /// Dados da transação de venda.
        /// </param>
        /// <returns>
        /// Status de Venda.
        /// </returns>
        private static TipoDeOperacao ObterTipoDeOperacao(Registro1DetalheRoV14 registroResumoDeVenda, Registro2DetalheCvV14 registroTransacaoVenda)
        {
            // Acceleration takes precedence over anticipation, and both take precedence over the
            // transaction type. ParcelasProgramadas is used here only as a marker for "no
            // acceleration" or "no anticipation".
            var tipoDeAceleracao = ObterAceleracaoDeParcela(registroResumoDeVenda);
            if (tipoDeAceleracao != TipoDeOperacao.ParcelasProgramadas)
            {
                return tipoDeAceleracao;
            }

            var tipoDeAntecipacao = ObterAntecipacaoDeParcela(registroResumoDeVenda);
            if (tipoDeAntecipacao != TipoDeOperacao.ParcelasProgramadas)
            {
                return tipoDeAntecipacao;
            }

            switch (registroResumoDeVenda.TipoDeTransacao)
            {
                case "01":
                    // For type "01", a summary number beginning with "5" is classed as a
                    // previously returned sale before the installment count is looked at.
                    if (registroResumoDeVenda.NumeroRo.ToString().Substring(0, 1) == "5")
                    {
                        return TipoDeOperacao.DevoludaAnteriormente;
                    }

                    // Exactly one installment is classed as Antecipado, any other count as
                    // ParcelaEmAntecipacao; summary mode passes PlanoParcela here and rent
                    // adjustments pass 0.
                    return registroTransacaoVenda.TotalDeParcelas == NumeroUm ? TipoDeOperacao.Antecipado : TipoDeOperacao.ParcelaEmAntecipacao;
                case "02":
                    return TipoDeOperacao.Ajustes;
                case "03":
                    return TipoDeOperacao.AReceber;
                case "04":
                    return TipoDeOperacao.AjusteAluguelEquipamento;
                case "05":
                    return TipoDeOperacao.AjusteAgenda;
                // Unknown transaction types fall back to Antecipado rather than failing.
                default:
                    return TipoDeOperacao.Antecipado;
            }
        }

        /// <summary>
        /// Operação de antecipação.
        /// </summary>
        /// <param name="registroResumoDeVenda">
        /// Resumo de venda.
        /// </param>
        /// <returns>
        /// Status de antecipação da venda.
        /// </returns>
        private static TipoDeOperacao ObterAntecipacaoDeParcela(Registro1DetalheRoV14 registroResumoDeVenda)
        {
            // Both "A" and "C" map to the same anticipation type.
            switch (registroResumoDeVenda.TipoAntecipacao)
            {
                case "A":
                    return TipoDeOperacao.Antecipacao;
                case "C":
                    return TipoDeOperacao.Antecipacao;
                default:
                    return TipoDeOperacao.ParcelasProgramadas;
            }
        }

        /// <summary>
        /// Opereção de aceleração.
        /// </summary>
        /// <param name="registroResumoDeVenda">
        /// Resumo de venda.
        /// </param>
        /// <returns>
        /// Status de aceleração da venda.
        /// </returns>
        private static TipoDeOperacao ObterAceleracaoDeParcela(Registro1DetalheRoV14 registroResumoDeVenda)
        {
            // Both "A" and "R" map to the same acceleration type.
            switch (registroResumoDeVenda.IdentificaAceleracao)
            {
                case "A":
                    return TipoDeOperacao.Aceleracao;
                case "R":
                    return TipoDeOperacao.Aceleracao;
                default:
                    return TipoDeOperacao.ParcelasProgramadas;
            }
        }

        /// <summary>
        /// Obtém os dados do Header.
        /// </summary>
        /// <param name="listaDeRegistrosDoArquivoDeRetorno">
        /// Objeto de retorno.
        /// </param>
        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            // Layout, operator, file name and reconciliation type are always set, even when the
            // file has no header record.
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;
            var headerDoRetorno = (Registro0HeaderDoArquivoV14)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(Registro0HeaderDoArquivoV14));
            // The file date is only taken when a header record exists; otherwise the previous
            // value is left in place.
            if (headerDoRetorno != null)
            {
                ConciliacaoDeCartao.DataEHoraDoArquivo = headerDoRetorno.DataDoProcessamento;
            }
            // Every file read here is marked as normal processing.
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Normal;
        }
    }
}
