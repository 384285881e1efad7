/*
 * Turns a Banco Rendimento operations query into a card reconciliation. ObterDoWebService fills
 * the communicator's parameters from ConciliacaoDeCartao and sends the request.
 * ConverterRespostaEmTransacao validates the reply, writes the header fields and adds one
 * TransacaoDeCartao for each paid or cancelled operation, splitting its net amount into
 * installments with any rounding remainder on the first one. State moves through the inherited
 * ConciliacaoDeCartao, ComunicadorWebService and LayoutDeConciliacaoDeCartao members, which the
 * constructor wires to the Banco Rendimento communicator and layout.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Conciliacao.WebServices;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.BancoRendimento.V10
{
    public class RetornoBancoRendimento10 : BaseLeitorDeWebService
    {
        public RetornoBancoRendimento10()
        {
            Tipos.Formatadoess.IConversor conversor = new Tipos.Formatadoess.Conversor();
            ComunicadorWebService = new ComunicadorWebServiceBancoRendimentoV10(conversor);
            LayoutDeConciliacaoDeCartao = new LayoutBancoRendimentoV10();
        }

        /// <summary>
        /// Throws if the reply is not a RetornoBuscaOperacoes, or if it reports failure, in which
        /// case the exception carries its Mensagem; the header and transactions are written only
        /// after both checks pass.
        /// </summary>
        protected override IConciliacaoCartao ConverterRespostaEmTransacao(object respostaDoWebService)
        {
            if (!(respostaDoWebService is BancoRendimentoCartao.RetornoBuscaOperacoes retornoOperacoes)) throw new Exception($"Não foi possivel converter a resposta do webservice, erro [{respostaDoWebService}]");
            
            if (!retornoOperacoes.Sucesso) throw new Exception(retornoOperacoes.Mensagem);

            ObtemHeaderDaConciliacao();
            ObterTransacoesDoConciliador(retornoOperacoes);
            
            return ConciliacaoDeCartao;
        }

        private void ObterTransacoesDoConciliador(BancoRendimentoCartao.RetornoBuscaOperacoes retornoOperacoes)
        {
            ObtemTransacoesDePagamento(retornoOperacoes.Operacoes.ToList());            
        }

        private void ObtemTransacoesDePagamento(List<BancoRendimentoCartao.RegistroGridViewGerenciador> listaDeRegistros)
        {
            // Operations with any status other than Cancelado or Pago are skipped, so the default
            // branch of ObterTipoOperacao is never reached from here.
            var tiposDeOperacao = new List<BancoRendimentoCartao.StatusOperacao>{BancoRendimentoCartao.StatusOperacao.Cancelado, BancoRendimentoCartao.StatusOperacao.Pago};
            
            foreach (var movimento in listaDeRegistros.Where(x=> tiposDeOperacao.Contains(x.Status)))
            {
                // Each date is trimmed and stripped of symbols, left-padded with zeros to eight
                // characters and cut to its first eight, which are parsed as ddMMyyyy. A
                // seven-character value gains one leading zero, and a longer value keeps only its
                // first eight characters. The effective date feeds the sale, batch and processing
                // dates, and the credit date feeds the due and credit dates.
                var dataRetornoCv = movimento?.DataHoraEfetivacao?.Trim().RemovaSimbolos()?.PadLeft(8, '0').Substring(0,8);
                var dataDebitoCredito = movimento?.DataCreditoDeposito?.Trim().RetornaSomenteNumeros().RemovaSimbolos()?.PadLeft(8,'0').Substring(0, 8);
                // A null Parcelas counts as zero installments.
                var numeroDeParcelas = (movimento.Parcelas?.Trim() ?? "0").To<int>();
                var numeroDaConta = movimento.Conta.RemovaSimbolos();
                var valorLiquido =  movimento.ValorTotalPagar.RemovaSimbolos().ConvertTo2Decimal();
                var valorVenda = movimento.ValorTotal;
                // The discount is the gross sale minus the net amount, for example 100.00 - 97.50
                // = 2.50, which is 2.5 percent. A zero ValorTotal gives a percentage of
                // zero.
                var valorDesconto = valorVenda - valorLiquido;
                var percentualDesconto = valorVenda != 0 ? (valorDesconto / valorVenda) * 100 : 0;
                // The per-installment discount is not rounded: 2.50 over 3 installments gives
                // 0.8333...
                if (numeroDeParcelas > 0)
                {
                    valorDesconto = valorDesconto / numeroDeParcelas;
                }
                
                var valorLiquidoDemaisParcelas = valorLiquido;
                // With two or more installments the net amount is divided and rounded to cents, so
                // 100.00 / 3 gives 33.33; with zero or one installment the whole net amount is
                // kept.
                if (numeroDeParcelas > 1)
                {
                    valorLiquidoDemaisParcelas = Math.Round(valorLiquido / numeroDeParcelas, 2);
                }

                TipoDeOperacao tipoOperacao = ObterTipoOperacao(movimento, numeroDeParcelas); 
                // Status "2" is used for paid operations and "3" for cancelled ones.
                var codigoTransacao = "2";
                if (tipoOperacao == TipoDeOperacao.VendasCanceladas) { codigoTransacao = "3"; }

                // Brand matching ignores case and surrounding spaces. When no layout brand
                // matches, the raw brand text is stored in both Bandeira and Produto.
                var bandeira = LayoutDeConciliacaoDeCartao.ObterBandeiras().FirstOrDefault(x => x.Descricao.Trim().ToUpper() == movimento.Bandeira.Trim().ToUpper());

                // ValorLiquido holds the per-installment net amount, not the sale's total net.
                // NumeroRvRo is the eight-digit effective date read as an integer, so a leading
                // zero is dropped.
                var transacao = new TransacaoDeCartao
                {
                    TipoDeConciliacao = TipoDeConciliacao.TransacaoDeCartao,
                    BancoCredito = string.Empty,
                    AgenciaCredito = string.Empty,
                    ContaCredito = numeroDaConta,
                    TipoDeOperacao = tipoOperacao,
                    Operadora = "018",//Banco Rendimento
                    TipoDeCaptura = LayoutDeConciliacaoDeCartao.ObterTipoDeCaptura()?.FirstOrDefault()?.Codigo,
                    Bandeira = bandeira?.Codigo ?? movimento.Bandeira,
                    Produto = bandeira?.Codigo ?? movimento.Bandeira,
                    DataTransacaoCv = dataRetornoCv.ConverteStringParaData("ddMMyyyy"),
                    ValorLiquido = valorLiquidoDemaisParcelas,
                    ValorVenda = valorVenda,
                    NumeroDocNsu = movimento.Id.ToString() ,
                    NumeroCv = movimento.Id.ToString() ,
                    NumeroDeParcelas = numeroDeParcelas,                                                
                    NumeroRvRo = ((string)dataRetornoCv).To<int>(),
                    NumeroFilial = numeroDaConta,
                    DataRvRo = dataRetornoCv.ConverteStringParaData("ddMMyyyy"),
                    DataProcessamento = dataRetornoCv.ConverteStringParaData("ddMMyyyy"),
                    DataVencimento = dataDebitoCredito.ConverteStringParaData("ddMMyyyy"),
                    DataDebitoCredito = dataDebitoCredito.ConverteStringParaData("ddMMyyyy"),
                    MotivoAjuste = string.Empty,
                    TipoDeAjuste = string.Empty,
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Transacao,
                    StatusTransacao = codigoTransacao,
                    ValorTaxaDeDesconto = valorDesconto,
                    PercentualTaxaDeDesconto = percentualDesconto,
                    ResumoId = movimento.Id.ToString(),
                    Tid = movimento.Id.ToString(),
                    TransacaoId = movimento.Id.ToString(),
                    ValorTaxaDeAntecipacao =   movimento.ValorTCR.ConvertTo2Decimal()                                        
                };

                PreencherParcelas(transacao, numeroDeParcelas, valorLiquidoDemaisParcelas, valorLiquido);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }

        }

        /// <summary>
        /// With zero installments, only ValorLiquidoParcela1 and installment number "01" are set,
        /// and TipoDeTransacao becomes "2". Otherwise TipoDeTransacao becomes "1" and one
        /// TransacaoDeCartaoParcela is built per installment, each with the transaction's due date
        /// and status "01".
        /// </summary>
        private void PreencherParcelas(TransacaoDeCartao transacao, int qtdeParcelas, decimal valorLiquidoParcela, decimal valorLiquidoVenda)
        {
            var numeroDaParcela = 0;

            if (qtdeParcelas <= 0)
            {
                transacao.ValorLiquidoParcela1 = valorLiquidoParcela;
                transacao.NumeroDaParacelaRv = decimal.One.ToString("00");
                transacao.TipoDeTransacao = "2";
            }
            else
            {
                var parcelas = new List<TransacaoDeCartaoParcela>();
                // The rounding remainder goes to the first installment. For example, a net of
                // 100.00 over 3 gives 33.33 each with a remainder of 0.01, so installment 1 is
                // 33.34 and the others are 33.33, which sum back to 100.00. With one installment
                // the remainder is zero.
                var diferenca = valorLiquidoVenda - (valorLiquidoParcela * qtdeParcelas);
                diferenca = valorLiquidoParcela + diferenca;
                var liquidoDemaisParcelas = valorLiquidoParcela;
                transacao.TipoDeTransacao = "1";

                while (numeroDaParcela < qtdeParcelas)
                {
                    numeroDaParcela += 1;

                    var parcela = new TransacaoDeCartaoParcela
                    {
                        DataVencimento = transacao.DataVencimento,
                        NumeroParcela = numeroDaParcela.ToString("00"),
                        StatusCredito = decimal.One.ToString("00"),
                    };

                    if (numeroDaParcela == 1)
                    {
                        transacao.ValorLiquidoParcela1 = diferenca;
                        parcela.ValorParcela = diferenca;
                    }
                    else
                    {
                        // ValorLiquidoDemaisParcelas is set only when there are two or more
                        // installments.
                        transacao.ValorLiquidoDemaisParcelas = liquidoDemaisParcelas;
                        parcela.ValorParcela = liquidoDemaisParcelas;
                    }

                    parcelas.Add(parcela);
                }

                transacao.Parcelas = parcelas;
            }
        }

        private TipoDeOperacao ObterTipoOperacao(BancoRendimentoCartao.RegistroGridViewGerenciador movimento, int parcelas)
        {
            switch (movimento.Status)
            {
                case BancoRendimentoCartao.StatusOperacao.Cancelado:
                    return TipoDeOperacao.VendasCanceladas;
                    
                case BancoRendimentoCartao.StatusOperacao.Pago:
                    // A paid operation with one installment is classed as VendasParceladas; only
                    // zero installments gives Vendas.
                    return parcelas == 0 ? TipoDeOperacao.Vendas : TipoDeOperacao.VendasParceladas;

                default:
                    break;
            }

            return TipoDeOperacao.VendasParceladas;
        }

        private void ObtemHeaderDaConciliacao()
        {
            // NomeDoArquivo reads ContratoAdquirente and DataDeOperacao, so both must already be
            // set on ConciliacaoDeCartao; the date is written as yyyyMMdd with an .xml extension.
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = $"PagamentosV10-{ConciliacaoDeCartao.ContratoAdquirente}-{ConciliacaoDeCartao.DataDeOperacao:yyyyMMdd}.xml";
            ConciliacaoDeCartao.TipoDeConciliacao = TipoDeConciliacao.ConciliacaoDeCartao;
            // The file timestamp is the local time of conversion, not a value taken from the
            // reply.
            ConciliacaoDeCartao.DataEHoraDoArquivo = DateTime.Now;
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.ModoDeProducao;
        }
        
        protected override object ObterDoWebService()
        {
            // Both collections are cleared first because Dictionary.Add throws on a duplicate key,
            // which a second call would otherwise hit.
            ComunicadorWebService.WsParams.Clear();
            ComunicadorWebService.WsHeaders.Clear();            
            ComunicadorWebService.WsBaseUri = ConciliacaoDeCartao.WsUrl;
            ComunicadorWebService.WsApi = string.Empty;

            // Hyphens are removed from the contract number, and the query covers a single day,
            // with DataDeOperacao as both start and end.
            ComunicadorWebService.WsParams.Add("conta", ConciliacaoDeCartao.ContratoAdquirente.Replace("-", ""));
            ComunicadorWebService.WsParams.Add("dataInicial", ConciliacaoDeCartao.DataDeOperacao);
            ComunicadorWebService.WsParams.Add("dataFinal", ConciliacaoDeCartao.DataDeOperacao);
            ComunicadorWebService.WsParams.Add("chave", ConciliacaoDeCartao.WsChaveDeAutorizacao);

            var resposta = ComunicadorWebService.ObtenhaResposta();
            return resposta;
        }

        /// <summary>
        /// No token is requested; a new empty object is returned.
        /// </summary>
        protected override object ObterToken()
        {
            return new object();
        }
    }
}
