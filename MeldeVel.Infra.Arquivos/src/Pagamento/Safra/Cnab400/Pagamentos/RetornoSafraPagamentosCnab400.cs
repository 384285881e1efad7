/*
 * Reads a Safra CNAB 400 payment return file and turns it into a ContaCorrente that holds one
 * TransacaoDePagamento per liquidation or confirmation/rejection record. The engine from
 * CrieEngineDeGeracaoDoArquivo calls RecordSelector for each line. RecordSelector sorts a line by
 * its first character and by markers at fixed columns. ConvertaListaDeRegistrosEmContaCorrente
 * then maps the parsed records. It reads the first header for the account data and appends
 * liquidation payments before confirmation/rejection payments, so the list is grouped by kind and
 * not kept in file order. DDA detail and trailer lines are recognised so that parsing can succeed,
 * but nothing from them is copied into the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab400.Pagamentos.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab400.Pagamentos
{
    public class RetornoSafraPagamentosCnab400 : BaseLeitorDeArquivosDeRetorno
    {
        public RetornoSafraPagamentosCnab400()
        {
            // Sets the inherited LayoutBancario to the Safra CNAB 400 payment layout on every new
            // instance.
            LayoutBancario = new SafraPagamentosCnab400Layout();
        }
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // These are the five record classes the engine may produce, and RecordSelector must
            // return one of them. FileHelpers can only build a record for a type registered here.
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector),
                                         typeof(SafraPagamentosHeaderRetornoCnab400),
                                         typeof(Safra400DetalhePagamentoDda),
                                         typeof(Safra400PagamentoRetornoConfirmacaoRejeicao),
                                         typeof(Safra400PagamentoRetornoLiquidacao),
                                         typeof(SafraPagamentosRetornoTraillerCnab400));
        }

        /// <summary>
        /// FileHelpers calls this for each line. It tries the header check, then the detail checks,
        /// then the trailer check, and returns the first match. It never returns null, so an
        /// unrecognised line stops the read with the exception below instead of being skipped.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type tipoDeRegistroDeHeader;
            if (ValidaHeaders(recordString, out tipoDeRegistroDeHeader)) return tipoDeRegistroDeHeader;
            Type tipoDeRegistroDetalhes;
            if (ValidaDetalhes(recordString, out tipoDeRegistroDetalhes)) return tipoDeRegistroDetalhes;
            Type tipoDeRegistroTrailler;
            if (ValidaTrailer(recordString, out tipoDeRegistroTrailler)) return tipoDeRegistroTrailler;
            // The unmatched line goes into the message so the failing record can be found in the
            // file.
            throw new Exception("Layout não identificado ou não suportado pelo sistema" + "\n" +
                                "Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }

        private bool ValidaTrailer(string recordString, out Type type1)
        {
            if (SeForTraillerRetorno(recordString))
            {
                type1 = typeof(SafraPagamentosRetornoTraillerCnab400);
                return true;
            }
            type1 = null;
            return false;
        }

        /// <summary>
        /// Zero-based index 107 decides the kind of detail. K11 there together with a 1 at index 89
        /// means DDA. L means liquidation. C or A with blank indices 142-145 means
        /// confirmation/rejection. A detail line with any other letter falls through to the trailer
        /// check and then to the exception.
        /// </summary>
        private bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhesPagamentoDda(recordString))
            {
                type1 = typeof(Safra400DetalhePagamentoDda);
                return true;
            }
            if(SeForRetornoLiquidacao(recordString))
            {
                type1 = typeof(Safra400PagamentoRetornoLiquidacao);
                return true;
            }
            if (SeForRetornoConfirmacaoRejeicao(recordString))
            {
                type1 = typeof(Safra400PagamentoRetornoConfirmacaoRejeicao);
                return true;
            }
            type1 = null;
            return false;
        }

        /// <summary>
        /// The Substring calls run only after the leading 1 matches, and they need the line to be
        /// at least 146 characters long. A C or A line with anything non-blank at indices 142-145
        /// fails here and also fails the DDA and liquidation tests, so it ends in the exception.
        /// </summary>
        private bool SeForRetornoConfirmacaoRejeicao(string recordString)
        {
            return
                recordString.StartsWith("1") &&
                (recordString.Substring(107, 1).Equals("C") || recordString.Substring(107,1).Equals("A")) &&
                string.IsNullOrWhiteSpace(recordString.Substring(142, 4).Trim());
        }

        /// <summary>
        /// Any line that starts with 1 and has an L at index 107 qualifies, and no other column is
        /// checked.
        /// </summary>
        private bool SeForRetornoLiquidacao(string recordString)
        {
            return
                recordString.StartsWith("1") &&
                recordString.Substring(107, 1).Equals("L");
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so Substring(89, 1) is evaluated only for lines starting
        /// with 1. Such detail lines are expected to be at least 110 characters long, because a
        /// shorter one makes Substring throw ArgumentOutOfRangeException instead of returning
        /// false.
        /// </summary>
        private bool SeForDetalhesPagamentoDda(string recordString)
        {
            return
                recordString.StartsWith("1") && recordString.Substring(89, 1).Equals("1") &&
                recordString.Substring(107, 3).Equals("K11");
        }

        private bool SeForTraillerRetorno(string recordString)
        {
            // Any line whose first character is 9 counts as a trailer. This test runs last, after
            // the header and detail checks.
            return recordString.StartsWith("9");
        }

        private bool ValidaHeaders(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof (SafraPagamentosHeaderRetornoCnab400);
                return true;
            }
            type = null;
            return false;
        }

        /// <summary>
        /// All four conditions must hold, using zero-based indices. Index 0 must be 0. Index 1 must
        /// equal the numeric value of EnumTipoDeArquivo.Retorno written as text. Indices 9-10 must
        /// be 11 and indices 76-78 must be 422. A line starting with 0 that fails any of these is
        /// not a header and ends in the exception.
        /// </summary>
        private bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith("0") &&
                   recordString.Substring(1, 1).Equals(EnumTipoDeArquivo.Retorno.To<int>().ToString()) &&
                   recordString.Substring(9, 2).Equals("11") &&
                   recordString.Substring(76, 3).Equals("422");
        }

        /// <summary>
        /// The header is looked up here for the account of the ContaCorrente and again inside each
        /// payment filler. A file without a header yields no payments, and its account stays as the
        /// new object leaves it.
        /// </summary>
        protected override ContaCorrente ConvertaListaDeRegistrosEmContaCorrente(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            var contaCorrente = new ContaCorrente();
            var headerDoArquivo = BuscaHeaderDoArquivo(listaDeRegistrosDoArquivoDeRetorno);
            PreencheHeader(headerDoArquivo, contaCorrente);
            PreenchePagamentos(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            return contaCorrente;
        }

        private void PreenchePagamentos(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            // Liquidation records are added before confirmation/rejection records, so the final
            // list keeps this grouping whatever the order of lines in the file.
            PreencherPagamentoLiquidacao(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
            PreencherPagamentoConfirmacaoRejeicao(listaDeRegistrosDoArquivoDeRetorno, contaCorrente);
        }

        private void PreencherPagamentoConfirmacaoRejeicao(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            // If several headers exist, only the first one counts. When the header lookup gives
            // null, the method adds nothing.
            var headerDoArquivo = listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(c => c.GetType() == typeof(SafraPagamentosHeaderRetornoCnab400)).To<SafraPagamentosHeaderRetornoCnab400>();
            if (headerDoArquivo == null)
                return;
            var pagamentosConfirmacaoRejeicao = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Safra400PagamentoRetornoConfirmacaoRejeicao)).Cast<Safra400PagamentoRetornoConfirmacaoRejeicao>();
            foreach (var pagamento in pagamentosConfirmacaoRejeicao)
            {
                // The rejection field is split by ListaDeStringsPorGroupDe(3). When that gives no
                // entries, the record's CodigoOcorrencia is used as the single code, so every
                // transaction carries at least one code.
                var codigos = pagamento.CodigoRejeicao.ListaDeStringsPorGroupDe(3);
                if (!codigos.Any())
                {
                    codigos = new List<string>
                    {
                        pagamento.CodigoOcorrencia
                    };
                }
                // Unlike liquidation transactions, each of these copies the bank, agency and
                // account from the header. The paid amount is taken from ValorCompromisso.
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    NumeroDaConta = new Bancos.IdentificacaoDaContaCorrente
                    {
                        NumeroDaConta = headerDoArquivo.NumeroConta,
                        CodigoDoBanco = headerDoArquivo.CodigoBanco,
                        NumeroDaAgencia = headerDoArquivo.CodigoAgenciaCliente
                    },
                    DataDePagamento = pagamento.DataPagamento,
                    DataDeVencimento = pagamento.DataVencimento,
                    OcorrenciasDeRetorno = codigos,
                    Cedente = new Bancos.EntidadeBancaria
                    {
                        Nome = pagamento.NomeFornecedor,
                        CnpjCpf = pagamento.CodigoFornecedor
                    },
                    ValorDoPagamento = pagamento.ValorCompromisso,
                    SeuNumero = pagamento.SeuNumero?.Trim()
                });
            }
        }

        private void PreencherPagamentoLiquidacao(object[] listaDeRegistrosDoArquivoDeRetorno, ContaCorrente contaCorrente)
        {
            // The header lookup mirrors the confirmation filler. Liquidation transactions leave
            // NumeroDaConta unset, fill abatement and discount, and record TipoPagamento, trimmed,
            // as their only occurrence code.
            var headerDoArquivo = listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(c => c.GetType() == typeof (SafraPagamentosHeaderRetornoCnab400)).To<SafraPagamentosHeaderRetornoCnab400>();
            if (headerDoArquivo == null)
                return;

            var pagamentosLiquidacao = listaDeRegistrosDoArquivoDeRetorno.Where(c => c.GetType() == typeof(Safra400PagamentoRetornoLiquidacao)).Cast<Safra400PagamentoRetornoLiquidacao>();
            foreach (var pagamento in pagamentosLiquidacao)
            {
                contaCorrente.ListaDePagamentos.Add(new TransacaoDePagamento
                {
                    DataDeVencimento = pagamento.DataVencimento,
                    DataDePagamento = pagamento.DataPagamento,
                    SeuNumero = pagamento.SeuNumero?.Trim(),
                    ValorDoAbatimento = pagamento.ValorAbatimento,
                    ValorDoPagamento = pagamento.ValorPago,
                    ValorDoDesconto = pagamento.ValorDesconto,
                    Cedente = new Bancos.EntidadeBancaria
                    {
                        Nome = pagamento.NomeFornecedor,
                        CnpjCpf = pagamento.CodigoFornecedor
                    },
                    OcorrenciasDeRetorno = new List<string>
                    {
                        pagamento.TipoPagamento?.Trim()
                    }
                });
            }
        }

        /// <summary>
        /// Copies bank, agency and account from the header onto the ContaCorrente. A null header
        /// leaves those fields untouched.
        /// </summary>
        private void PreencheHeader(SafraPagamentosHeaderRetornoCnab400 headerDoArquivo, ContaCorrente contaCorrente)
        {
            if (headerDoArquivo == null)
                return;

            contaCorrente.NumeroDaConta.CodigoDoBanco = headerDoArquivo.CodigoBanco;
            contaCorrente.NumeroDaConta.NumeroDaAgencia = ObterAgencia(headerDoArquivo.CodigoAgenciaCliente);
            contaCorrente.NumeroDaConta.NumeroDaConta = ObterConta(headerDoArquivo.NumeroConta);
        }

        /// <summary>
        /// Returns the account text from the header unchanged. ObterAgencia below does the same for
        /// the agency, so both values are stored exactly as parsed.
        /// </summary>
        private string ObterConta(string numeroConta)
        {
            return numeroConta;
        }

        private string ObterAgencia(string agenciaEContaDaEmpresa)
        {
            return agenciaEContaDaEmpresa;
        }

        /// <summary>
        /// Returns the first record whose runtime type is exactly the header class. GetType is
        /// compared with ==, so a subclass would not match.
        /// </summary>
        private SafraPagamentosHeaderRetornoCnab400 BuscaHeaderDoArquivo(object[] listaDeRegistrosDoArquivoDeRetorno)
        {
            return listaDeRegistrosDoArquivoDeRetorno.FirstOrDefault(x => x.GetType() == typeof(SafraPagamentosHeaderRetornoCnab400)).To<SafraPagamentosHeaderRetornoCnab400>();
        }
    }
}
