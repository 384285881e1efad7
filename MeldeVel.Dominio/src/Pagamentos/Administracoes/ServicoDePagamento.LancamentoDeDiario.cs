/*
 * Posts transfer journal entries for a paid boleto whose installments belong to transitory
 * branches other than its contract's branch. LancarDiario finds the contract and the company bank
 * account. It then builds one journal entry and one payment posting for each qualifying branch.
 * Each entry is saved and its returned id is copied onto a waiting payment posting, and the
 * payment postings are saved last. Both lists are built in the same group order, which is what
 * lets that id hand-off pair them one to one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Enums;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.RetornoDePagamento;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Dominio.Sbo.LancamentosContabil;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public partial class ServicoDePagamento : IServicoDePagamento
    {
        /// <summary>
        /// A dataProcessamento equal to DateTime.MinValue means there is no processing date, so the
        /// boleto's due date is used for every date of the entry. codigoRetorno is converted to int
        /// for each new payment posting.
        /// </summary>
        public async Task LancarDiario(Boleto boleto, DateTime dataProcessamento, string codigoRetorno)
        {
            var contratos = _todosContratos.ObterTodos();
            // Either way filialId equals the boleto's branch, because a match is only found when
            // its branch equals boleto.CodigoDaFilial.
            var filialId = contratos?.FirstOrDefault(c => c.Codigo == boleto.CodigoDoContrato && c.CodigoDaFilial == boleto.CodigoDaFilial)?.CodigoDaFilial
                           ?? boleto.CodigoDaFilial;

            var contrato = contratos?.FirstOrDefault(c => c.Codigo == boleto.CodigoDoContrato && c.CodigoDaFilial == filialId);

            // Without a contract there is no branch list or bank data, so nothing is posted.
            if (contrato == null) return;

            // Account and agency numbers are compared after trimming, dropping leading zeros and
            // cutting at the first hyphen, so "0012345-6" and "12345" both become "12345". When no
            // account matches, the credit lines get a null ledger account.
            var contaBancariaEmpresa = _todasAsContasBancariasDaEmpresa
                .ObterPorBanco(contrato.PaisDoBanco, contrato.CodigoDoBanco).FirstOrDefault(ct=>ct.CodigoDoPais.Trim() == contrato.PaisDoBanco?.Trim() 
                                               && ct.CodigoDoBanco.Trim() == contrato.CodigoDoBanco?.Trim()
                                               && ct.NumeroDaConta?.Trim().TrimStart('0').Split('-')[0] == contrato.ContaCorrente?.Trim().TrimStart('0').Split('-')[0]
                                               && ct.DigitoVerificadoDaConta?.Trim() == contrato.ContaDigito?.Trim()
                                               && ct.NumeroDaAgencia?.Trim().TrimStart('0').Split('-')[0] == contrato.Agencia?.Trim().TrimStart('0').Split('-')[0]);

            var parcelas = boleto.Parcelas;

            var listaLancamentoCompensacao = new List<LancamentoContabil>();
            var lancamentosPagamento = new List<LancamentoPagamento>();

            // Installments of the contract's own branch need no transfer and are left out. A
            // branch is also skipped when the contract does not list it or when it is not flagged
            // Transitoria.
            parcelas.GroupBy(x => x.CodigoDaFilial).Where(c => c.Key != contrato.CodigoDaFilial).ToList().ForEach(grupo =>
            {
                var filial = contrato.Filiais.FirstOrDefault(x => x.FilialId == grupo.Key);

                if (filial == null) return;

                if (!filial.Transitoria) return;

                var grupoParcelas = grupo.ToList();
                var lancamentoCompensacao = new List<LancamentoContabilLinha>();

                var dataLancamentoDiario = dataProcessamento != DateTime.MinValue
                    ? dataProcessamento
                    : boleto.DataVencimento;

                var compensacao = new LancamentoContabil
                {
                    DataVencimento = dataLancamentoDiario,
                    DataLancamento = dataLancamentoDiario,
                    DataDocumento = dataLancamentoDiario,
                    DataReferencia = dataLancamentoDiario,
                    Referencia = boleto.DocumentoId.ToString()
                };

                grupoParcelas.ForEach(parcela =>
                {
                    var observacao = ObterObservacaoDiario(parcela, filial.ObservacaoLcm);

                    // Historico is overwritten for each installment, so the entry keeps the last
                    // installment's text.
                    compensacao.Historico = observacao;

                    // Each installment adds a balanced pair of lines, both booked to the
                    // contract's branch and both for TotalMoedaEstrangeira: a debit on the
                    // branch's ContaDebito and a credit on the bank's ledger account.
                    lancamentoCompensacao.Add(new LancamentoContabilLinha
                    {
                        FilialId = contrato.CodigoDaFilial,
                        ContaContabil = filial.ContaDebito,
                        ValorDebito = parcela.TotalMoedaEstrangeira
                    });

                    lancamentoCompensacao.Add(new LancamentoContabilLinha
                    {
                        FilialId = contrato.CodigoDaFilial,
                        ContaContabil = contaBancariaEmpresa?.ContaContabil,
                        ValorCredito = parcela.TotalMoedaEstrangeira
                    });

                    // Only the first installment of each branch creates a payment posting. Later
                    // installments update the posting that matches their branch and add nothing new.
                    if (lancamentosPagamento.Any(l => l.CodigoDaFilial == parcela.CodigoDaFilial))
                    {
                        var lancamento = lancamentosPagamento.FirstOrDefault(l => l.CodigoDaFilial == parcela.CodigoDaFilial);

                        if (lancamento == null) return;

                        lancamento.Observacao = observacao;
                        lancamento.TipoLancamento = TipoLancamentoPagamentoEnum.LiquidacaoMutuo.GetDescription();
                        lancamento.NumeroPagamento = boleto.BoeKey;

                    } else
                        lancamentosPagamento.Add(new LancamentoPagamento
                        {
                            CodigoParcela = parcela.NumeroInterno,
                            TipoLancamento = TipoLancamentoPagamentoEnum.LiquidacaoMutuo.GetDescription(),
                            NumeroPagamento = boleto.BoeKey,
                            NumeroParceiro = parcela.CodigoFornecedor,
                            NomeParceiro = parcela.NomeFornecedor,
                            CodigoDaFilial = parcela.CodigoDaFilial,
                            Observacao = observacao,
                            CodigoRetorno = codigoRetorno.To<int>()
                        });
                });
                
                // The line list is declared per group, so each entry receives only its own
                // group's lines.
                compensacao.Linhas.AddRange(lancamentoCompensacao);
                listaLancamentoCompensacao.Add(compensacao);
            });

            // Each group that passed the filters added exactly one entry and one payment posting,
            // in the same order. Giving each new id to the first posting still at 0 therefore
            // pairs them one to one.
            listaLancamentoCompensacao.ForEach(lancamentoContabil =>
            {
                var idLancamentoContabil = _todosOsLancamentosContabil.Incluir(lancamentoContabil, null);

                var lancamentoDaFilial = lancamentosPagamento.FirstOrDefault(l => l.IdLancamentoContabil == 0);
                if (lancamentoDaFilial != null)
                    lancamentoDaFilial.IdLancamentoContabil = idLancamentoContabil;
            });
            
            // Postings are saved only after the loop above, so each one already carries its
            // journal entry id.
            lancamentosPagamento.ForEach(lancamento => { _todosOsLancamentoPagamento.IncluirListaDeLancamento(lancamento); });      
        }
    }
}
