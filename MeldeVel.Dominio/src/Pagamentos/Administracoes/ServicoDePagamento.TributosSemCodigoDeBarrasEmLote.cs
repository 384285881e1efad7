/*
 * Builds payment forecasts, as Boleto objects, for tax payments without a barcode from a batch of
 * installments. It first narrows the installments to the contract's permitted branches and looks
 * up each branch's default contract. It then reads discount, and optionally fine and interest,
 * user fields for the non-LCM installments. Two fill steps append to one shared forecast list:
 * non-LCM installments are handled individually, and manual journal entry (LCM) installments are
 * merged into one forecast per internal number. Combo data is filled once over the finished list,
 * so the user-field lookup must come before both fill steps.
 */
using FluentValidation;
using MeldeVel.Infra.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Dominio.Comum;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Pagamentos.Administracoes.Boletos;
using MeldeVel.Dominio.Pagamentos.Administracoes.Ocorrencias;
using MeldeVel.Dominio.Pagamentos.Administracoes.TributosSemCodigoDeBarras;
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Dominio.Pagamentos.Contratos.FiliaisDoContratoDePagamento;
using MeldeVel.Dominio.Pagamentos.Parcelas;
using MeldeVel.Dominio.Pagamentos.Parametros;
using MeldeVel.Dominio.Pagamentos.TipoDePagamentoBanco;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.Projetos;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace MeldeVel.Dominio.Pagamentos.Administracoes
{
    public partial class ServicoDePagamento : IServicoDePagamento
    {
        public List<Boleto> ObterListaDePrevisaoPorTributosSemCodigoDeBarrasEmLote(List<Parcela> parcelas, ParametroDaTributoSemCodigoDeBarraEmLote parametroParaTributoSemCodigoDeBarraEmLote)
        {
            var listaDePrevisaoDePagamento = new List<Boleto>();
            // A null parameter returns null rather than an empty list, so callers must check for
            // null.
            if (parametroParaTributoSemCodigoDeBarraEmLote == null) return null;

            var contratoBancario = parametroParaTributoSemCodigoDeBarraEmLote.Contrato;

            // When the contract restricts branches, an installment is kept if its branch is the
            // contract's own branch, is 0, or appears in the contract's branch list. Example:
            // contract branch 1 with listed branch 3; installments from branches 0, 1, 2 and 3
            // keep all but branch 2.
            if (contratoBancario.RestringirFilial)
            {
                var filiaisContratoIds = contratoBancario.Filiais.Select(c => c.FilialId);
                parcelas = parcelas.Where(p => p.CodigoDaFilial == contratoBancario.CodigoDaFilial || p.CodigoDaFilial == 0 || filiaisContratoIds.Contains(p.CodigoDaFilial)).ToList();
            }

            #region Obter Filiais ID - Para o ContratoPadrão

            // Grouping and taking each key gives the distinct branch codes of the filtered
            // installments.
            var filiaisIds = parcelas.GroupBy(x => x.CodigoDaFilial).Select(x => x.Key).ToList();
            var contratosPadroesDasFiliais = ObterContratosPadroesDasFiliais(filiaisIds, parametroParaTributoSemCodigoDeBarraEmLote.PagarNoContratoPadraoDaFilial);

            #endregion Obter Filiais ID - Para o ContratoPadrão

            #region Obter Parcelas Com Multa, Juros ou Desconto de UDFs

            List<Sbo.Documentos.ParcelaDoDocumentoDoSap> parcelasComCampoUsuario = new List<ParcelaDoDocumentoDoSap>();

            // Built with the same filter over the same list as the installment numbers below, so
            // both lists follow the same installment order. LCM installments are left out of this
            // user-field lookup.
            var listaDeIdDoDocumentoDoSap = parcelas
                .Where(p => p.TipoDeDocumento != Parcelas.TiposDeDocumentosDaParcelaEnum.LancamentoContabilManualDePagamento)
                .Select(p => new IdDoDocumento
                {
                    TipoDoDocumento = p.TipoDeDocumento.To<int>(),
                    DocumentoId = p.NumeroInterno
                })
                .ToList();

            var listaDeNumeroDaParcela = parcelas
                .Where(p => p.TipoDeDocumento != Parcelas.TiposDeDocumentosDaParcelaEnum.LancamentoContabilManualDePagamento)
                .Select(x => x.NumeroDaParcela.To<int>())
                .ToList();

            // The discount field is always requested. Fine and interest are added only when the
            // payment parameters say to take them from user fields.
            var camposUsuario = new List<string>(){"U_IV_Desconto"};

            if (_parametrosPagamento != null && _parametrosPagamento.ConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto)
            {
                camposUsuario.Add("U_IV_Multa");
                camposUsuario.Add("U_IV_Juros");
            }

            parcelasComCampoUsuario = _todasAsParcelasDosDocumentosDoSap.ObterPorComCampoDeUsuario(listaDeIdDoDocumentoDoSap, listaDeNumeroDaParcela, camposUsuario.ToArray());

            #endregion Obter Parcelas Com Multa, Juros ou Desconto de UDFs

            #region Preenchimento dos Meios de Pagamento

            var filiais = _todasAsFiliais.ObterTodas();
            // The field names passed here must match those requested above, or the later lookups
            // by key find nothing.
            PreencherPrevisaoDeTributosSemCodigoDeBarras(parcelas
                    .Where(c => c.TipoDeDocumento != Parcelas.TiposDeDocumentosDaParcelaEnum.LancamentoContabilManualDePagamento)
                    .ToList(),
                listaDePrevisaoDePagamento,
                filiais,
                contratoBancario,
                parametroParaTributoSemCodigoDeBarraEmLote,
                parcelasComCampoUsuario,
                contratosPadroesDasFiliais,
                "U_IV_Multa",
                "U_IV_Juros",
                "U_IV_Desconto");

            #endregion Preenchimento dos Meios de Pagamento

            #region Separa LCMs e Agrupa Previsões

            var parcelasLcm = parcelas
                .Where(c => c.TipoDeDocumento == Parcelas.TiposDeDocumentosDaParcelaEnum.LancamentoContabilManualDePagamento)
                .ToList();

            // Receives only LCM installments and appends its forecasts to the same list after the
            // non-LCM ones.
            PreencherPrevisaoDeTributosSemCodigoDeBarrasAgruparLcm(
                    parcelasLcm,
                    listaDePrevisaoDePagamento,
                    filiais, 
                    contratoBancario, 
                    parametroParaTributoSemCodigoDeBarraEmLote, 
                    parcelasComCampoUsuario, 
                    contratosPadroesDasFiliais, 
                    "U_IV_Multa", 
                    "U_IV_Juros", 
                    "U_IV_Desconto");

            #endregion Separa LCMs e Agrupa Previsões

            // Runs once, after both fill steps, over every forecast built in this call.
            PreencherCombosPrevisoes(listaDePrevisaoDePagamento, true);
                
            return listaDePrevisaoDePagamento;
        }

        /// <summary>
        /// Creates one Boleto per group of LCM installments that share an internal number. The
        /// group's sums supply the amounts, and its first installment supplies supplier, branch,
        /// dates and identifiers.
        /// </summary>
        private void PreencherPrevisaoDeTributosSemCodigoDeBarrasAgruparLcm(
            List<Parcela> parcelasLcm,
            List<Boleto> listaDePrevisaoDePagamento,
            List<Filial> filiais,
            ContratoBancarioDePagamento contratoBancario,
            ParametroDaTributoSemCodigoDeBarraEmLote parametroParaTributoSemCodigoDeBarraEmLote,
            List<ParcelaDoDocumentoDoSap> parcelasComCampoUsuario,
            List<ContratoBancarioDePagamento> contratosPadroesDasFiliais,
            string campoMultaParcela,
            string campoJurosParcela,
            string campoDescontoParcela)

        {
            foreach (var parcelaLcm in parcelasLcm.GroupBy(c => c.NumeroInterno))
            {
                var parcela = parcelaLcm.FirstOrDefault() ?? new Parcela();
                // Clears the discount on the caller's installment object in place, then passes it
                // to the installment service with that field name.
                parcela.ValorDoDesconto = 0;
                // With multiple branches enabled, the branch whose code matches is used, which may
                // be null if none matches. Otherwise the first branch is used.
                var filial = _detalheDaEmpresa.MultiplasFiliaisAtivada ? filiais.FirstOrDefault(f => f.Codigo == parcela.CodigoDaFilial) : filiais.FirstOrDefault();
                _servicoDeParcela.ObtemNovaParcelaPeloCampo(parcela, nameof(Parcela.ValorDoDesconto), new List<TaxaDeCambio>(), false, 0, false);
                #region Obtendo Contrato de Pagamento Padrão da Filial

                // Reassigns the method's contract variable on each group while the flag is set. If
                // no default contract exists for the branch, an empty contract is used. Without
                // the flag, every group keeps the batch contract.
                if (parametroParaTributoSemCodigoDeBarraEmLote.PagarNoContratoPadraoDaFilial)
                {
                    var contratoPadraoDaFilial = contratosPadroesDasFiliais?.FirstOrDefault(x => x.CodigoDaFilial == parcela.CodigoDaFilial);
                    if (contratoPadraoDaFilial == null)
                    {
                        contratoPadraoDaFilial = new ContratoBancarioDePagamento();
                    }

                    contratoBancario = contratoPadraoDaFilial;
                }

                #endregion Obtendo Contrato de Pagamento Padrão da Filial

                #region Popular Valores

                // Amounts are summed over the whole group. Example: totals 1000, fines 50,
                // interest 30 give principal 1000 − 80 = 920, while BoeSum stays 1000.
                var totalPagamento = parcelaLcm.Sum(c => c.TotalDoPagamento);
                var multaValor = parcelaLcm.Sum(c => c.ValorMulta);
                var jurosValor = parcelaLcm.Sum(c => c.ValorDoJurosMora);
                var valorToatl = totalPagamento;
                var valorPrincipal = totalPagamento - (multaValor + jurosValor);
                var valorMulta = multaValor;
                var valorJuros = jurosValor;
                var valorOutraEntidade = 0m;

                // Matches the user-field record on the first installment's document entry, object
                // type and installment number.
                var parcelaUdf = parcelasComCampoUsuario?.FirstOrDefault(x => 
                    x.DocEntry == parcela.NumeroInterno && 
                    x.ObjType == parcela.TipoDeDocumento.To<int>() && 
                    x.InstlmntID == parcela.NumeroDaParcela);

                // In this mode, fine and interest come from the user fields instead of the summed
                // installment values, and principal is recomputed from them. A missing record or
                // key counts as 0.
                if (_parametrosPagamento != null && _parametrosPagamento.ConsiderarJurosMultaCampoUsuarioParcelaPagamentoImposto)
                {
                    valorMulta = (parcelaUdf?.CamposDeUsuario.FirstOrDefault(x => x.Key == campoMultaParcela).Value ?? 0).To<decimal>();
                    valorJuros = (parcelaUdf?.CamposDeUsuario.FirstOrDefault(x => x.Key == campoJurosParcela).Value ?? 0).To<decimal>();
                    valorPrincipal = totalPagamento - (valorMulta + valorJuros);
                }

                // The discount is always subtracted from principal but not from the total.
                // Example: principal 920 with discount 20 becomes 900.
                var valorDesconto = (parcelaUdf?.CamposDeUsuario.FirstOrDefault(x => x.Key == campoDescontoParcela).Value ?? 0).To<decimal>();
                valorPrincipal -= valorDesconto;
#endregion Popular Valores

                #region Data Pagamento

                // Uses the representative installment's due date, or today when it has none. The
                // next business-day date becomes the boleto's DataVencimento, while DueDate is the
                // batch payment date.
                var hoje = parcela?.DataVencimento ?? DateTime.Today;
                var proximoDia = _servicoVencimentoDiaUtil.ObterProximoVencimentoDiaUtil(hoje);

                #endregion Data Pagamento
                
                // For GPS, the fine is reported as the other-entity value and the fine itself is
                // zeroed. Example: fine 50 gives ValorOutraEntidade 50 and ValorDeMulta 0.
                // Principal was computed earlier, so it is unaffected.
                if (parametroParaTributoSemCodigoDeBarraEmLote.TiposDeFormaDePagamentoBancoEnum == TiposDeFormaDePagamentoBancoEnum.TributoGps)
                {
                    valorOutraEntidade = valorMulta;
                    valorMulta = 0;
                }

                // Supplier bank account fields are set to zero and empty strings. The contract
                // chosen above is stored both by code and as an object.
                var boleto = new Boleto
                {
                    CardCode = parcela.CodigoFornecedor,
                    CardName = parcela.NomeFornecedor,
                    CodigoDoContrato = contratoBancario.Codigo,
                    CodigoContaDoForn = Convert.ToInt32(0),
                    CodigoBanco = $"{0}",
                    NumeroDaAgencia = string.Empty,
                    NumeroDaConta = string.Empty,
                    BoeSum = valorToatl,
                    ValorPrincipal = valorPrincipal,
                    ValorDeMulta = valorMulta,
                    ValorDeJuros = valorJuros,
                    ValorOutraEntidade = valorOutraEntidade,
                    DueDate = parametroParaTributoSemCodigoDeBarraEmLote.DataDoPagamento,
                    TipoBoleto = Convert.ToInt32(TiposDeMeioDePagamentoBoleto.NaoDefinido).ToString(),
                    SituacaoDoBoleto = Convert.ToInt32(BoletoSituacao.Gerado),
                    TipoMeioPagamentoEnum = TiposDeMeioPagamento.TributoSemCodigoDeBarras,
                    TipoMeioPagamento = (int)TiposDeMeioPagamento.TributoSemCodigoDeBarras,
                    SegmentoDoBoleto = (int)TipoSegmentoDeBoletoEnum.TributoSemCodigoDeBarras,
                    DataVencimento = proximoDia,
                    TipoDePagamentoBancoEnum = TipoDePagamentoBancoEnum.Tributo,
                    FormaDePagamentoBanco = parametroParaTributoSemCodigoDeBarraEmLote.TiposDeFormaDePagamentoId,
                    CodigoDaReceita = parcela.CodigoDaReceita,
                    CodigoDaFilial = parcela.CodigoDaFilial,
                    TipoDeDocumento = (int)parcela.TipoDeDocumento,
                    DocumentoId = parcela.NumeroInterno,
                    ItemDeFormulario = parametroParaTributoSemCodigoDeBarraEmLote.ItemDeFormulario,
                    CnpjContribuinte = ObterCnpjDoContribuinte(filial).To<string>(),
                    TipoIdentificacaoContribuite = EnumTipoDeInscricaoGenerico.CPF_CGC.To<int>(),
                    Contrato = contratoBancario,
                    BoletoEhValido = true
                };

                // A positive form item on the installment overrides the one taken from the batch
                // parameters.
                int itemDeFormulario = parcela.ItemDeFormulario;
                
                if (itemDeFormulario > 0)
                {
                    boleto.ItemDeFormulario = itemDeFormulario;
                }
                
                // Null payment parameters count as suggesting the period. In that case the
                // reference date and document number come from the representative installment.
                if (!(_parametrosPagamento?.NaoSugerirPeriodoPagamentoImpostosSemCodDeBarras??false))
                {
                    boleto.DataReferencia = parcela.DataDocumento;  

                    boleto.NumeroDoDocumento = parcela.NumeroNota.ToString();
                }

                // Each forecast starts with one generation occurrence.
                var ocorrenciaPagamento = ObtemOcorrenciaPagamento(EnumOrigemOcorrenciaDoPagamento.GeracaoPagamento, "Inclusão de Pagamento no SAP");
                boleto.ListaDeOcorrenciasDoPagamento.Add(ocorrenciaPagamento);
                
                // Every installment in the group is attached, not only the representative.
                boleto.IncluirParcela(parcelaLcm.ToArray());

                boleto.CreateDate = _dataDoServidor.DataAgora();

                boleto.DueDate = parametroParaTributoSemCodigoDeBarraEmLote.DataDoPagamento;

                #region Campos especificos do meio de pagamento

                // Copies values from the finished boleto, including any form-item override. Its
                // reference date and document number are always set from the installment, even
                // when the boleto's were left unset above.
                var meioPagamentoTributo = new MeioDePagamentoTributoSemCodigoDeBarra(new ValidadorDeMeioDePagamentoTributoSemCodigoDeBarra(_detalhesDaEmpresa, _todosOsDetalhesDoFeriado, _todosContratos))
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
                    ValorPrincipal = valorPrincipal,
                    ValorMulta = valorMulta,
                    ValorJuro = valorJuros,
                    ValorOutraEntidade = valorOutraEntidade,
                    Vencimento = parcela.DataVencimento,
                    CodigoDoBanco = boleto.CodigoBanco,
                    ItemDeFormulario = boleto.ItemDeFormulario,
                    CnpjContribuinte = boleto.CnpjContribuinte,
                    TipoDeIdentificacaoContribuite = EnumTipoDeInscricaoGenerico.CPF_CGC.To<int>()
                };

                if (_parametrosPagamento != null && _parametrosPagamento.SugerirObservacaoDoumentoNaPrevisao)
                {
                    // Distinct non-empty observations across the group are joined with ", ".
                    // Example: "A", "A", "B" give "A, B".
                    var agrupamentoDeObservacoes =
                        string.Join(", ", 
                            parcelaLcm.ToList().Where(x => !string.IsNullOrEmpty(x.Observacao)).GroupBy(x => x.Observacao).Select(x => x.Key));

                    boleto.Observacao = agrupamentoDeObservacoes;
                }

                // Validation and logging run on the boleto before the payment means is linked.
                ValidarEPreencherLogParaTributoSemCodigoDeBarras(boleto);
                ValidarEPreencherLogParaContratoPadraoFilial(parametroParaTributoSemCodigoDeBarraEmLote.PagarNoContratoPadraoDaFilial, boleto);

                boleto.VinculeMeioDePagamento(meioPagamentoTributo);

                #endregion

                listaDePrevisaoDePagamento.Add(boleto);
            }
        }
    }
}
