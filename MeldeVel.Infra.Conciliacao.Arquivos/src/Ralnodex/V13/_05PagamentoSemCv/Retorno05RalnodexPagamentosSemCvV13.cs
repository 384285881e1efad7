/*
 * Reads a V13 payment return file with FileHelpers and turns it into one conciliation result of
 * type PagamentoSemCv. The engine asks CustomRecordSelector for each line's record class: a header
 * line must carry record type "05" and version "013", detail lines start with 1 or 2, the trailer
 * starts with 9, and anything else aborts the read. ConvertaListaDeRegistrosEmTransacaoCartao then
 * clears the shared ConciliacaoDeCartao and fills its header fields, which the transactions copy
 * from. It builds transactions only from the type-1 summary records: one per record grouped by
 * Tid, plus a second one for each record of transaction type "04", grouped by Pv.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;

using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V13._05PagamentoSemCv
{
    public class Retorno05RalnodexPagamentosSemCvV13 : BaseLeitorDeArquivosConciliacaoDeCartao
    {
        private const int NumeroUm = 1;
        /// <summary>
        /// Compared with characters 70 to 72 and 47 to 48 of a header line in
        /// SeFor0HeaderDoArquivo.
        /// </summary>
        private static readonly string _versao013 = "013";
        private static readonly string _tipoRegistro05 = "05";
        
        public Retorno05RalnodexPagamentosSemCvV13()
        {
            // The layout's code and description appear in the incompatibility error, and its code,
            // operator and conciliation type are copied into the result header.
            LayoutDeConciliacaoDeCartao = new LayoutRalnodex05PagamentoSemCvV13();
        }

        protected override FileHelpers.MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every class the selector can return must be listed here, or the engine cannot build
            // that record.
            return new FileHelpers.MultiRecordEngine(
                new FileHelpers.RecordTypeSelector(CustomRecordSelector),
                typeof(Registro0HeaderDoArquivoV13),
                typeof(Registro1DetalheRoV13),
                typeof(Registro9TrailerDoArquivoV13),
                typeof(Registro2DetalheCvV13)
                );
        }

        /// <summary>
        /// FileHelpers calls this for each line; the header, detail and trailer checks run in that
        /// order and the first match wins. A line starting with "0" that fails the type or version
        /// test matches none of them and reaches the exception, so the whole file is rejected.
        /// </summary>
        private Type CustomRecordSelector(FileHelpers.MultiRecordEngine engine,
            string recordString)
        {
            if (ValidaHeaders(recordString, out var type))
                return type;
            if (ValidaDetalhes(recordString, out var type1))
                return type1;
            if (ValidaTrailer(recordString, out var typef))
                return typef;
            throw new Exception($"Arquivo incompatível com o Layout [{LayoutDeConciliacaoDeCartao.CodigoDoLayout} - {LayoutDeConciliacaoDeCartao.DescricaoDoLayout}]!");
        }
        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeFor0HeaderDoArquivo(recordString))
            {
                type = typeof(Registro0HeaderDoArquivoV13);
                return true;
            }

            type = null;
            return false;
        }
        
        private static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeFor1DetalheResumoDeVenda(recordString))
            {
                type1 = typeof(Registro1DetalheRoV13);
                return true;
            }

            if (SeFor2DetalheComprovanteDeVenda(recordString))
            {
                type1 = typeof(Registro2DetalheCvV13);
                return true;
            }

            type1 = null;
            return false;
        }
        private bool ValidaTrailer(string recordString, out Type typef)
        {
            if (SeFor9TrailerDoArquivo(recordString))
            {
                typef = typeof(Registro9TrailerDoArquivoV13);
                return true;
            }

            typef = null;
            return false;
        }
        /// <summary>
        /// Substring runs only when the line starts with "0"; such a line shorter than 73
        /// characters throws ArgumentOutOfRangeException instead of reaching the incompatibility
        /// error. A line with "0" first, "05" at index 47 and "013" at index 70 selects the header
        /// class.
        /// </summary>
        private static bool SeFor0HeaderDoArquivo(string recordString) => recordString.StartsWith("0") &&
                                                                          recordString.Substring(47, 2).Equals(_tipoRegistro05) &&
                                                                          recordString.Substring(70, 3).Equals(_versao013);
        /// <summary>
        /// Only the first character is tested for detail and trailer lines, so no length or version
        /// check applies to them.
        /// </summary>
        private static bool SeFor1DetalheResumoDeVenda(string recordString) => recordString.StartsWith("1");
        private static bool SeFor2DetalheComprovanteDeVenda(string recordString) => recordString.StartsWith("2");
        private static bool SeFor9TrailerDoArquivo(string recordString) => recordString.StartsWith("9");
        
        protected override IConciliacaoCartao 
            ConvertaListaDeRegistrosEmTransacaoCartao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // Removes transactions already held on the inherited object, so a repeat conversion on
            // the same reader does not keep the previous file's entries.
            ConciliacaoDeCartao.TransacaoDeCartao.Clear();
            
            // Must run before the transactions are built, because both transaction builders copy
            // ConciliacaoDeCartao.Operadora, which is set there.
            ObtemHeaderDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            ObtemTransacoesDaConciliacao(listaDeRegistrosDoArquivoDeRetorno);
            
            return ConciliacaoDeCartao;
        }

        private void ObtemTransacoesDaConciliacao(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            // The pass over all records runs first, so for a "04" record its Tid-grouped entry
            // comes before the Pv-grouped entry added next.
            ObterTransacao2DetalheDaVenda(listaDeRegistrosDoArquivoDeRetorno);
            ObterTransacao1AjusteADebitoAluguelEquipamento(listaDeRegistrosDoArquivoDeRetorno);
        }
        
        /// <summary>
        /// For each summary record of type "04", adds an entry grouped by Pv. Here the adjustment
        /// value is the net value and the debit/credit date is DataEnvioAoBanco parsed as yyMMdd
        /// rather than the payment forecast. The fee value is taken as given, and
        /// NumeroOrdemAntecipacao goes to NumeroDoPvAjustado.
        /// </summary>
        private void ObterTransacao1AjusteADebitoAluguelEquipamento(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var registrosDetalheRo = listaDeRegistrosDoArquivoDeRetorno
                .Where(x => x.GetType() == typeof(Registro1DetalheRoV13))
                .Cast<Registro1DetalheRoV13>().ToList();

            var transacoes = 
                registrosDetalheRo.Where(x => x.TipoDeTransacao == "04").ToList();

            foreach (var transacao in transacoes)
            {
                // ResumoId takes the first 15 characters of NumeroIdRo, so a shorter value throws
                // while this entry is built.
                var transacaoDeCartao = new TransacaoDeCartao
                {
                    TipoDeConciliacao = TipoDeConciliacao.PagamentoSemCv,
                    TipoDeOperacao = ObterTipoDeOperacao(transacao),
                    Operadora = ConciliacaoDeCartao.Operadora,
                    Bandeira = transacao.Bandeira,
                    NumeroRvRo = transacao.NumeroRo,
                    DataRvRo = transacao.DataEmissaoRo,
                    AgenciaCredito = transacao.AgenciaCredito,
                    BancoCredito = transacao.BancoCredito,
                    ContaCredito = transacao.ContaCorrenteCredito,
                    DataVencimento = transacao.DataPrevisaoDePagamento,
                    DataDebitoCredito = transacao.DataEnvioAoBanco.ConverteStringParaData("yyMMdd"),
                    DataProcessamento = transacao.DataEmissaoRo,
                    ValorVenda = transacao.ValorBruto,
                    ValorTaxaDeDesconto = transacao.ValorTaxaAdministracao,
                    PercentualTaxaDeDesconto = transacao.PercentualTaxaAdmin,
                    ValorLiquido = transacao.ValorLiquido,
                    ValorAjuste = transacao.ValorLiquido,
                    StatusTransacao = transacao.StatusDoPagamento,
                    MotivoAjuste = transacao.MotivoAjuste,
                    Produto = transacao.Produto,
                    NumeroFilial = transacao.NumeroDaFilial,
                    TipoDeCaptura = transacao.MeiodeCaptura,
                    TipoDeTransacao = transacao.TipoDeTransacao,
                    NumeroDoTerminalCv = transacao.NumeroDoTerminal,
                    ResumoId = transacao.NumeroIdRo.Substring(0, 15),
                    NumeroDoPvAjustado = transacao.NumeroOrdemAntecipacao,
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Pv
                };
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartao);
            }
        }
        /// <summary>
        /// Converts every summary record, whatever its transaction type, into one entry through
        /// ObterDetalheDaVendaDaTransacaoDeVenda; the exact-type filter leaves out type-2 records.
        /// </summary>
        private void ObterTransacao2DetalheDaVenda(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var registrosDetalheRo = listaDeRegistrosDoArquivoDeRetorno
                .Where(x => x.GetType() == typeof(Registro1DetalheRoV13))
                .Cast<Registro1DetalheRoV13>()
                .ToList();

            foreach (var _ in registrosDetalheRo)
            {
                var transacaoDeCartao = ObterDetalheDaVendaDaTransacaoDeVenda(_);
                ConciliacaoDeCartao.TransacaoDeCartao.Add(transacaoDeCartao);
            }
        }
        
        /// <summary>
        /// Maps a summary record as a single sale. NumeroRo fills the CV, NSU and authorisation
        /// numbers, and the payment forecast serves as both the due date and the debit/credit date.
        /// The fee value is recomputed from the percentage, and a blank or whitespace installment
        /// number becomes "01". ResumoId is the first 15 characters of NumeroIdRo and TransacaoId
        /// is the whole of it.
        /// </summary>
        private TransacaoDeCartao ObterDetalheDaVendaDaTransacaoDeVenda(Registro1DetalheRoV13 transacao)
        {
            try
            {
                var transacaoDeCartao = new TransacaoDeCartao
                {
                    TipoDeConciliacao = TipoDeConciliacao.PagamentoSemCv,
                    TipoDeOperacao = ObterTipoDeOperacao(transacao),
                    Operadora = ConciliacaoDeCartao.Operadora,
                    Bandeira = transacao.Bandeira,
                    NumeroRvRo = transacao.NumeroRo,
                    DataRvRo = transacao.DataEmissaoRo,
                    AgenciaCredito = transacao.AgenciaCredito,
                    BancoCredito = transacao.BancoCredito,
                    ContaCredito = transacao.ContaCorrenteCredito,
                    DataDebitoCredito = transacao.DataPrevisaoDePagamento,
                    DataVencimento = transacao.DataPrevisaoDePagamento,
                    DataTransacaoCv = transacao.DataDeCapturaTransacao,
                    NumeroCv = transacao.NumeroRo.ToString(),
                    NumeroDocNsu = transacao.NumeroRo.ToString(),
                    DataProcessamento = transacao.DataEmissaoRo,
                    ValorVenda = transacao.ValorBruto,
                    ValorTaxaDeDesconto = ObterValorTaxaDeDesconto(transacao),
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
                    NumeroDaParacelaRv = transacao.NumeroDaParcela.Trim() == "" ? (1).ToString("00") : transacao.NumeroDaParcela,
                    HoraDaTransacaoCv = string.Empty,
                    NumeroDoTerminalCv = transacao.NumeroDoTerminal,
                    ResumoId = transacao.NumeroIdRo.Substring(0, 15),
                    TransacaoId = transacao.NumeroIdRo,
                    NumeroPedido = string.Empty,
                    Tid = string.Empty,
                    NumeroRvAjustado = transacao.NumeroOrdemAntecipacao,
                    IdentificadoNaBaixaPor = TipoAgrupadorNaBaixaEnum.Tid
                };
                return transacaoDeCartao;
            }
            catch (Exception e)
            {
                // Writes the error to the console and rethrows with its original stack, so one bad
                // record still stops the whole conversion.
                Console.WriteLine(e);
                throw;
            }
        }
        /// <summary>
        /// Fee equals percentage times gross divided by 100, rounded to two places with
        /// Math.Round's default to-even rule for midpoints: 1.99 percent of 150.00 is 2.985, which
        /// becomes 2.98.
        /// </summary>
        private static decimal ObterValorTaxaDeDesconto(Registro1DetalheRoV13 transacao) => 
            Math.Round((transacao.PercentualTaxaAdmin * transacao.ValorBruto / 100), 2);
        /// <summary>
        /// Precedence runs acceleration flag, then anticipation flag, then transaction type, so a
        /// record carrying both flags is classed as AntecipacaoParcelaCritica. Type "01" with
        /// NumeroRo 5123 gives CreditoDebitoAluguelEquaipamento before the status is looked at.
        /// Type "01" with NumeroRo 4123 and status "01" gives CreditoDebito, and any other status
        /// gives CreditoDebitoOutroStatus. Unlisted types fall back to CreditoDebito.
        /// </summary>
        private static TipoDeOperacao ObterTipoDeOperacao(Registro1DetalheRoV13 registroResumoDeVenda)
        {
            var aceleracaoDeParcela = ObterAceleracaoDeParcela(registroResumoDeVenda);
            if (aceleracaoDeParcela != TipoDeOperacao.Nenhum)
                return aceleracaoDeParcela;
            var antecipacaoDeParcela = ObterAntecipacaoDeParcela(registroResumoDeVenda);
            if (antecipacaoDeParcela != TipoDeOperacao.Nenhum)
                return antecipacaoDeParcela;
            return registroResumoDeVenda.TipoDeTransacao switch
            {
                "01" when registroResumoDeVenda.NumeroRo.ToString().Substring(0, 1) == "5" =>
                    TipoDeOperacao.CreditoDebitoAluguelEquaipamento,
                "01" => registroResumoDeVenda.StatusDoPagamento == "01"
                    ? TipoDeOperacao.CreditoDebito
                    : TipoDeOperacao.CreditoDebitoOutroStatus,
                "02" => TipoDeOperacao.Saque,
                "03" => TipoDeOperacao.Outros,
                "04" => TipoDeOperacao.EstornoDeChargebackEstornoDeTransferencia,
                "05" => TipoDeOperacao.EstornoDebitoDeRav,
                _ => TipoDeOperacao.CreditoDebito
            };
        }
        /// <summary>
        /// Codes "A" and "C" both map to AntecipacaoParcela; Nenhum tells the caller to go on to
        /// the transaction-type rules.
        /// </summary>
        private static TipoDeOperacao ObterAntecipacaoDeParcela(Registro1DetalheRoV13 registroResumoDeVenda) =>
                registroResumoDeVenda.TipoAntecipacao switch
                {
                    "A" => TipoDeOperacao.AntecipacaoParcela,
                    "C" => TipoDeOperacao.AntecipacaoParcela,
                    _ => TipoDeOperacao.Nenhum
                };
        /// <summary>
        /// Codes "A" and "R" both map to AntecipacaoParcelaCritica; Nenhum tells the caller to try
        /// the anticipation flag next.
        /// </summary>
        private static TipoDeOperacao ObterAceleracaoDeParcela(Registro1DetalheRoV13 registroResumoDeVenda) =>
                registroResumoDeVenda.IdentificaAceleracao switch
                {
                    "A" => TipoDeOperacao.AntecipacaoParcelaCritica,
                    "R" => TipoDeOperacao.AntecipacaoParcelaCritica,
                    _ => TipoDeOperacao.Nenhum
                };

        /// <summary>
        /// Copies the layout code, operator code, file name and conciliation type onto the result
        /// and marks it for automatic write-off. The processing date comes from the first header
        /// record; with no header, DataEHoraDoArquivo is left unchanged.
        /// </summary>
        private void ObtemHeaderDaConciliacao(IEnumerable<Object> listaDeRegistrosDoArquivoDeRetorno)
        {
            ConciliacaoDeCartao.LayoutDeConciliacaoDeCartao = LayoutDeConciliacaoDeCartao.CodigoDoLayout;
            ConciliacaoDeCartao.Operadora = LayoutDeConciliacaoDeCartao.OperadoraCodigo;
            ConciliacaoDeCartao.NomeDoArquivo = NomeDoArquivo;
            ConciliacaoDeCartao.TipoDeConciliacao = LayoutDeConciliacaoDeCartao.TipoDeConciliacao;
            var header = (Registro0HeaderDoArquivoV13)
                listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(Registro0HeaderDoArquivoV13));
            if (header != null)
                ConciliacaoDeCartao.DataEHoraDoArquivo = header.DataDoProcessamento;
            ConciliacaoDeCartao.TipoDeProcessamentoEnum = TipoDeProcessamentoEnum.BaixaAutomatica;
        }
    }
}
