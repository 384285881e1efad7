using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Safrapay.V0020
{
    public class RetornoSafrapayV0020 : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        private const string NomeDaOperadoraDoHeaderDoArquivo = "SAFRA CREDENCIADORA";
        private const string DoisEspacosEmBranco = "  ";

        public RetornoSafrapayV0020()
        {
            LayoutDeConciliacaoDeCartao = new LayoutSafrapayV0020();
        }

        #region Implementations

        
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(
            (engine, recordString) => CustomRecordSelector(engine, recordString),
            typeof(SafrapayA0HeaderArquivoV0020),
            typeof(SafrapayL0HeaderLoteV0020),
            typeof(SafrapayCvComprovanteVendaV0020),
            typeof(SafrapayAjAjusteV0020),
            typeof(SafrapayCcCancelamentoV0020),
            typeof(SafrapayRoResumoOperacaoV0020),
            typeof(SafrapayL9TrailerLoteV0020),
            typeof(SafrapayA9TrailerArquivoV0020),
            typeof(SafrapayDRDetalheDeRecebivelV0020)
            );


        /// <summary>
        /// Headers are tried first, then details, then trailers. A line that matches none of them
        /// stops the whole file with an exception naming the layout, so one unknown record prefix
        /// rejects every record.
        /// </summary>
        private Type CustomRecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeaders(recordString, out var type)) return type;
            if (ValidaDetalhes(recordString, out var type1)) return type1;
            if (ValidaTrailer(recordString, out var typef)) return typef;
            throw new Exception("Arquivo incompatível com o Layout [" + this.LayoutDeConciliacaoDeCartao.CodigoDoLayout + " - " + this.LayoutDeConciliacaoDeCartao.DescricaoDoLayout + "]!");
        }

        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForA0HeaderDoArquivo(recordString))
            {
                type = typeof(SafrapayA0HeaderArquivoV0020);
                return true;
            }
            if (SeForL0HeaderDoLote(recordString))
            {
                type = typeof(SafrapayL0HeaderLoteV0020);
                return true;
            }
            type = null;
            return false;
        }

        private bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForCvComprovanteVenda(recordString))
            {
                type1 = typeof(SafrapayCvComprovanteVendaV0020);
                return true;
            }
            if (SeForAjAjuste(recordString))
            {
                type1 = typeof(SafrapayAjAjusteV0020);
                return true;
            }
            if (SeForCcCancelamento(recordString))
            {
                type1 = typeof(SafrapayCcCancelamentoV0020);
                return true;
            }
            if (SeForRoResumoDaOperacao(recordString))
            {
                type1 = typeof(SafrapayRoResumoOperacaoV0020);
                return true;
            }
            if (SeForDrDetalheDeRecebivel(recordString))
            {
                type1 = typeof(SafrapayDRDetalheDeRecebivelV0020);
                return true;
            }
            type1 = null;
            return false;
        }

        /// <summary>
        /// DR records are recognised so the engine can read them, but no conversion step turns them
        /// into transactions.
        /// </summary>
        private bool SeForDrDetalheDeRecebivel(string recordString)
        {
            return recordString.StartsWith("DR");
        }

        private bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeForL9TrailerDoLote(recordString))
            {
                typef = typeof(SafrapayL9TrailerLoteV0020);
                return true;
            }
            if (SeForA9TrailerDoArquivo(recordString))
            {
                typef = typeof(SafrapayA9TrailerArquivoV0020);
                return true;
            }
            typef = null;
            return false;
        }

        private static bool SeForA0HeaderDoArquivo(string recordString)
        {
            // Only an A0 line that carries the layout version "002.0" in columns 3–7 and the
            // acquirer name in columns 29–58 counts as a file header. Any other A0 line matches no
            // selector and makes the whole read fail. Substring throws if the line is shorter than
            // 58 characters.
            return recordString.StartsWith("A0")
                   && recordString.Substring(2, 5).Trim().Equals("002.0")
                   && recordString.Substring(28, 30).Trim().Equals(NomeDaOperadoraDoHeaderDoArquivo);
        }

        private static bool SeForL0HeaderDoLote(string recordString)
        {
            return recordString.StartsWith("L0");
        }

        private bool SeForCvComprovanteVenda(string recordString)
        {
            return recordString.StartsWith("CV");
        }

        private bool SeForAjAjuste(string recordString)
        {
            return recordString.StartsWith("AJ");
        }

        private bool SeForCcCancelamento(string recordString)
        {
            return recordString.StartsWith("CC");
        }

        private bool SeForRoResumoDaOperacao(string recordString)
        {
            return recordString.StartsWith("RO");
        }

        private static bool SeForL9TrailerDoLote(string recordString)
        {
            // An L9 line is a batch trailer only when columns 33–34 hold two blanks. Otherwise it
            // falls through to the selector's exception. The line must be at least 34 characters
            // long or Substring throws.
            return recordString.StartsWith("L9") && recordString.Substring(32, 2).Equals(DoisEspacosEmBranco);
        }

        private static bool SeForA9TrailerDoArquivo(string recordString)
        {
            // An A9 line is a file trailer only when columns 19–20 hold two blanks, which is right
            // after the 8-digit total. The line must be at least 20 characters long.
            return recordString.StartsWith("A9") && recordString.Substring(18, 2).Equals(DoisEspacosEmBranco);
        }

        protected override IConciliacaoCartao ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // The list is cleared first because ConciliacaoDeCartao lives on the reader instance.
            // Without the clear, a second call on the same reader would add its transactions on
            // top of the previous file's.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();

            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);

            return ConciliacaoDeCartao;
        }

        /// <summary>
        /// Transactions are added in the order sales and payments, then adjustments, then
        /// cancellations, not in file order.
        /// </summary>
        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            ObterTransacoesDeVendasEPagamentos(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacoesDeAjustes(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacoesDeCancelamento(listaDeRegistrosDoArquivoDeRetorno);
        }

        private void ObterTransacoesDeCancelamento(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var transacoesDeCancelamento = listaDeRegistrosDoArquivoDeRetorno
                .Where(x => x.GetType() == typeof(SafrapayCcCancelamentoV0020))
                .Cast<SafrapayCcCancelamentoV0020>()
                .ToList();

            // This is null when the file has no accepted A0 line. headerArquivo.DataDoArquivo is
            // read for every cancellation, so a file with CC records and no header throws here.
            var headerArquivo = (SafrapayA0HeaderArquivoV0020)listaDeRegistrosDoArquivoDeRetorno
                .FirstOrDefault(x => x.GetType() == typeof(SafrapayA0HeaderArquivoV0020));

            foreach (var comprovante in transacoesDeCancelamento)
            {
                var transacao = ObterTransacaoCancelamento(comprovante, headerArquivo);

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        /// <summary>
        /// Cancellations carry no bank details and no discount percentage. The unscheduled amount
        /// fills ValorLiquido, ValorAjuste and ValorCancelamento alike, and both the due date and
        /// the credit date come from DataCancelamento.
        /// </summary>
        private TransacaoDeCartao ObterTransacaoCancelamento(SafrapayCcCancelamentoV0020 comprovante, SafrapayA0HeaderArquivoV0020 headerArquivo)
        {
            var transacaoDeCartao = new TransacaoDeCartao
            {
                TipoDeConciliacao = TipoDeConciliacao.Vendas,
                TipoDeOperacao = TipoDeOperacao.CancelamentoDeVenda,
                Operadora = ConciliacaoDeCartao.Operadora,

                NumeroFilial = comprovante.CnpjCliente,
                Bandeira = comprovante.Bandeira?.Trim(),
                NumeroRvRo = comprovante.NumeroSequencialRegistro.To<int>(),
                DataRvRo = headerArquivo.DataDoArquivo,
                BancoCredito = string.Empty,
                AgenciaCredito = string.Empty,
                ContaCredito = string.Empty,
                DataVencimento = comprovante.DataCancelamento,
                DataDebitoCredito = comprovante.DataCancelamento,
                DataProcessamento = headerArquivo.DataDoArquivo,
                DataTransacaoCv = comprovante.DataTransacao,
                ValorVenda = Math.Round(comprovante.ValorBrutoVenda, 2),
                ValorTaxaDeDesconto = Math.Round(comprovante.ValorDesconto, 2),
                PercentualTaxaDeDesconto = 0,
                NumeroDaParacelaRv = comprovante.NumeroDaParcela,
                ValorLiquido = Math.Round(comprovante.ValorDesagendamento, 2),
                StatusTransacao = 0.ToString(),
                MotivoAjuste = string.Empty,
                TipoDeAjuste = string.Empty,
                ValorAjuste = Math.Round(comprovante.ValorDesagendamento, 2),
                ValorCancelamento = Math.Round(comprovante.ValorDesagendamento, 2),
                Produto = string.Empty,
                TipoDeTransacao = string.Empty,
                ResumoId = comprovante.NumeroSequencialRegistro,
                NumeroDoPvAjustado = comprovante.CnpjCliente,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NumeroAutorizacao,
                NumeroDocNsu = comprovante.NumeroNsu,
                NumeroCv = comprovante.NumeroNsu,
                ValorTaxaDeAntecipacao = 0
            };
            return transacaoDeCartao;
        }

        private void ObterTransacoesDeAjustes(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var transacoesDeAjustes = listaDeRegistrosDoArquivoDeRetorno
                .Where(x => x.GetType() == typeof(SafrapayAjAjusteV0020))
                .Cast<SafrapayAjAjusteV0020>()
                .ToList();

            foreach (var comprovante in transacoesDeAjustes)
            {
                // A record is dropped only when both gross and net are zero. A zero-gross record
                // with a non-zero net is still kept, and its percentage comes out as 0.
                if (comprovante.ValorBruto == 0
                 && comprovante.ValorLiquido == 0)
                    continue;

                var transacao = ObterTransacaoAjustes(comprovante);

                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        private TransacaoDeCartao ObterTransacaoAjustes(SafrapayAjAjusteV0020 comprovante)
        {
            // The guard avoids dividing by zero. Abs keeps the rate positive for debit
            // adjustments. For example, a discount of -3.50 on a gross of 100.00 gives 3.50.
            var percentualTaxaDeDesconto = comprovante.ValorBruto == 0
                ? 0
                : Math.Abs(decimal.Round((comprovante.ValorDesconto / comprovante.ValorBruto) * 100, 2));

            // Adjustment types 1 and 7 become credits. Every other type, including unknown ones,
            // becomes a debit.
            var tipoDeOperacoesPositivas = new List<int> { 1, 7 };
            
            var transacaoDeCartao = new TransacaoDeCartao
            {
                TipoDeConciliacao = ObterTipoDeConciliacao(comprovante.TipoDeRegistro, comprovante.TipoLancamento),
                TipoDeOperacao = tipoDeOperacoesPositivas.Contains(comprovante.TipoAjuste) ? TipoDeOperacao.CreditoDeAjuste : TipoDeOperacao.DebitoDeAjuste,
                Operadora = ConciliacaoDeCartao.Operadora,

                NumeroFilial = comprovante.CnpjCliente,
                Bandeira = comprovante.Bandeira?.Trim(),
                NumeroRvRo = comprovante.NumeroSequencialRegistro.To<int>(),
                DataRvRo = comprovante.DataAjuste,
                BancoCredito = comprovante.Banco,
                AgenciaCredito = comprovante.Agencia,
                ContaCredito = comprovante.Conta,
                DataVencimento = comprovante.DataLancamento.ConverteStringParaData("yyyyMMdd"),
                DataDebitoCredito = comprovante.DataLancamento.ConverteStringParaData("yyyyMMdd"),
                DataProcessamento = comprovante.DataAjuste,
                DataTransacaoCv = comprovante.DataTransacao.ConverteStringParaData("yyyyMMdd"),
                ValorVenda = Math.Round(comprovante.ValorBruto, 2),
                ValorTaxaDeDesconto = Math.Round(comprovante.ValorDesconto, 2),
                PercentualTaxaDeDesconto = percentualTaxaDeDesconto,
                NumeroDeParcelas = comprovante.NumeroDeParcelas.To<int>(),
                ValorLiquido = Math.Round(comprovante.ValorLiquido, 2),
                StatusTransacao = comprovante.TipoLancamento.ToString(),
                MotivoAjuste = comprovante.MotivoAjuste,
                TipoDeAjuste = comprovante.TipoAjuste.ToString(),
                ValorAjuste = Math.Round(comprovante.ValorLiquido, 2),
                Produto = comprovante.Produto?.Trim(),
                TipoDeTransacao = string.Empty,
                ResumoId = comprovante.NumeroSequencialRegistro,
                NumeroDoPvAjustado = comprovante.CnpjCliente,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NumeroAjuste,
                NumeroDocNsu = comprovante.NumeroNsu,
                NumeroCv = comprovante.NumeroNsu,
                ValorTaxaDeAntecipacao = Math.Round(comprovante.TaxaAntecipacao, 2),
                NumeroDaParacelaRv = comprovante.NumeroDaParcela
            };
            return transacaoDeCartao;
        }

        private void ObterTransacoesDeVendasEPagamentos(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var transacoes = listaDeRegistrosDoArquivoDeRetorno
                .Where(x => x.GetType() == typeof(SafrapayCvComprovanteVendaV0020))
                .Cast<SafrapayCvComprovanteVendaV0020>()
                .ToList();

            // As with cancellations, every CV line reads headerArquivo.DataDoArquivo, so CV
            // records need the A0 header to be present.
            var headerArquivo = (SafrapayA0HeaderArquivoV0020)listaDeRegistrosDoArquivoDeRetorno
                .FirstOrDefault(x => x.GetType() == typeof(SafrapayA0HeaderArquivoV0020));

            var produtos = LayoutDeConciliacaoDeCartao.ObterProdutos();
            foreach (var comprovante in transacoes)
            {
                var transacao = ObterTransacao(comprovante, headerArquivo, produtos);

                // A null result means ObterTransacao discarded the record as
                // ConciliacaoDesconsiderada.
                if (transacao != null)
                    ConciliacaoDeCartao.TransacaoDeCartao.Add(transacao);
            }
        }

        private TransacaoDeCartao ObterTransacao(SafrapayCvComprovanteVendaV0020 comprovante, SafrapayA0HeaderArquivoV0020 headerArquivo, List<ProdutoDoCartao> produtos)
        {
            var tipoDeOperacao = ObterTipoDeOperacao(comprovante.TipoDeRegistro, comprovante.TipoLancamento, comprovante.ModalidadeVenda);

            #region TransacoesDesconsideradas

            // Records classed as payments with launch type 2 stop here, before any field is read.
            if(tipoDeOperacao == TipoDeOperacao.ConciliacaoDesconsiderada)
                return null;

            #endregion

            // A zero instalment count or instalment number is treated as 1. A sale paid in one go
            // is then recorded as instalment 01 of 1, not 00 of 0.
            var numeroDeParcelasHeader = Convert.ToInt32(comprovante.NumeroParcelas) == 0 ? 1m.To<int>() : Convert.ToInt32(comprovante.NumeroParcelas);
            var percentualOperacao = comprovante.TaxaAdiministracao;
            var numeroDaParcela = comprovante.NumeroDaParcela.To<int>() == 0 ? 1m.To<int>() : comprovante.NumeroDaParcela.To<int>();

            // The four-decimal net and discount fields are used as they are, without the rounding
            // applied to ValorVenda.
            var valorLiquido = comprovante.ValorLiquido4;
            var valorDesconto = comprovante.ValorDesconto4;

            var transacaoDeCartao = new TransacaoDeCartao
            {
                TipoDeConciliacao = ObterTipoDeConciliacao(comprovante.TipoDeRegistro, comprovante.TipoLancamento),
                TipoDeOperacao = tipoDeOperacao,
                Operadora = ConciliacaoDeCartao.Operadora,

                NumeroFilial = comprovante.CnpjCliente,
                Bandeira = comprovante.Bandeira?.Trim(),
                NumeroRvRo = comprovante.NumeroSequencialRegistro.To<int>(),
                DataRvRo = headerArquivo.DataDoArquivo,
                BancoCredito = comprovante.Banco,
                AgenciaCredito = comprovante.Agencia,
                ContaCredito = comprovante.Conta,
                DataDebitoCredito = comprovante.DataLancamento,
                DataTransacaoCv = comprovante.DataTransacao,
                NumeroCv = comprovante.NumeroNsu,
                NumeroDocNsu = comprovante.NumeroNsu,

                DataProcessamento = headerArquivo.DataDoArquivo,

                ValorVenda = Math.Round(comprovante.ValorVenda, 2),
                ValorTaxaDeDesconto = valorDesconto,
                ValorLiquido = valorLiquido,

                PercentualTaxaDeDesconto = percentualOperacao,
                DataVencimento = comprovante.DataLancamento,

                StatusTransacao = comprovante.TipoLancamento.ToString(),
                NumeroAutorizacao = comprovante.NumeroAutorizacao,
                NumeroDoCartao = comprovante.NumeroCartao,
                Produto = !string.IsNullOrEmpty(comprovante.Produto?.TrimStart('0')) 
                    ? comprovante.Produto?.Trim() 
                    : produtos.FirstOrDefault(c=> c.Descricao == comprovante.ModalidadeVenda?.Trim())?.Codigo,
                TipoDeCaptura = comprovante.MeioCaptura,
                TipoDeTransacao = comprovante.ModalidadeVenda,
                NumeroDaParacelaRv = numeroDaParcela.ToString("00"),

                HoraDaTransacaoCv = comprovante.HoraTransacao,
                NumeroDoTerminalCv = comprovante.CnpjCliente,
                NumeroDoBilhete1 = string.Empty,
                NumeroDeParcelas = numeroDeParcelasHeader,
                
                ResumoId = comprovante.NumeroSequencialRegistro,
                TransacaoId = comprovante.NumeroNsu,
                ValorLiquidoParcela1 = numeroDaParcela == 1 ? valorLiquido : 0,
                ValorLiquidoDemaisParcelas = numeroDaParcela > 1 ? valorLiquido : 0,
                NumeroPedido = string.Empty,
                Tid = string.Empty,
                IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.NumeroNsu
            };

            return transacaoDeCartao;
        }

        /// <summary>
        /// This classifies first by reconciliation type, then by sale mode. The debit mode codes
        /// are shared by the sales branch and the payments branch.
        /// </summary>
        private TipoDeOperacao ObterTipoDeOperacao(string tipoDeRegistro, int tipoLancamento, string modalidadeVenda)
        {
            var tipoDebito = new List<string> { "DBAV", "DEBT", "DBPF", "DBIN", "DBPP" };
            var tipoDeConciliacao = ObterTipoDeConciliacao(tipoDeRegistro, tipoLancamento);

            if(tipoDeConciliacao == TipoDeConciliacao.Vendas)
            {
                // CV records never return this value, because CC lines are converted separately.
                // It only applies if a CC record type is passed in.
                if (tipoDeRegistro.Equals("CC"))
                    return TipoDeOperacao.CancelamentoDeVenda;

                if (tipoDebito.Contains(modalidadeVenda))
                    return TipoDeOperacao.Debito;

                if (modalidadeVenda.Equals("CRAV")
                    || modalidadeVenda.Equals("CRED")
                    || modalidadeVenda.Equals("CRPP"))
                    return TipoDeOperacao.VendaCartao;

                // Any sale mode that is neither a listed debit code nor CRAV, CRED or CRPP,
                // including an empty one, counts as a merchant instalment sale.
                return TipoDeOperacao.VendaParceladaLojista;
            }

            // Launch type 2 is not converted. On CV records this is reached only when the launch
            // type is not zero.
            if (tipoLancamento == 2)
                return TipoDeOperacao.ConciliacaoDesconsiderada;

            if (tipoDebito.Contains(modalidadeVenda))
                return TipoDeOperacao.PagamentoDebito;
            return TipoDeOperacao.PagamentoCredito;
        }


        /// <summary>
        /// A CV record with launch type 0 is a sale, and any other launch type is a settlement. AJ
        /// is always a settlement and CC is always a sale. Any other prefix yields Nenhum.
        /// </summary>
        private TipoDeConciliacao ObterTipoDeConciliacao(string tipoDeRegistro, int tipoDeLancamento)
        {
            switch (tipoDeRegistro)
            {
                case "CV":
                    return tipoDeLancamento == 0
                                ? TipoDeConciliacao.Vendas
                                : TipoDeConciliacao.Baixas;
                case "AJ":
                    return TipoDeConciliacao.Baixas;
                case "CC":
                    return TipoDeConciliacao.Vendas;
                default:
                    return TipoDeConciliacao.Nenhum;
            }
        }

        private void ObtemHeaderDaConciliacao(IEnumerable<object> listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;

            var arquivo = (SafrapayA0HeaderArquivoV0020)listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(SafrapayA0HeaderArquivoV0020));
            // DataEHoraDoArquivo is left unchanged when the file has no accepted A0 header.
            if (arquivo != null)
                ConciliacaoDeCartao.DataEHoraDoArquivo = arquivo.DataDoArquivo;

            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.Normal;
        }

        #endregion
    }

    /// <summary>
    /// AllowVariableLength lets lines shorter than 600 characters be read. Fields past the end of
    /// the line are left empty.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class SafrapayA0HeaderArquivoV0020
    {
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        /*
         * 5. Campo: Versão do layout [VERSÃO]
         * Formato: X(06) (a)
         * Dimensão: 6 bytes
         * Início: 3 Fim: 8
         * Preenchimento: À esquerda com Brancos se não usar. Ex. “002.0_
         */
        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string VersaoDoLayout;

        /*
         * 6. Campo: Data de geração do arquivo [GERACAO]
         * Atributos: 9(8) AAAAMMDD (b)
         * Dimensão: 8 bytes
         * Início: 9 Fim: 16
         * Preenchimento: Preencher com a data efetiva da geração do arquivo. Preenchimento obrigatório.
         * Preencher com a data efetiva da geração do arquivo. Preenchimento obrigatório.
         */
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDoArquivo; //AAAAMMDD

        /*
         * 7. Campo: Hora de geração do arquivo [HORA]
         * Atributos: 9(6) HHMMSS (c)
         * Dimensão: 6 bytes
         * Início: 17 Fim: 22
         * Preenchimento: Preencher com a hora efetiva da geração do arquivo. Preenchimento obrigatório.
         * Preencher com a hora efetiva da geração do arquivo. Preenchimento obrigatório.
         */
        [FieldFixedLength(6)]
        public string HoraDeGeracaoDoArquivo;

        /*
         * 8. Campo: Identificação do movimento [MOVIMENTO]
         * Atributos: 9(6)
         * Dimensão: 6 bytes
         * Início: 23 Fim: 28
         * Preenchimento: Número  sequencial por processamento com zeros à esquerda se não usar. A sequência começa em 000001 para cada “envio inicial” de uma semana (“d+1”). Há de forma independente a numeração de cada semana com o envio inicial e caso haja reprocessamento durante à semana, a numeração do reenvio é a próxima sequência numérica da própria semana. Preenchimento obrigatório.
         * Número  sequencial por processamento com zeros à esquerda se não usar. A sequência começa em 000001 para cada “envio inicial” de uma semana (“d+1”). Há de forma independente a numeração de cada semana com o envio inicial e caso haja reprocessamento durante à semana, a numeração do reenvio é a próxima sequência numérica da própria semana. Preenchimento obrigatório.
         */
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string IdMovimento;

        /*
         * 9. Campo: Nome da Operadora [NOME]
         * Formato: X(30) (a)
         * Dimensão: 30 bytes
         * Início: 29 Fim: 58
         * Preenchimento: Preencher com o nome da Operadora, começando no byte 29.
         * Preencher com o nome da Operadora, começando no byte 29.
         */
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeOperadora;

        /*
         * 10. Campo: Identificação do Remetente [REMETENTE]
         * Atributos: X(04)
         * Dimensão: 4 bytes
         * Início: 59 Fim: 62
         * Preenchimento: Código da Operadora
         * Código da Operadora
         */
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoRemetente;

        /*
         * 11. Campo: Identificação do Cliente [CLIENTE]
         * Atributos: X(06)
         * Dimensão: 6 bytes
         * Início: 63 Fim: 68
         * Preenchimento: Identificação do cliente Adquirente que está enviando os arquivos para o Cliente. Nem sempre é o próprio Cliente Safra, pode ser outro Adquirente que usa o Cliente Safra como substabelecido neste processo.
         * Identificação do cliente Adquirente que está enviando os arquivos para o Cliente. Nem sempre é o próprio Cliente Safra, pode ser outro Adquirente que usa o Cliente Safra como substabelecido neste processo.
         */
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoCliente;

        /*
         * 12. Campo: Tipo de processamento [PROCESSAMENTO]
         * Atributos: X(01)
         * Dimensão: 1 byte
         * Início: 69 Fim: 69
         * Domínio Válido: "N" = Normal, processamento comum.  “X” = processamento passado ou extemporâneo ou fora do fluxo padrão, evento parte. "J" = Processamento junção de "N" + "X" (em caso de "X", observar campo da funcionalidade, pois pode estar em branco) - obrigatório para 27 - Ranking DCC e 28 - Relatório de conciliação DCC
         * "N" = Normal, processamento comum.  “X” = processamento passado ou extemporâneo ou fora do fluxo padrão, evento parte. "J" = Processamento junção de "N" + "X" (em caso de "X", observar campo da funcionalidade, pois pode estar em branco) - obrigatório para 27 - Ranking DCC e 28 - Relatório de conciliação DCC
         */
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, 'N')]
        public string TipoDeProcessamento;

        /*
         * 13. Campo: Número sequencial do registro [SEQUENCIAL]
         * Atributos: 9(8)
         * Dimensão: 8 bytes
         * Início: 70 Fim: 77
         * Preenchimento: Número sequencial começando em 00000001
         * Número sequencial começando em 00000001
         */
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;

        /*
         * 14. Campo: Brancos [BRANCOS]
         * Atributos: X(523)
         * Dimensão: 523 bytes
         * Início: 78 Fim: 600
         * Preenchimento: Brancos
         * Brancos
         */
        [FieldFixedLength(523), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
    }

    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class SafrapayA9TrailerArquivoV0020
    {

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        /// <summary>
        /// This is an 8-digit count with zero padding. It ends at column 18, which is why the
        /// trailer check looks at columns 19–20.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistro;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;

        [FieldFixedLength(582), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
    }
}
