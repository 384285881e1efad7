/*
 * Builds payment forecasts, as Boleto objects, for two batch flows: tax payments without a barcode
 * and bank transfers. In the tax flow each installment is priced into principal, fine, interest
 * and discount, gets a contract, and becomes a Boleto linked to a
 * MeioDePagamentoTributoSemCodigoDeBarra; it is validated and appended to a list the caller owns.
 * The transfer flow first filters installments by the contract's branches. It then loads partners,
 * bank accounts, contacts, branch default contracts, bank settings and the DOC/TED purpose once.
 * Installments are grouped by the batch flags, and each group goes to
 * ObterPrevisaoDePagamentoPorAgrupamentoDeParcela, which appends to a shared list that is
 * post-processed and returned.
 */
using FluentValidation;
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.Comum.VencimentosEmDiaUtils;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Dominio.Pagamentos.Administracoes.TributosSemCodigoDeBarras;
using MeldeVel.Dominio.Pagamentos.Bancos;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.TipoDePagamentoBanco;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public partial class ServicoDePagamento : IServicoDePagamento
    {
        /// <summary>
        /// Appends one Boleto per installment to listaDePrevisaoDePagamento and returns nothing.
        /// Each installment is also changed in place, since its discount is zeroed. When the batch
        /// pays on branch default contracts, the contratoBancario parameter is reassigned on every
        /// iteration, so the caller's contract is used only when that flag is off.
        /// </summary>
        private void PreencherPrevisaoDeTributosSemCodigoDeBarras(List<Parcela> parcelas, List<Boleto> listaDePrevisaoDePagamento,
                                                                List<Filial> filiais, ContratoBancarioDePagamento contratoBancario,
                                                                ParametroDaTributoSemCodigoDeBarraEmLote parametroParaTributoSemCodigoDeBarraEmLote,
                                                                List<ParcelaDoDocumentoDoSap> parcelasComCampoUsuario,
                                                                List<ContratoBancarioDePagamento> contratosPadroesDasFiliais,
                                                                string campoMultaParcela,
                                                                string campoJurosParcela,
                                                                string campoDescontoParcela)
        {
            foreach (var parcela in parcelas)
            {
                // The installment's discount is zeroed before it is handed to
                // ObtemNovaParcelaPeloCampo for the "ValorDoDesconto" field. Any discount on the
                // boleto comes from the user field read further down, not from the installment.
                parcela.ValorDoDesconto = 0;
                // With multiple branches off, the first branch is used whatever the installment's
                // code. Otherwise the match is by code and may be null; the result only feeds
                // ObterCnpjDoContribuinte.
                var filial = !_detalheDaEmpresa.MultiplasFiliaisAtivada ? filiais.FirstOrDefault() : filiais.FirstOrDefault(f => f.Codigo == parcela.CodigoDaFilial);
                _servicoDeParcela.ObtemNovaParcelaPeloCampo(parcela, "ValorDoDesconto", new List<TaxaDeCambio>(), true, 0, false);
                if (parametroParaTributoSemCodigoDeBarraEmLote.PagarNoContratoPadraoDaFilial)
                {
                   // A branch with no default contract gets an empty ContratoBancarioDePagamento,
                   // so reading Codigo and GerarSegmentoF below does not hit a null.
                   contratoBancario = contratosPadroesDasFiliais?.FirstOrDefault(x => x.CodigoDaFilial == parcela.CodigoDaFilial) ?? new ContratoBancarioDePagamento();
                }
                var valorTotalDoPagamento = parcela.TotalDoPagamento;



                // Default split, e.g. total 1000 with fine 20 and interest 5 gives principal 975;
                // a user-field discount of 10 later brings it to 965 while BoeSum stays 1000.
                var principalPagamento = parcela.TotalDoPagamento - (parcela.ValorMulta + parcela.ValorDoJurosMora);
                var multaPagamento = parcela.ValorMulta;
                var jurosPagamento = parcela.ValorDoJurosMora;
                var valorOutraEntidadePagamento = 0m;



                // Finds the SAP installment by document entry, object type and installment number;
                // it is null when none matches, and every later user-field read then falls back to
                // 0.
                var parcelaDoDocumentoDoSap = parcelasComCampoUsuario.FirstOrDefault(x =>
                        x.DocEntry == parcela.NumeroInterno && x.ObjType == parcela.TipoDeDocumento.To<int>() && x.InstlmntID == parcela.NumeroDaParcela);
                // When this parameter is on, fine and interest come from the user fields named by
                // the caller instead of the installment. A missing document or key yields 0, which
                // makes the principal the whole total.
                if (_parametrosPagamento != null && _parametrosPagamento.ConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto)
                {
                    multaPagamento = (parcelaDoDocumentoDoSap?.CamposDeUsuario.FirstOrDefault(x => x.Key == campoMultaParcela).Value ?? 0m).To<decimal>();
                    jurosPagamento = (parcelaDoDocumentoDoSap?.CamposDeUsuario.FirstOrDefault(x => x.Key == campoJurosParcela).Value ?? 0m).To<decimal>();
                    principalPagamento = parcela.TotalDoPagamento - (multaPagamento + jurosPagamento);
                }

                // The discount user field is read whether or not the parameter above is on. It
                // reduces only the principal, not the total sent as BoeSum.
                var campoUsuarioDesconto = parcelaDoDocumentoDoSap?.CamposDeUsuario.FirstOrDefault(x => x.Key == campoDescontoParcela).Value ?? 0m;
                var valorDesconto = campoUsuarioDesconto.To<decimal>();
                principalPagamento -= valorDesconto;

                // Falls back to today when there is no due date, then moves the date to the next
                // business day; the original date still goes to Vencimento on the payment method.
                var vencimento = parcela?.DataVencimento ?? DateTime.Today;
                var dataVencimento = _servicoVencimentoDiaUtil.ObterProximoVencimentoDiaUtil(vencimento);

                // For GPS the fine is reported as the other-entity amount, e.g. fine 20 becomes
                // ValorOutraEntidade 20 and ValorDeMulta 0. The principal computed earlier is
                // unchanged.
                if (parametroParaTributoSemCodigoDeBarraEmLote.TiposDeFormaDePagamentoBancoEnum == TiposDeFormaDePagamentoBancoEnum.TributoGps)
                {
                    valorOutraEntidadePagamento = multaPagamento;
                    multaPagamento = 0;
                }

                // A tax payment has no payee account, so the bank, branch and account fields are
                // zero or empty. DueDate is the batch payment date, while DataVencimento is the
                // adjusted business day.
                var boleto = new Boleto
                {
                     CardCode = parcela.CodigoFornecedor,
                     CardName = parcela.NomeFornecedor,
                     CodigoDoContrato = contratoBancario.Codigo,
                     CodigoContaDoForn = decimal.Zero.ToInt(),
                     CodigoBanco = $"{decimal.Zero}",
                     NumeroDaAgencia = string.Empty,
                     NumeroDaConta = string.Empty,
                     BoeSum = valorTotalDoPagamento,
                     ValorPrincipal = principalPagamento,
                     ValorDeMulta = multaPagamento,
                     ValorDeJuros = jurosPagamento,
                     ValorOutraEntidade = valorOutraEntidadePagamento,
                     DueDate = parametroParaTributoSemCodigoDeBarraEmLote.DataDoPagamento,
                     TipoBoleto = Convert.ToInt32(TiposDeMeioDePagamentoBoleto.NaoDefinido).ToString(),
                     SituacaoDoBoleto = Convert.ToInt32(BoletoSituacao.Gerado),
                     TipoMeioPagamentoEnum = TiposDeMeioPagamento.TributoSemCodigoDeBarras,
                     TipoMeioPagamento = (int)TiposDeMeioPagamento.TributoSemCodigoDeBarras,
                     SegmentoDoBoleto = 0,
                     DataVencimento = dataVencimento,
                     TipoDePagamentoBancoEnum = TipoDePagamentoBancoEnum.Tributo,
                     FormaDePagamentoBanco = parametroParaTributoSemCodigoDeBarraEmLote.TiposDeFormaDePagamentoId,
                     CodigoDaReceita = parcela.CodigoDaReceita,
                     CodigoDaFilial = parcela.CodigoDaFilial,
                     TipoDeDocumento = (int) parcela.TipoDeDocumento,
                     DocumentoId = parcela.NumeroInterno,
                     ItemDeFormulario = parametroParaTributoSemCodigoDeBarraEmLote.ItemDeFormulario,
                     CnpjContribuinte = ObterCnpjDoContribuinte(filial),
                     TipoIdentificacaoContribuite = EnumTipoDeInscricaoGenerico.Outros.To<int>(),
                     Contrato = contratoBancario,
                     BoletoEhValido = true
                };

                //Pegando algum numero de nota caso tenha uma nota, mas o contrato esteja com segidmento F para funcionar o arquivo no GAP adaptativo(Santander).
                var parcelaComNumeroDeNota = parcelas
               .FirstOrDefault(x => x.NumeroNota > decimal.Zero);
                // The note is taken from the first installment in the whole batch with a positive
                // note number, not from the current one, so every boleto in the batch gets the
                // same note data. Manual journal entries are excluded.
                if (parcelaComNumeroDeNota != null && contratoBancario.GerarSegmentoF && parcela.TipoDeDocumento != TiposDeDocumentosDaParcelaEnum.LancamentoContabilManualDePagamento)
                {
                    boleto.DataReferenciaNota = parcelaComNumeroDeNota.DataDocumento;
                    boleto.NumeroDaNota = parcelaComNumeroDeNota.NumeroNota.ToString();
                    boleto.NumeroParcelaNotificacao = parcelaComNumeroDeNota.NumeroDaParcela.ToString();
                    boleto.SerieStr = parcelaComNumeroDeNota.SerieStr;
                }

                var itemDeFormulario = parcela.ItemDeFormulario;

                // The installment's own form item replaces the batch value only when it is
                // positive; the payment method built below still takes the batch value.
                if (itemDeFormulario > 0)
                {
                    boleto.ItemDeFormulario = itemDeFormulario;
                }

                // Both a null parameter object and a set flag skip this. The reference date and
                // document number are filled only when parameters exist and the flag is false.
                if (!_parametrosPagamento?.NaoSugerirPeriodoPagamentoImpostosSemCodDeBarras ?? false)
                {
                    boleto.DataReferencia = parcela.DataDocumento;
                    boleto.NumeroDoDocumento = parcela.NumeroNota.ToString();
                }

                // Every generated boleto starts with one generation occurrence in its history.
                var ocorrenciasDoPagamento = ObtemOcorrenciaPagamento(EnumOrigemOcorrenciaDoPagamento.GeracaoPagamento, "Inclusão de Pagamento no SAP");
                boleto.ListaDeOcorrenciasDoPagamento.Add(ocorrenciasDoPagamento);

                boleto.IncluirParcela(parcela);
                boleto.CreateDate = _dataDoServidor.DataAgora();

                boleto.DueDate = parametroParaTributoSemCodigoDeBarraEmLote.DataDoPagamento;

                // The payment method repeats the boleto's values and is validated with holiday,
                // company and contract data. Its DataReferencia and NumeroDoDocumento are always
                // set from the installment, whatever the suggestion flag above says.
                var meioDePagamentoTributoSemCodigoDeBarra = new MeioDePagamentoTributoSemCodigoDeBarra(new ValidadorDeMeioDePagamentoTributoSemCodigoDeBarra(_detalhesDaEmpresa,_todosOsDetalhesDoFeriado,_todosContratos))
                {
                    DataVencimento = boleto.DataVencimento,
                    TipoDePagamentoBancoEnum = boleto.TipoDePagamentoBancoEnum,
                    CodigoDaReceita = boleto.CodigoDaReceita,
                    DataDePagamento = parametroParaTributoSemCodigoDeBarraEmLote.DataDoPagamento,
                    FormaDePagamentoBanco = (TiposDeFormaDePagamentoBancoEnum)boleto.FormaDePagamentoBanco,
                    DataReferencia = parcela.DataDocumento,
                    Projeto = parametroParaTributoSemCodigoDeBarraEmLote.Projeto,
                    RestrigirProjeto = parametroParaTributoSemCodigoDeBarraEmLote.RestringirProjeto,
                    SegmentoDoBoleto = (TipoSegmentoDeBoletoEnum)boleto.SegmentoDoBoleto,
                    TipoDePagamentoBanco = boleto.TipoDePagamentoBanco,
                    NumeroDoDocumento = parcela.NumeroNota.ToString(),
                    CodigoDoContrato = boleto.CodigoDoContrato,
                    TotalDoPagamento = boleto.BoeSum,
                    ValorPrincipal = principalPagamento,
                    ValorMulta = multaPagamento,
                    ValorJuro = jurosPagamento,
                    ValorOutraEntidade = valorOutraEntidadePagamento,
                    Vencimento = parcela.DataVencimento,
                    CodigoDoBanco = boleto.CodigoBanco,
                    ItemDeFormulario = parametroParaTributoSemCodigoDeBarraEmLote.ItemDeFormulario,
                    CnpjContribuinte = boleto.CnpjContribuinte,
                    TipoDeIdentificacaoContribuite = EnumTipoDeInscricaoGenerico.Outros.To<int>()
                };
                // The text is built from all installments of the batch, so every boleto gets the
                // same text: distinct non-empty observations joined by ", ", e.g. "A", "B", "A",
                // "" gives "A, B".
                if (_parametrosPagamento != null && _parametrosPagamento.SugerirObservacaoDoumentoNaPrevisao)
                {
                    string obsParcelas = string.Join(", ",
                                                     parcelas
                                                         .Where(x => !string.IsNullOrEmpty(x.Observacao))
                                                         .GroupBy(x => x.Observacao)
                                                         .Select(x => x.Key));
                    boleto.Observacao = obsParcelas;
                }

                // Validation runs before the payment method is linked. The boleto is appended
                // afterwards whatever the validation helpers record on it.
                ValidarEPreencherLogParaTributoSemCodigoDeBarras(boleto);
                ValidarEPreencherLogParaContratoPadraoFilial(parametroParaTributoSemCodigoDeBarraEmLote.PagarNoContratoPadraoDaFilial,boleto);
                boleto.VinculeMeioDePagamento(meioDePagamentoTributoSemCodigoDeBarra);

                listaDePrevisaoDePagamento.Add(boleto);
            }
        }

        /// <summary>
        /// Returns null when no batch parameter is given. It throws when branch restriction leaves
        /// no installments. Otherwise it returns the result of the partner credit validation over
        /// every forecast built.
        /// </summary>
        public List<Boleto> ObterListaDePrevisaoPorTransferenciaEmLote(List<Parcela> parcelas,
            ParametroDaTransferenciaEmLote parametroDaTransferenciaEmLote)
        {

            if (parametroDaTransferenciaEmLote == null)
                return null;

            var listaDePrevisaoDePagamento = new List<Boleto>();

            // Keeps installments of the contract's own branch, of branch 0, or of a listed branch.
            // With contract branch 1 and listed branches 2 and 3, branches 0 to 3 stay and branch
            // 4 is dropped.
            if (parametroDaTransferenciaEmLote.Contrato.RestringirFilial)
            {
                var filiaisContratoIds = parametroDaTransferenciaEmLote.Contrato.Filiais.Select(c => c.FilialId);
                parcelas = parcelas.Where(p => ((p.CodigoDaFilial == parametroDaTransferenciaEmLote.Contrato.CodigoDaFilial)
                                                || (p.CodigoDaFilial == 0)
                                                || (filiaisContratoIds.Contains(p.CodigoDaFilial)))).ToList();

                if (!parcelas.Any())
                    throw new Exception("Parcelas não vinculadas nas filiais do contrato");
            }

            var contratoTransferencia = parametroDaTransferenciaEmLote.Contrato;

            // Partner data is loaded once for the distinct supplier codes and shared by every
            // group below, so the lookups inside the loops need no extra queries.
            var parceirosCodigo = parcelas.GroupBy(p => p.CodigoFornecedor).Select(p => p.Key).ToList();
            var parceiros = _todosOsParceiros.ObterTodosPor(parceirosCodigo);
            var contasBancariasDosParceiros = _todasAsContasBancariasDoParceiro.ObterPor(parceirosCodigo);
            var contatosDosParceiros = _todosOsParceiroContato.ObterTodosPor(parceirosCodigo, true);

            var filiaisCodigos = parcelas.GroupBy(x => x.CodigoDaFilial).Select(x => x.Key).ToList();
            // Default contracts of every branch present; the flag is passed so the helper can
            // decide whether they apply.
            var todosOsContratosPadroesDasFiliais = ObterContratosPadroesDasFiliais(filiaisCodigos, parametroDaTransferenciaEmLote.PagarNoContratoPadraoDaFilial);


            // Bank codes come from the default contracts plus the batch contract's bank, so all
            // bank settings load in one call; the batch bank may appear twice in the list.
            var codigosBancosContratos =
                todosOsContratosPadroesDasFiliais
                    .GroupBy(x => x.CodigoDoBanco)
                    .Select(x=>x.Key)
                    .ToList();

            if (!string.IsNullOrEmpty(contratoTransferencia.CodigoDoBanco))
            {
                codigosBancosContratos.Add(contratoTransferencia.CodigoDoBanco);
            }

            var todasConfiguracaoesDeBancos = _todasAsConfiguracaoesDeBancos.ObterTodosPorBancos(codigosBancosContratos);
            // The DOC/TED purpose is resolved once for the batch contract's bank, with empty
            // strings when the bank or purpose code is null.
            var finalidadeDocOuTed = _todasAsFinalidadesDeTedOuDoc.ObterPor(parametroDaTransferenciaEmLote.Contrato?.CodigoDoBanco ?? "",
                    parametroDaTransferenciaEmLote.FinalidadeDocOuTed.Codigo ?? "");

            // There are three modes: one payment per supplier, one per supplier and due date, or
            // one per installment. In the two grouped modes, with
            // NaoUtilizarFuncionalidadeBoletosSap on, the branch key is fixed to 0, so a
            // supplier's installments from different branches merge into one payment.
            if (parametroDaTransferenciaEmLote.AgrupaPorParceiro && !parametroDaTransferenciaEmLote.PagarNaDataVencimentoDaPacela)
            {
                var parcelasAgrupadasPorFornecedor = _parametrosPagamento.NaoUtilizarFuncionalidadeBoletosSap
                                                         ? parcelas.GroupBy(x => new { x.CodigoFornecedor, CodigoDaFilial = 0 })
                                                         : parcelas.GroupBy(x => new { x.CodigoFornecedor, x.CodigoDaFilial });

                foreach (var grupoFornecedor in parcelasAgrupadasPorFornecedor)
                {
                    var parcelasAgrupadas = grupoFornecedor.ToList();
                    var contatoPagamento = contatosDosParceiros.FirstOrDefault(x => x.ParceiroCodigo == grupoFornecedor.Key.CodigoFornecedor);
                    // The contact is passed by ref because the helper may replace the supplier's
                    // own contact with the beneficiary named on the note.
                    TrocarBeneficiarioPagamentoPorBeneficiarioNotaSeNecessario(parcelasAgrupadas, ref contatoPagamento, contatosDosParceiros, grupoFornecedor.Key.CodigoFornecedor);
                    ObterPrevisaoDePagamentoPorAgrupamentoDeParcela(parcelasAgrupadas, parametroDaTransferenciaEmLote,
                        contratoTransferencia, listaDePrevisaoDePagamento, contatoPagamento, todasConfiguracaoesDeBancos,
                        finalidadeDocOuTed, parceiros, contasBancariasDosParceiros, todosOsContratosPadroesDasFiliais);

                }
            }
            else if (parametroDaTransferenciaEmLote.AgrupaPorParceiro && parametroDaTransferenciaEmLote.PagarNaDataVencimentoDaPacela)
            {
                // Same grouping as above plus the due date, so a supplier with installments due on
                // two dates gets two payments.
                var byForn = _parametrosPagamento.NaoUtilizarFuncionalidadeBoletosSap
                                 ? parcelas.GroupBy(x => new { x.CodigoFornecedor, x.DataVencimento, CodigoDaFilial = 0 })
                                 : parcelas.GroupBy(x => new { x.CodigoFornecedor, x.DataVencimento, x.CodigoDaFilial });

                foreach (var grupoFornecedor in byForn)
                {
                    var parcelasAgrupadas = grupoFornecedor.ToList();
                    var contatoPagamento = contatosDosParceiros.FirstOrDefault(x => x.ParceiroCodigo == grupoFornecedor.Key.CodigoFornecedor);
                    TrocarBeneficiarioPagamentoPorBeneficiarioNotaSeNecessario(parcelasAgrupadas, ref contatoPagamento, contatosDosParceiros, grupoFornecedor.Key.CodigoFornecedor);
                    ObterPrevisaoDePagamentoPorAgrupamentoDeParcela(parcelasAgrupadas, parametroDaTransferenciaEmLote,
                        contratoTransferencia, listaDePrevisaoDePagamento, contatoPagamento, todasConfiguracaoesDeBancos,
                        finalidadeDocOuTed, parceiros, contasBancariasDosParceiros, todosOsContratosPadroesDasFiliais);

                }
            }
            else
            {
                // Each installment is wrapped in a one-item list so the same group helper builds
                // one payment per installment.
                foreach (var parcela in parcelas)
                {
                    var contatoPagamento = contatosDosParceiros.FirstOrDefault(x => x.ParceiroCodigo == parcela.CodigoFornecedor);
                    var parcelasAux = new List<Parcela> { parcela };
                    TrocarBeneficiarioPagamentoPorBeneficiarioNotaSeNecessario(parcelasAux, ref contatoPagamento, contatosDosParceiros, parcela.CodigoFornecedor);
                    ObterPrevisaoDePagamentoPorAgrupamentoDeParcela(parcelasAux, parametroDaTransferenciaEmLote,
                        contratoTransferencia, listaDePrevisaoDePagamento, contatoPagamento, todasConfiguracaoesDeBancos,
                        finalidadeDocOuTed, parceiros, contasBancariasDosParceiros, todosOsContratosPadroesDasFiliais);
                }
            }

            // Combos are filled over the whole list before the credit validation that produces the
            // returned list.
            PreencherCombosPrevisoes(listaDePrevisaoDePagamento, true);
            return PreencherValidacaoParceiroNegocioComCredito(listaDePrevisaoDePagamento);
        }
    }
}
