/*
 * Settles open receivable instalments by building incoming-payment records and posting them
 * through the SAP receivables repository, and also supports the work around that: listing
 * candidate instalments, recalculating discount, fine and interest, and e-mailing instalment data.
 * ObterParcelasParaBaixar merges invoices, down payments, negated credit notes and open journal
 * entries with their boletos and display labels, and CalcularEncagos and ObtemNovaParcelaPeloCampo
 * keep the charge fields consistent while a user edits them. Baixar validates the request, builds
 * receipts per partner-and-branch group or per instalment, then updates boleto statuses once.
 * EnviarEmail fills subject and body templates from instalment and company properties and collects
 * per-instalment failures.
 */
using FluentValidation;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.CobrancaBancaria.BaixarContasARebers.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao;
using MeldeVel.Dominio.CobrancaBancaria.DocumentosImpressao.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Emails;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.Comum.Enumeradores;
using MeldeVel.Dominio.Emails;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.FormasDePagamento;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.ContasContabils;
using MeldeVel.Dominio.Sbo.ContasRecebers;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.Municipios;
using MeldeVel.Dominio.Sbo.Projetos;
using MeldeVel.Dominio.Sbo.Vendedores;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace MeldeVel.Dominio.CobrancaBancaria.BaixarContasARebers
{
    /// <summary>
    /// Holds no state of its own besides the injected collaborators, and several methods change the
    /// instalment, cheque or company objects passed to them in place rather than returning new
    /// ones.
    /// </summary>
    public class ServicoDeBaixarContaAReceber : IServicoDeBaixarContaAReceber
    {
        private readonly IServicoDeDocumentoImpressao _servicoDeDocumentoImpressao;

        private readonly IServicoDeBoletoDeCobranca _servicoDeBoletoDeCobranca;
        private readonly IValidator<BaixarContaAReceber> _validatorBaixarContaAReceber;
        private readonly ITodosOsContasAReceberDoSap _todosOsContasAReceberDoSap;
        private readonly ITodasAsTemplateDeString _todasAsTemplateDeString;
        private readonly ITodosOsParceiros _todosOsParceiros;
        private readonly IValidator<EmpresaLocal> _validadorDeEmpresaLocal;
        private readonly ITodosOsEnvioDeEmail _todosOsEnvioDeEmail;
        private readonly ITodasConfiguracoesGerais _todasConfiguracoesGerais;
        private readonly ITodosSboVersion _todosSboVersion;
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private readonly ITodosOsBancos _todosOsBancos;
        private readonly ITodasAsContaDeteminacaoRazaoSap _todasAsContaDeteminacaoRazaoSap;
        private readonly ITodasAsContaContabilDoSap _todasAsContaContabilDoSap;
        private readonly ITodosOsParceiroContato _todosOsParceiroContato;
        private readonly ITodosOsEnumeradores _todosOsEnumeradores;
        private readonly ITodosOsContratoBancario _todosOsContratoBancario;
        private readonly ITodasAsFormasDePagamento _todasAsFormasDePagamento;
        private readonly ITodasAsBoletoDeCobrancaSituacao _todasAsBoletoDeCobrancaSituacao;
        private readonly ITodasAsFiliais _todasAsFiliais;
        private readonly ITodosOsSboProjeto _todosOsSboProjeto;
        private readonly ITodosOsModeloDeDocumentoDoSap _todosOsModeloDeDocumentoDoSap;
        private readonly ITodosOsSboEstado _todosOsSboEstado;
        private readonly ITodoOsSboMunicipio _todoOsSboMunicipio;
        private readonly ITodosOsVendedoresSap _todosOsVendedoresSap;

        /// <summary>
        /// Only stores each dependency; nothing is queried here, so every lookup happens inside the
        /// method that needs it.
        /// </summary>
        public ServicoDeBaixarContaAReceber(IServicoDeDocumentoImpressao servicoDeDocumentoImpressao, IServicoDeBoletoDeCobranca servicoDeBoletoDeCobranca, IValidator<BaixarContaAReceber> validatorBaixarContaAReceber, ITodosOsContasAReceberDoSap todosOsContasAReceberDoSap, ITodasAsTemplateDeString todasAsTemplateDeString, ITodosOsParceiros todosOsParceiros, IValidator<EmpresaLocal> validadorDeEmpresaLocal, ITodosOsEnvioDeEmail todosOsEnvioDeEmail, ITodasConfiguracoesGerais todasConfiguracoesGerais, ITodosSboVersion todosSboVersion, IServicoDeEmpresaLocal servicoDeEmpresaLocal, ITodosOsBancos todosOsBancos, ITodasAsContaDeteminacaoRazaoSap todasAsContaDeteminacaoRazaoSap, ITodasAsContaContabilDoSap todasAsContaContabilDoSap, ITodosOsParceiroContato todosOsParceiroContato, ITodosOsEnumeradores todosOsEnumeradores, ITodosOsContratoBancario todosOsContratoBancario, ITodasAsFormasDePagamento todasAsFormasDePagamento, ITodasAsBoletoDeCobrancaSituacao todasAsBoletoDeCobrancaSituacao, ITodasAsFiliais todasAsFiliais, ITodosOsSboProjeto todosOsSboProjeto, ITodosOsModeloDeDocumentoDoSap todosOsModeloDeDocumentoDoSap, ITodosOsSboEstado todosOsSboEstado, ITodoOsSboMunicipio todoOsSboMunicipio, ITodosOsVendedoresSap todosOsVendedoresSap)
        {
            _servicoDeDocumentoImpressao = servicoDeDocumentoImpressao;
            _servicoDeBoletoDeCobranca = servicoDeBoletoDeCobranca;
            _validatorBaixarContaAReceber = validatorBaixarContaAReceber;
            _todosOsContasAReceberDoSap = todosOsContasAReceberDoSap;
            _todasAsTemplateDeString = todasAsTemplateDeString;
            _todosOsParceiros = todosOsParceiros;
            _validadorDeEmpresaLocal = validadorDeEmpresaLocal;
            _todosOsEnvioDeEmail = todosOsEnvioDeEmail;
            _todasConfiguracoesGerais = todasConfiguracoesGerais;
            _todosSboVersion = todosSboVersion;
            _servicoDeEmpresaLocal = servicoDeEmpresaLocal;
            _todosOsBancos = todosOsBancos;
            _todasAsContaDeteminacaoRazaoSap = todasAsContaDeteminacaoRazaoSap;
            _todasAsContaContabilDoSap = todasAsContaContabilDoSap;
            _todosOsParceiroContato = todosOsParceiroContato;
            _todosOsEnumeradores = todosOsEnumeradores;
            _todosOsContratoBancario = todosOsContratoBancario;
            _todasAsFormasDePagamento = todasAsFormasDePagamento;
            _todasAsBoletoDeCobrancaSituacao = todasAsBoletoDeCobrancaSituacao;
            _todasAsFiliais = todasAsFiliais;
            _todosOsSboProjeto = todosOsSboProjeto;
            _todosOsModeloDeDocumentoDoSap = todosOsModeloDeDocumentoDoSap;
            _todosOsSboEstado = todosOsSboEstado;
            _todoOsSboMunicipio = todoOsSboMunicipio;
            _todosOsVendedoresSap = todosOsVendedoresSap;
        }

        /// <summary>
        /// Returns only the instalments that could not be settled, each carrying LogErro, so an
        /// empty list means every receipt was posted. A validation failure throws before anything
        /// is posted, while errors inside one group or instalment are caught and the rest still
        /// post. Boleto status updates run once at the end, and only for the boletos of receipts
        /// that were posted.
        /// </summary>
        public List<BaixarContaAReceberParcela> Baixar(BaixarContaAReceber baixarContasAReceber, EmpresaLocal empresaLocal)
        {
            // The rule set is chosen from the payment mode by ObterRegraDeValidacao, and
            // ValidateAndThrow raises a FluentValidation exception on failure, so an invalid
            // request posts nothing.
            ValidarBaixairContaAReceber(baixarContasAReceber);

            var parcelaComErro = new List<BaixarContaAReceberParcela>();
            // Boletos for every instalment are fetched in one query by control number and then
            // matched in memory by NumeroDeControle in both posting paths; instalments without a
            // control number add nothing to the filter.
            var todosBoletos = ObterBoletoDasParcela(baixarContasAReceber.Parcelas);
            // Collects the boletos of receipts that posted successfully; only these reach
            // AtualizarStatusBoletosCasoNecessario.
            var boletosPraAtualizar = new List<BoletoDeCobranca>();
            //trava para caso tenha um parceiro com credito e outro com debito bloqueia a baixa para todos os parceiros 
            var parceiroComCreditoeDebito = (baixarContasAReceber.Parcelas.GroupBy((c) => c.CodigoParceiro).ToList().Count()) == 1
                && baixarContasAReceber.Parcelas.Exists(p => p.SaldoParcela < 0) ? true : false;
            // Read once for the whole batch; its NaoPermitirBaixarParcelaBoletoAberto flag decides
            // whether instalments with an open boleto are refused.
            var configGeral = _todasConfiguracoesGerais.Obter();

            // Statuses that count as an open boleto for that rule; one boleto in any of them
            // blocks its instalment, or its whole group in the grouped path.
            var statusBoletoParaValidar = new List<StatusDeBoletoEnum>() { StatusDeBoletoEnum.Registrado, StatusDeBoletoEnum.PagamentoConfirmado,StatusDeBoletoEnum.BaixaNoCartorio, StatusDeBoletoEnum.DesagendadoProtestadoBancoBradesco};


            // Because && binds tighter than ||, the grouped path is taken when the mode is cheque
            // with EhChequeAgrupadoMesmoParceiro set, or when every instalment shares one partner
            // code and at least one has a negative balance, or in the combined cheque-and-cash
            // mode. In the second case the negative and positive balances of that partner land in
            // one receipt. Every other request gets one receipt per instalment.
            if (baixarContasAReceber.TipoDeBaixaContaAReceberEnum == TipoDeBaixarContaAReceberEnum.Cheque && baixarContasAReceber.EhChequeAgrupadoMesmoParceiro || parceiroComCreditoeDebito || baixarContasAReceber.EhPagamentoChequeDinheiro)
            {
                // Groups by partner and branch together, so one partner with instalments in two
                // branches yields two receipts.
                foreach (var parcelaPorParceiro in baixarContasAReceber.Parcelas.GroupBy(c => new { c.CodigoParceiro, c.FilialId }))
                {
                    var parcelasParaBaixa = parcelaPorParceiro.ToList();
                    // Boletos are tied to the group through the instalment control number; an
                    // instalment without a boleto simply contributes none.
                    var boletoPorParceiro = todosBoletos.Where(boleto => parcelasParaBaixa.Exists(parcela => boleto.NumeroDeControle == parcela.NumeroControle)).ToList();

                    if (configGeral.NaoPermitirBaixarParcelaBoletoAberto) 
                    {
                        if (boletoPorParceiro.Exists(b => statusBoletoParaValidar.Contains(b.StatusEnum)))
                        {
                            // When blocked, LogErro is written on the caller's own instalment
                            // objects, not on copies as in the catch block below, and the group is
                            // skipped without posting anything.
                            parcelasParaBaixa.ForEach(p => p.LogErro = $"Não é permitido baixar parcela(s) com boleto(s) em aberto");
                            parcelaComErro.AddRange(parcelasParaBaixa);
                                continue;
                        }
                    }

                    // An exception from building or posting a group's receipt marks that group's
                    // instalments with the error, and the remaining groups still post.
                    try
                    {
                    // ObterContaAReceber throws for a partial payment with retained tax; that
                    // exception lands in the catch and marks every instalment of the group.
                    var sboContaAReceber = ObterContaAReceber(parcelasParaBaixa, baixarContasAReceber);
                    // Only the grouped path copies ContaContabilCheque onto the receipt; the
                    // per-instalment path leaves it as ObterContaAReceber built it.
                    sboContaAReceber.ContaContabilCheque = baixarContasAReceber.ContaContabilCheque;
                    // Builds the document list for the default journal reference: series numbers
                    // of ordinary documents first, then the DocumentoId of journal entries, which
                    // carry no series. For example series 101 and 102 plus journal entry 7 for
                    // partner C1 give "CR C1 doc. [101, 102, 7]".
                    var numeroDasSeriesUtilizadas = parcelasParaBaixa.Where(c => c.TipoDocumento != Convert.ToInt32(ObjetoDeDocumentoEnum.oJournalEntry)).Select(c => c.SerieDoDocumento).ToList();
                    numeroDasSeriesUtilizadas.AddRange(parcelasParaBaixa.Where(c => c.TipoDocumento == Convert.ToInt32(ObjetoDeDocumentoEnum.oJournalEntry)).Select(c => c.DocumentoId).ToList());
                    // Reference length limit: 249 characters when the SAP version check reports 10
                    // or later, otherwise 49.
                    var tamanhoRefp219 = _todosSboVersion.EhSap10OuSuperior() ? 249 : 49;
                    var defaultRef = $"CR {sboContaAReceber.ParceiroCodigo} doc. [{string.Join(", ", numeroDasSeriesUtilizadas)}]";
                    // With a user template, the observation already produced from that template in
                    // ObterContaAReceber, which reads only the first instalment, is kept; without
                    // one, the group reference listing every document replaces the single-document
                    // default, trimmed and cut to the limit above.
                    sboContaAReceber.ObservacaoDiario = !string.IsNullOrEmpty(baixarContasAReceber.TeplateObservacaoDiario?.Trim()) ? sboContaAReceber.ObservacaoDiario : defaultRef?.Trim()?.MaxLength(tamanhoRefp219);

                    // When boletos are to become Liquidado their payment date is set to the
                    // receipt's posting date before posting; these are the same objects later
                    // handed to the status update.
                    if (baixarContasAReceber.AlterarStatusBoletosParaLiquidado)
                    {
                        boletoPorParceiro.ForEach(b =>
                        {
                            b.DataDoPagamento = sboContaAReceber.DataLancamento;
                        });
                    }

                    // Posts the receipt; if this throws, the group's boletos are not queued for
                    // the status update.
                    _todosOsContasAReceberDoSap.Incluir(sboContaAReceber);

                    var numerosControleBoleto = boletoPorParceiro.Select(x => x.NumeroDeControle);
                    // The group's boletos are added only when none of their control numbers is
                    // already queued; with any overlap the whole group's boletos are left out, so
                    // no boleto is queued twice.
                    if (!boletosPraAtualizar.Exists(boletosParcela => numerosControleBoleto.Contains(boletosParcela.NumeroDeControle)))
                        boletosPraAtualizar.AddRange(boletoPorParceiro);
                    }
                    catch (Exception ex)
                    {
                        // Failures come back as copies carrying the exception message, so on this
                        // path the caller's instalments keep their LogErro unchanged.
                        parcelaComErro.AddRange(parcelasParaBaixa.Select(p =>
                        {
                            var parcelaComLogErro = p.Copy();
                            parcelaComLogErro.LogErro = ex.Message;
                            return parcelaComLogErro;
                        }));
                    }
                }
            }
            else
            {
                // One receipt per instalment, each inside its own try, so a failure affects only
                // that instalment.
                foreach (var parcela in baixarContasAReceber.Parcelas)
                {
                    try
                    {
                        var boletoPorParceiro = todosBoletos.Where(c => c.NumeroDeControle == parcela.NumeroControle).ToList();

                        if (configGeral.NaoPermitirBaixarParcelaBoletoAberto)
                        {
                            if (boletoPorParceiro.Exists(b => statusBoletoParaValidar.Contains(b.StatusEnum)))
                                throw new Exception($"Não é permitido baixar parcela com boleto(s) em aberto");
                        }

                        // A single-element list, so totals, partner and branch come from this
                        // instalment alone and the observation is built from the user template or
                        // the "CR NF" default.
                        var sboContaAReceber = ObterContaAReceber(new List<BaixarContaAReceberParcela>() { parcela }, baixarContasAReceber);

                        if (baixarContasAReceber.AlterarStatusBoletosParaLiquidado)
                        {
                            boletoPorParceiro.ForEach(b =>
                            {
                                b.DataDoPagamento = sboContaAReceber.DataLancamento;
                            });
                        }

                        _todosOsContasAReceberDoSap.Incluir(sboContaAReceber);

                        var numerosControleBoleto = boletoPorParceiro.Select(x => x.NumeroDeControle);
                        if (!boletosPraAtualizar.Exists(boletosParcela => numerosControleBoleto.Contains(boletosParcela.NumeroDeControle)))
                            boletosPraAtualizar.AddRange(boletoPorParceiro);
                    }
                    catch (Exception ex)
                    {
                        var parcelaComLogErro = parcela.Copy();
                        parcelaComLogErro.LogErro = ex.Message;

                        parcelaComErro.Add(parcelaComLogErro);
                    }
                }
            }

            // Runs even when every posting failed; with nothing queued it returns at once.
            AtualizarStatusBoletosCasoNecessario(boletosPraAtualizar, baixarContasAReceber.AlterarStatusBoletosParaLiquidado);
            return parcelaComErro;
        }
        /// <summary>
        /// Changes boleto statuses in two calls: Registrado and BaixaNoCartorio become Liquidado or
        /// BaixaManual, and PagamentoConfirmado becomes Liquidado or MudancaManual, depending on
        /// the flag. Boletos in any other status are passed to neither call.
        /// </summary>
        private void AtualizarStatusBoletosCasoNecessario(List<BoletoDeCobranca> boletoParaAtualizarStatus, bool alterarStatusBoletosParaLiquidado)
        {
            // Avoids calling the boleto service at all when no receipt was posted.
            if (!boletoParaAtualizarStatus.Any())
                return;

            var statusParaAtualizar = new List<StatusDeBoletoEnum>() { StatusDeBoletoEnum.Registrado, StatusDeBoletoEnum.BaixaNoCartorio };

            _servicoDeBoletoDeCobranca.AtualizarStatusBoleto(
                boletoParaAtualizarStatus.Where(c => statusParaAtualizar.Contains(c.StatusEnum)).ToList(),
                alterarStatusBoletosParaLiquidado ? StatusDeBoletoEnum.Liquidado : StatusDeBoletoEnum.BaixaManual,
                true,
                "Alteração de Status pela funcionalidade de Contas a Receber");

            _servicoDeBoletoDeCobranca.AtualizarStatusBoleto(
                boletoParaAtualizarStatus.Where(c => c.StatusEnum == StatusDeBoletoEnum.PagamentoConfirmado).ToList(),
                alterarStatusBoletosParaLiquidado ? StatusDeBoletoEnum.Liquidado : StatusDeBoletoEnum.MudancaManual,
                true,
                "Alteração de Status pela funcionalidade de Contas a Receber");
        }

        /// <summary>
        /// Empty or null control numbers are dropped before the query, so if no instalment has one
        /// the filter receives an empty list.
        /// </summary>
        private List<BoletoDeCobranca> ObterBoletoDasParcela(List<BaixarContaAReceberParcela> parcelas)
        {
            return _servicoDeBoletoDeCobranca.ObterPor(new FiltroBoletoCobranca()
            {
                NumerosDeControles = parcelas
                    .Where(c => !string.IsNullOrEmpty(c.NumeroControle))
                    .Select(c => c.NumeroControle).ToList(),
            });
        }

        /// <summary>
        /// Builds one unposted receipt for the given instalments. The header takes partner, name
        /// and branch from the first instalment, which matches callers that group by partner and
        /// branch, and its amounts are the rounded sum of TotalDoPagamento. Each instalment becomes
        /// a ContaReceberNota with its own paid amount and user fields, and then the journal
        /// observation and the payment means are filled.
        /// </summary>
        private ContaReceber ObterContaAReceber(List<BaixarContaAReceberParcela> parcelas, BaixarContaAReceber baixarContasAReceber)
        {
            var totalDoImpostoRetido = parcelas.Sum(c => c.ValorImpostoRetido);
            var totalDoPagamento = parcelas.Sum(c => c.TotalDoPagamento);
            var totalAPagar = parcelas.Sum(c => c.TotalAPagar);
            var totalDoSaldoParcela = parcelas.Sum(c => c.SaldoParcela);

            // Partial payment means the summed TotalAPagar is below the summed balance. Example:
            // balance 100, TotalAPagar 60 and retained tax 5 throws; the same instalment with tax
            // 0, or paying the full 100, goes through.
            if (EhPagamentoPacial(parcelas) && totalAPagar < totalDoSaldoParcela && totalDoImpostoRetido > 0)
                throw new Exception("Não é possível pagar parcial para parcela com imposto retido no pagamento");

            // Both callers always pass at least one instalment, so this is never null here.
            var parcela = parcelas.FirstOrDefault();

            // ValorPago and ValorTotal are rounded to two decimals; PreencherMeioDePagamento may
            // later reassign ValorPago for cash.
            var novoContaReceber = new ContaReceber()
            {
                DataDocumento = baixarContasAReceber.DataDocumento,
                DataLancamento = baixarContasAReceber.DataLancamento,
                DataVencimento = baixarContasAReceber.DataVencimento,
                ParceiroCodigo = parcela.CodigoParceiro,
                ParceiroNome = parcela.NomeParceiro,
                Moeda = "R$",
                TipoObjeto = ContaReceberTipoEnum.ContaReceberCliente,
                ValorPago = Decimal.Round(totalDoPagamento, 2),
                ValorTotal = Decimal.Round(totalDoPagamento, 2),
                FilialCodigo = parcela.FilialId
            };


            foreach (var boletoParcela in parcelas)
            {
                // Note amounts come from ObterTotalPagamento, which adds retained tax and discount
                // back onto the payment, capped at balance plus retained tax.
                var notaContaAReceber = new ContaReceberNota()
                {
                    DocumentoId = boletoParcela.DocumentoId,
                    TipoDocumento = boletoParcela.TipoDocumento,
                    ParcelaId = boletoParcela.ParcelaId,
                    ValorPago = ObterTotalPagamento(boletoParcela),
                    ValorTotal = ObterTotalPagamento(boletoParcela),
                };

                // The discount goes to the note's discount field only for non-journal documents
                // with a positive paid amount, while the U_ValorDoDesconto user field below is
                // written for any positive discount.
                if (notaContaAReceber.TipoDeDocumentoEnum != ObjetoDeDocumentoEnum.oJournalEntry && notaContaAReceber.ValorPago > 0)
                    notaContaAReceber.ValorDesconto = boletoParcela.ValorDesconto;

                // Each charge user field is written only when its amount is positive, and values
                // are converted to double before storing.
                if (boletoParcela.ValorDesconto > 0)
                    notaContaAReceber.CamposDeUsuario.Add("U_ValorDoDesconto", boletoParcela.ValorDesconto.To<double>());

                if (boletoParcela.ValorMulta > 0)
                {
                    notaContaAReceber.CamposDeUsuario.Add("U_PorcentMulta", boletoParcela.PercentualMulta.To<double>());
                    notaContaAReceber.CamposDeUsuario.Add("U_ValorMulta", boletoParcela.ValorMulta.To<double>());
                }

                if (boletoParcela.TotalJuros > 0)
                {
                    notaContaAReceber.CamposDeUsuario.Add("U_PrcJurosMora", boletoParcela.PercentualJuroAoMes.To<double>());
                    notaContaAReceber.CamposDeUsuario.Add("U_ValorDoJurosMora", boletoParcela.TotalJuros.To<double>());
                }


                if (boletoParcela.ValorImpostoRetido > 0)
                    notaContaAReceber.CamposDeUsuario.Add("U_ImpostoRetidoPag", boletoParcela.ValorImpostoRetido.To<double>());

                // These two fields are always written, even when zero.
                notaContaAReceber.CamposDeUsuario.Add("U_TotalAPagar", boletoParcela.TotalAPagar.To<double>());
                notaContaAReceber.CamposDeUsuario.Add("U_TotalDoPagamento", boletoParcela.TotalDoPagamento.To<double>());

                novoContaReceber.Notas.Add(notaContaAReceber);
            }

            string defaultRef;
            // Without a template the default "CR NF {SerieDoDocumento} - {NomeParceiro}" is used;
            // its placeholders name keys produced by ObterCamposParaObservacaoNoDiario.
            defaultRef = string.IsNullOrEmpty(baixarContasAReceber.TeplateObservacaoDiario?.Trim()) ? "CR NF {SerieDoDocumento} - {NomeParceiro}" : baixarContasAReceber.TeplateObservacaoDiario;

            // Only the first instalment's fields fill the observation; the grouped path in Baixar
            // replaces it when no template was given.
            novoContaReceber.ObservacaoDiario = ObterObservacaoDiario(parcela, defaultRef);
            // Runs after the header is built because it may reassign ValorPago and adds the
            // cheque, transfer or cash part.
            PreencherMeioDePagamento(novoContaReceber, baixarContasAReceber, totalDoPagamento);
            return novoContaReceber;
        }

        /// <summary>
        /// Example: TotalDoPagamento 90, balance 100, retained tax 5, discount 3: since 90 is not
        /// above 105, the result is 90 + 5 + 3 = 98. With TotalDoPagamento 120 the cap applies and
        /// the result is 105, with no discount added.
        /// </summary>
        private decimal ObterTotalPagamento(BaixarContaAReceberParcela parcela)
        {
            var totalPagamento = parcela.TotalDoPagamento;
            var totalAPagarImpostoRetido = parcela.SaldoParcela + parcela.ValorImpostoRetido;

            return totalPagamento <= totalAPagarImpostoRetido ? (totalPagamento + parcela.ValorImpostoRetido) + parcela.ValorDesconto : totalAPagarImpostoRetido;
        }

        /// <summary>
        /// True when the amount to pay across all the instalments is below their open balance, for
        /// example TotalAPagar 60 against a balance of 100.
        /// </summary>
        private bool EhPagamentoPacial(List<BaixarContaAReceberParcela> parcelas)
        {
            return parcelas.Sum(c => c.TotalAPagar) < parcelas.Sum(c => c.SaldoParcela);
        }

        /// <summary>
        /// The combined cheque-and-cash mode takes precedence over TipoDeBaixaContaAReceberEnum and
        /// returns early; otherwise the type picks cheque, transfer or cash, and any other type
        /// adds no payment means.
        /// </summary>
        private void PreencherMeioDePagamento(ContaReceber novoContaReceber, BaixarContaAReceber baixarContasAReceber, decimal totalDoPagamento)
        {
            if (baixarContasAReceber.EhPagamentoChequeDinheiro)
            {
                // Cheque lines with zero or negative value are dropped; a bar code, when present,
                // travels as the U_CodigoBarraCheque user field, otherwise the field set is empty.
                novoContaReceber.Cheques = baixarContasAReceber.Cheques.Where(c => c.Valor > 0).Select(c => new ContaAReceberCheque()
                {
                    Agencia = c.Agencia,
                    ChequeManual = c.ChequeManual,
                    CodigoDoBanco = c.Banco,
                    ContaContabil = c.ContaContabil,
                    ContaCorrente = c.ContaCorrente,
                    DataVencimento = c.DataVencimento,
                    NumeroCheque = c.NumeroDoCheque,
                    Observacao = c.Observacao,
                    PaisDoBanco = c.Pais,
                    Valor = c.Valor,
                    CamposDeUsuario = !string.IsNullOrEmpty(c.CodigoDeBarraCheque) ? new Dictionary<string, object>() { { "U_CodigoBarraCheque", c.CodigoDeBarraCheque } } : new Dictionary<string, object>(),
                }).ToList();

                novoContaReceber.ContaContabil = baixarContasAReceber.ContaContabilDinheiro;
                // In this mode the cash part is ValorTotalDinheiro taken from the request, not
                // derived from the instalments, while ValorPago keeps the instalment total set
                // when the header was built.
                novoContaReceber.ValorPagoDinheiro = baixarContasAReceber.ValorTotalDinheiro;

                return;
            }

            switch (baixarContasAReceber.TipoDeBaixaContaAReceberEnum)
            {
                case TipoDeBaixarContaAReceberEnum.Cheque:

                    // Same cheque mapping as the combined mode above, with the same filter on
                    // value.
                    novoContaReceber.Cheques = baixarContasAReceber.Cheques.Where(c => c.Valor > 0).Select(c => new ContaAReceberCheque()
                    {
                        Agencia = c.Agencia,
                        ChequeManual = c.ChequeManual,
                        CodigoDoBanco = c.Banco,
                        ContaContabil = c.ContaContabil,
                        ContaCorrente = c.ContaCorrente,
                        DataVencimento = c.DataVencimento,
                        NumeroCheque = c.NumeroDoCheque,
                        Observacao = c.Observacao,
                        PaisDoBanco = c.Pais,
                        Valor = c.Valor,
                        CamposDeUsuario = !string.IsNullOrEmpty(c.CodigoDeBarraCheque) ? new Dictionary<string, object>() { { "U_CodigoBarraCheque", c.CodigoDeBarraCheque } } : new Dictionary<string, object>(),
                    }).ToList();
                break;

                case TipoDeBaixarContaAReceberEnum.Transferencia:

                    // The transfer total equals the rounded instalment payment total, the same
                    // amount as the receipt header.
                    novoContaReceber.Transferencia = new ContaAReceberTransferencia()
                    {
                        ContaContabil = baixarContasAReceber.ContaContabilTransf,
                        DataTransferencia = baixarContasAReceber.DataTransferencia,
                        Referencia = baixarContasAReceber.ReferenciaTransf,
                        ValorTotal = Decimal.Round(totalDoPagamento, 2)
                    };
                break;

                case TipoDeBaixarContaAReceberEnum.Dinheiro:
                    novoContaReceber.ContaContabil = baixarContasAReceber.ContaContabilDinheiro;
                    // For cash, ValorPago gets the same rounded total the header already holds.
                    novoContaReceber.ValorPago = Decimal.Round(totalDoPagamento, 2);
                break;
            }
        }

        /// <summary>
        /// Recalculates an instalment after the user edits the column named by nomaDaColuna,
        /// changing it in place and returning the same object. Editing an amount derives the
        /// percentage from TotalAPagar and then rederives the rounded amount; editing a percentage
        /// derives the amount. Unknown column names leave the instalment unchanged.
        /// </summary>
        public BaixarContaAReceberParcela ObtemNovaParcelaPeloCampo(BaixarContaAReceberParcela parcela, string nomaDaColuna)
        {
            switch (nomaDaColuna)
            {
                case "ValorDesconto":
                    // Instalments with no positive balance, such as the negated credit notes,
                    // cannot carry a discount.
                    if (parcela.SaldoParcela <= 0)
                    {
                        parcela.ValorDesconto = 0;
                        parcela.PercentualDesconto = 0;
                        break;
                    }

                    // Example: TotalAPagar 200 and ValorDesconto 15 give 7.5%, and the amount is
                    // rederived as 15.00, so the stored amount always agrees with the stored
                    // percentage to two decimals.
                    parcela.PercentualDesconto = (parcela.ValorDesconto * 100) / parcela.TotalAPagar;
                    parcela.ValorDesconto = Math.Round((parcela.TotalAPagar * parcela.PercentualDesconto) / 100, 2);
                    break;

                case "PercentualDesconto":
                    // A zero or negative percentage clears both discount fields; otherwise, for
                    // example, 5% of 200 gives 10.00.
                    if (parcela.PercentualDesconto <= 0 || parcela.SaldoParcela <= 0)
                    {
                        parcela.ValorDesconto = 0;
                        parcela.PercentualDesconto = 0;
                        break;
                    }

                    parcela.ValorDesconto = Math.Round((parcela.TotalAPagar * parcela.PercentualDesconto) / 100, 2);
                    break;

                case "ValorMulta":
                    // Fines apply only to overdue instalments with a positive balance; otherwise
                    // both fine fields are cleared.
                    if (parcela.DiasAtraso <= 0 || parcela.SaldoParcela <= 0)
                    {
                        parcela.ValorMulta = 0;
                        parcela.PercentualMulta = 0;
                        break;
                    }

                    // Same round trip as the discount: a fine of 4 on 200 gives 2% and back 4.00.
                    parcela.PercentualMulta = (parcela.ValorMulta * 100) / parcela.TotalAPagar;
                    parcela.ValorMulta = Math.Round((parcela.PercentualMulta * parcela.TotalAPagar)/ 100, 2);
                    break;

                case "PercentualMulta":
                    if (parcela.DiasAtraso <= 0 || parcela.SaldoParcela <= 0)
                    {
                        parcela.ValorMulta = 0;
                        parcela.PercentualMulta = 0;
                        break;
                    }

                    // A non-positive percentage clears only the amount and leaves the percentage
                    // as entered.
                    if (parcela.PercentualMulta <= 0)
                    {
                        parcela.ValorMulta = 0;
                        break;
                    }

                    parcela.ValorMulta = Math.Round((parcela.PercentualMulta * parcela.TotalAPagar) / 100, 2);
                    break;

                // Editing the amount to pay resets every discount, fine and interest field, so
                // charges must be entered again afterwards.
                case "TotalAPagar":
                    parcela.PercentualMulta = 0;
                    parcela.PercentualJuroAoMes = 0;
                    parcela.PercentualDesconto = 0;
                    parcela.ValorDesconto = 0;
                    parcela.ValorDoJurosAoDia = 0;
                    parcela.ValorMulta = 0;
                    parcela.TotalJuros = 0;

                    break;

                case "PercentualJuroAoMes":
                    CalcularJurosParcela(parcela, nomaDaColuna);
                    break;

                case "TotalJuros":
                    CalcularJurosParcela(parcela, nomaDaColuna);
                    break;
            }

            return parcela;
        }
        /// <summary>
        /// Simple interest on TotalAPagar with a 30-day month. An instalment that is not overdue or
        /// has no positive balance has both interest fields cleared, whichever column was edited.
        /// </summary>
        private void CalcularJurosParcela(BaixarContaAReceberParcela parcela, string nomaDaColuna)
        {
            if (parcela.DiasAtraso <= 0 || parcela.SaldoParcela <= 0)
            {
                parcela.PercentualJuroAoMes = 0;
                parcela.TotalJuros = 0;
            }
            else
            {
                switch (nomaDaColuna)
                {
                    case "TotalJuros":
                        // A zero total leaves the monthly percentage as it was.
                        if (parcela.TotalJuros == 0)
                            return;

                        // Example: interest 3 over 10 days on 100 gives a daily rate of 0.003,
                        // rounded to eight decimals, and a monthly percentage of 0.003 × 100 × 30
                        // = 9.
                        var percentualJuroPorDia = Decimal.Round((parcela.TotalJuros / parcela.DiasAtraso) / parcela.TotalAPagar, 8);
                        parcela.PercentualJuroAoMes = percentualJuroPorDia * 100 * 30;
                        break;

                    case "PercentualJuroAoMes":
                        if (parcela.PercentualJuroAoMes <= 0)
                        {
                            parcela.TotalJuros = 0;
                            return;
                        }

                        // The reverse: 9% a month is 0.003 a day, and on 100 over 10 days gives 3,
                        // rounded to eight decimals rather than two.
                        var juroAoDia = (parcela.PercentualJuroAoMes / 100) / 30;
                        parcela.TotalJuros = Math.Round((juroAoDia * parcela.TotalAPagar) * parcela.DiasAtraso, 8);
                        break;
                }
            }
        }

        /// <summary>
        /// Gathers candidates in three queries that reuse one filter object, changing Tipos and
        /// EhLancamentoLcm between them, so the order of these assignments matters. Invoices and
        /// down payments keep only positive balances, credit notes with a non-zero balance are
        /// negated, and open journal entries come from their own query. The merged list is then
        /// paired with boletos and company codes and optionally labelled.
        /// </summary>
        public List<BaixarContaAReceberParcela> ObterParcelasParaBaixar(FiltroParcelaParaBaixa filtroParcelaParaBaixa)
        {
            // Throws before any query runs when no company is given.
            if (filtroParcelaParaBaixa.EmpresaLocal == null)
                throw new Exception("Empresa local não informada!");

            var tipos = new List<int>()
            {
                Convert.ToInt32(ObjetoDeDocumentoEnum.oInvoices),
                Convert.ToInt32(ObjetoDeDocumentoEnum.oDownPayments),
            };

            var filtroImpressao = new FiltroDocumentoImpressao()
            {
                EmpresaLocal = filtroParcelaParaBaixa.EmpresaLocal,
                Parametros = new ParametroCobranca(),
                ParceiroCodigo = filtroParcelaParaBaixa.ParceiroCodigo,
                ExibirParcelas = true,
                ModeloNotas = filtroParcelaParaBaixa.ModeloNotas,
                FormaDePagamento = filtroParcelaParaBaixa.FormaDePagamento,
                Projeto = filtroParcelaParaBaixa.Projeto,
                Tipos = tipos,
                DataDocumentoInicial = filtroParcelaParaBaixa.DataDocumentoInicial,
                DataDocumentoFinal = filtroParcelaParaBaixa.DataDocumentoFinal,
                DataVencimentoInicial = filtroParcelaParaBaixa.DataVencimentoInicial,
                DataVencimentoFinal = filtroParcelaParaBaixa.DataVencimentoFinal,
                CodigosFilial = filtroParcelaParaBaixa.CodigosFilial,
                NumerosSerial = filtroParcelaParaBaixa.NumerosSerial,
                DocumentoIds = filtroParcelaParaBaixa.DocumentoIds,
                CodEstadoEnderecoCobranca = filtroParcelaParaBaixa.CodEstadoEnderecoCobranca,
                CodMunicipioEnderecoCobranca = filtroParcelaParaBaixa.CodMunicipioEnderecoCobranca,
                CodigoVendendor = filtroParcelaParaBaixa.CodigoVendedor,
            };

            var listaDocumentos = _servicoDeDocumentoImpressao.ObterPor(filtroParcelaParaBaixa.EmpresaLocal, filtroImpressao).Where(c=>c.SaldoDaParcela > 0).ToList();

            filtroImpressao.Tipos = new List<int>()
            {
                Convert.ToInt32(ObjetoDeDocumentoEnum.oCreditNotes),
            };
            // Set explicitly before the credit-note query; the first query uses whatever value the
            // initialiser left, since EhLancamentoLcm is not assigned there.
            filtroImpressao.EhLancamentoLcm = false;
            var devolucoes = _servicoDeDocumentoImpressao.ObterPor(filtroParcelaParaBaixa.EmpresaLocal, filtroImpressao).Where(c => c.SaldoDaParcela != 0).ToList();
            devolucoes.ForEach(c=>
            {
                // Negating makes credit notes reduce the total of a grouped receipt and trip the
                // negative-balance test in Baixar; for example a balance of 50 becomes -50.
                c.SaldoDaParcela = c.SaldoDaParcela * -1;
                c.TotalDaParcela = c.TotalDaParcela * -1;
                c.TotalDocumento = c.TotalDocumento * -1;
            });
            listaDocumentos.AddRange(devolucoes);

            filtroImpressao.Tipos = new List<int>()
            {
                Convert.ToInt32(ObjetoDeDocumentoEnum.oJournalEntry),
            };
            filtroImpressao.EhLancamentoLcm = true;
            // Journal entries come from their own open-items query and are appended with no
            // balance filter or sign change here.
            var listaLancamentoLcm = _servicoDeDocumentoImpressao.ObterPorLcmEmAberto(filtroParcelaParaBaixa.EmpresaLocal, filtroImpressao);
            listaDocumentos.AddRange(listaLancamentoLcm);

            // This result is used only to look up boletos; the instalments themselves are built
            // from listaDocumentos.
            var listaDeDocumentosCobranca = _servicoDeDocumentoImpressao.ObterDocumentosOuParcela(filtroParcelaParaBaixa.EmpresaLocal, listaDocumentos);

            var boletos = _servicoDeBoletoDeCobranca.ObterBoletosDosDocumentosOuParcelas(listaDeDocumentosCobranca);
            // Every company of the same database, used to map each document's branch to a company
            // code.
            var empresaLocais = _servicoDeEmpresaLocal.ObterPor(filtroParcelaParaBaixa.EmpresaLocal.BancoDeDados);

            var parcelas = ObterParcelasDe(listaDocumentos, boletos, empresaLocais);
            // Display labels are filled only when the filter asks for them.
            PreencherCombos(parcelas, filtroParcelaParaBaixa.PreencherCombos);

            return parcelas;
        }

        /// <summary>
        /// Builds one instalment per document. TotalAPagar starts equal to the open balance, so a
        /// fresh instalment is a full payment with no charges.
        /// </summary>
        private List<BaixarContaAReceberParcela> ObterParcelasDe(List<DocumentoImpressao> documentos, List<BoletoDeCobranca> boletos, List<EmpresaLocal> empresaLocais)
        {
            var parcelas = new List<BaixarContaAReceberParcela>();
            foreach (var doc in documentos)
            {
                // The boleto match is first exact on document, instalment and document type;
                // failing that, any boleto whose own instalment list contains the document and
                // type, which lets a boleto listing several documents match each of them.
                var boleto = boletos.FirstOrDefault(c=>c.DocumentoId == doc.DocumentoId && c.ParcelaId == doc.ParcelaId && c.TipoDeDocumento == doc.DocumentoTipo);

                if (boleto == null)
                {
                    boleto = boletos.FirstOrDefault(c => c.Parcelas.Exists(p => p.DocumentoId == doc.DocumentoId && p.TipoDocumento == doc.DocumentoTipo));
                }

                var parcela = new BaixarContaAReceberParcela()
                {
                    CodigoParceiro = doc.ParceiroCodigo,
                    NomeParceiro = doc.ParceiroNome,
                    FilialId = doc.FilialCodigo,
                    EmpresaId = empresaLocais.FirstOrDefault(c => c.CodigoDaFilial == doc.FilialCodigo)?.Codigo ?? 0,
                    DataDocumento = doc.DataDoDocumento,
                    DataVencimento = doc.DataVencimento,
                    ParcelaId = doc.ParcelaId,
                    DocumentoId = doc.DocumentoId,
                    SerieDoDocumento = doc.NumeroSerial,
                    TipoDocumento = doc.DocumentoTipo,
                    ValorParcela = doc.TotalDaParcela,
                    TotalAPagar = doc.SaldoDaParcela,
                    CodigoVendedor = doc.CodigoVendedor,
                    MunicipoCodigo = doc.CodMunicipioEnderecoCobranca,
                    EstadoCodigo = doc.CodEstadoEnderecoCobranca,
                    SaldoParcela = doc.SaldoDaParcela,
                    ValorImpostoRetido = doc.ImpostoRetidoNoPagamento,
                    ValorTotalParcela = doc.TotalDaParcela,
                    Projeto = doc.Projeto,
                    ModeloId = doc.ModeloId,
                    FormaDePagamento = doc.FormaDePagamento,
                    NumeroNfse = doc.NumeroNfse,
                    Ref1Lancamento = doc.Ref1Lancamento,
                    ParceiroFantasia = doc.ParceiroFantasia,
                    InformacaoCobranca = doc.InformacaoCobranca
                };

                // Without a boleto the boleto fields keep their defaults, and Baixar then finds no
                // boleto for this instalment.
                if (boleto != null)
                {
                    parcela.ContratoId = boleto.ContratoId;
                    parcela.NossoNumero = boleto.NossoNumero;
                    parcela.NumeroControle = boleto.NumeroDeControle;
                    parcela.LinhaDigitavel = boleto.LinhaDigitavel;
                    parcela.StatusBoletoId = boleto.Status;
                    parcela.SituacaoBoletoId = boleto.Situacao;
                }

                parcelas.Add(parcela);
            }

            return parcelas;
        }

        /// <summary>
        /// Copies the request-wide percentages onto every instalment and recalculates each through
        /// ObtemNovaParcelaPeloCampo for the given column. A null request or instalment list does
        /// nothing.
        /// </summary>
        public void CalcularEncagos(BaixarContaAReceber baixarContasAReceber, string nomeDaColuna)
        {
            if (baixarContasAReceber?.Parcelas == null)
                return;

            foreach (var parcela in baixarContasAReceber.Parcelas)
            {
                // The settlement date is the posting date, or today when the posting date was
                // never set (DateTime.MinValue); it is assigned before DiasAtraso is read below.
                parcela.DataDaBaixa = baixarContasAReceber.DataLancamento != DateTime.MinValue ? baixarContasAReceber.DataLancamento : DateTime.Today;
                
                // The interest percentage is copied only to overdue instalments, while discount
                // and fine percentages are copied to all; the fine is still cleared for
                // instalments not overdue when the column is a fine column.
                if (parcela.DiasAtraso > 0)
                    parcela.PercentualJuroAoMes = baixarContasAReceber.PercentualJuros;

                parcela.PercentualDesconto = baixarContasAReceber.PercentualDesconto;

                parcela.PercentualMulta = baixarContasAReceber.PercentualMulta;

                // For example "PercentualDesconto" derives ValorDesconto from the copied
                // percentage; with a column outside the handled names the percentages stay copied
                // but no amount is recalculated.
                ObtemNovaParcelaPeloCampo(parcela, nomeDaColuna);
            }
        }

        /// <summary>
        /// The keys are the placeholders available to the journal observation template. Journal
        /// entries have no series number, so their DocumentoId is used as SerieDoDocumento.
        /// </summary>
        public Dictionary<string, object> ObterCamposParaObservacaoNoDiario(BaixarContaAReceberParcela parcela)
        {
            var serieDoDocumento = parcela.TipoDocumento == ObjetoDeDocumentoEnum.oJournalEntry.To<int>() ? parcela.DocumentoId : parcela.SerieDoDocumento;

            return new Dictionary<string, object>() {
                { "CodigoParceiro", parcela.CodigoParceiro },
                { "NomeParceiro", parcela.NomeParceiro },
                { "ParcelaId", parcela.ParcelaId },
                { "FilialId", parcela.FilialId },
                { "Projeto", parcela.Projeto },
                { "SerieDoDocumento", serieDoDocumento },
                { "DataVencimento", parcela.DataVencimento },
                { "DataDocumento", parcela.DataDocumento },
            };
        }

        /// <summary>
        /// A null template becomes empty; the filled text is trimmed and cut to 250 characters on
        /// SAP 10 or later, 49 otherwise.
        /// </summary>
        public string ObterObservacaoDiario(BaixarContaAReceberParcela parcela, string template)
        {
            var camposParcela = ObterCamposParaObservacaoNoDiario(parcela);

            var observacao = _todasAsTemplateDeString.ObterTemplateDaString(camposParcela, template?.Trim() ?? string.Empty);

            var tamanhoRefp219 = _todosSboVersion.EhSap10OuSuperior() ? 250 : 49;
            return observacao?.Trim()?.MaxLength(tamanhoRefp219);
        }

        /// <summary>
        /// Baixar calls this first; the rule set name comes from ObterRegraDeValidacao.
        /// </summary>
        public void ValidarBaixairContaAReceber(BaixarContaAReceber baixarContaAReceber)
        {
            _validatorBaixarContaAReceber.ValidateAndThrow(baixarContaAReceber, ObterRegraDeValidacao(baixarContaAReceber));
        }

        /// <summary>
        /// The combined cheque-and-cash flag wins over the type; a type outside the three cases
        /// yields an empty rule-set name, which is passed to the validator as it is.
        /// </summary>
        private string ObterRegraDeValidacao(BaixarContaAReceber baixarContaAReceber)
        {
            if (baixarContaAReceber.EhPagamentoChequeDinheiro)
                return "CONTAS_A_RECEBER_CHEQUE_DINHEIRO";
            else
                switch (baixarContaAReceber.TipoDeBaixaContaAReceberEnum)
                {
                    case TipoDeBaixarContaAReceberEnum.Transferencia:
                        return "CONTAS_A_RECEBER_TRANSF";

                    case TipoDeBaixarContaAReceberEnum.Cheque:
                        return "CONTAS_A_RECEBER_CHEQUE";

                    case TipoDeBaixarContaAReceberEnum.Dinheiro:
                        return "CONTAS_A_RECEBER_DINHEIRO";
                }

            return string.Empty;
        }

        /// <summary>
        /// Builds an instalment filled with fixed sample values plus the given company's code and
        /// branch; nothing is read from storage.
        /// </summary>
        public BaixarContaAReceberParcela ObterParcelaParaTeste(EmpresaLocal empresaLocal)
        {
            return new BaixarContaAReceberParcela()
            {
                CodigoParceiro = "C1",
                CodigoVendedor = 1,
                ContratoId = 1,
                TipoDocumento = ObjetoDeDocumentoEnum.oInvoices.To<int>(),
                DataDocumento = DateTime.Today,
                DataVencimento = DateTime.Today.AddDays(30),
                DocumentoId = 1,
                EmpresaId = empresaLocal.Codigo,
                EstadoCodigo = "GO",
                FilialId = empresaLocal.CodigoDaFilial,
                FormaDePagamento = "C-Itau",
                LinhaDigitavel = string.Empty.PadLeft(44, '0'),
                NomeParceiro = "Nome do Parceiro",
                NossoNumero = "00000000-0",
                ParcelaId = 1,
                Projeto = "Projeto",
                SerieDoDocumento = 12213123,
                ValorTotalParcela = 100.00M,
                TotalAPagar = 100.00M,
                NumeroControle = "00000000",
                SaldoParcela = 100.00M,
                ValorMulta = 0.00M,
                ValorParcela = 100.00M,
                ValorImpostoRetido = 0.00M,
                ValorDesconto = 0.00M,
                ValorTaxa = 0.00M,
                TotalJuros = 0.00M,
                InscricaoParceiro = "00.000.000/0000-00",
                NumeroNfse = "123456789",

            };
        }

        /// <summary>
        /// Builds the placeholder-to-value map for e-mail templates by reflection: instalment
        /// properties first, then SerieDoDocumento, then company properties for names not taken
        /// yet, such as NomeDaEmpresa. Instalment values therefore win over company properties with
        /// the same name.
        /// </summary>
        public Dictionary<string, object> ObterCamposDaParcelaEValor(BaixarContaAReceberParcela parcela, EmpresaLocal empresaLocal)
        {
            if (string.IsNullOrEmpty(parcela.InscricaoParceiro))
                parcela.InscricaoParceiro = _todosOsParceiros.ObterPor(parcela.CodigoParceiro)?.CpfCnpj ?? string.Empty;

            var campos = ObterCampos(parcela);
            var listaDeValores = new Dictionary<string, object>();

            // SerieDoDocumento is skipped here so the journal-entry rule below decides its value.
            foreach (var campo in campos.Where(c => c.Key != "SerieDoDocumento"))
            {
                var propriedade = parcela.GetType().GetProperty(campo.Key);
                if (propriedade != null && !listaDeValores.ContainsKey(propriedade.Name))
                    listaDeValores.Add(campo.Key, propriedade.GetValue(parcela));
            }

            var serieDoDocumento = parcela.TipoDocumento == ObjetoDeDocumentoEnum.oJournalEntry.To<int>() ? parcela.DocumentoId : parcela.SerieDoDocumento;
            listaDeValores.Add("SerieDoDocumento", serieDoDocumento);

            foreach (var campo in campos)
            {
                // With a null company no company values are added.
                var propriedade = empresaLocal?.GetType().GetProperty(campo.Key);
                if (propriedade != null && !listaDeValores.ContainsKey(propriedade.Name))
                    listaDeValores.Add(campo.Key, propriedade.GetValue(empresaLocal));
            }

            return listaDeValores;

        }

        /// <summary>
        /// Returns name/name pairs for the listed instalment properties that exist on the type,
        /// plus NomeDaEmpresa for the company; a null instalment is replaced by a new one only so
        /// its type can be read. These pairs are the template fields that
        /// ObterCamposDaParcelaEValor fills with values.
        /// </summary>
        public List<KeyValuePair<string, string>> ObterCampos(BaixarContaAReceberParcela parcela)
        {
            if (parcela == null)
                parcela = new BaixarContaAReceberParcela();

            var camposAdicionar = new List<string>()
            {
                nameof(parcela.CodigoParceiro),
                nameof(parcela.CodigoVendedor),
                nameof(parcela.ContratoId),
                nameof(parcela.DataDocumento),
                nameof(parcela.DataVencimento),
                nameof(parcela.EmpresaId),
                nameof(parcela.EstadoCodigo),
                nameof(parcela.FilialId),
                nameof(parcela.FormaDePagamento),
                nameof(parcela.LinhaDigitavel),
                nameof(parcela.NomeParceiro),
                nameof(parcela.NossoNumero),
                nameof(parcela.ParcelaId),
                nameof(parcela.Projeto),
                nameof(parcela.SerieDoDocumento),
                nameof(parcela.ValorTotalParcela),
                nameof(parcela.TotalDoPagamento),
                nameof(parcela.TotalAPagar),
                nameof(parcela.NumeroControle),
                nameof(parcela.SaldoParcela),
                nameof(parcela.ValorMulta),
                nameof(parcela.ValorParcela),
                nameof(parcela.ValorImpostoRetido),
                nameof(parcela.ValorDesconto),
                nameof(parcela.ValorTaxa),
                nameof(parcela.TotalJuros),
                nameof(parcela.InscricaoParceiro),
                nameof(parcela.NumeroNfse),
            };

            var propriedade = parcela.GetType().GetProperties();
            // Order follows GetProperties rather than the list above, and listed names missing on
            // the type are dropped.
            var listaParcela = propriedade.Where(p => camposAdicionar.Contains(p.Name)).ToDictionary(c => c.Name, c => c.Name).ToList();

            var campoEmpresa = new KeyValuePair<string, string>(nameof(EmpresaLocal.NomeDaEmpresa), nameof(EmpresaLocal.NomeDaEmpresa));
            listaParcela.Add(campoEmpresa);

            return listaParcela;
        }

        /// <summary>
        /// Fills the subject template for one instalment through the private overload below.
        /// </summary>
        public string ObterAssunto(BaixarContaAReceberParcela parcela, EmpresaLocal empresaLocal, bool ehTeste)
        {
            string assunto = ObterAssunto(parcela, empresaLocal);
            return assunto;
        }

        private string ObterAssunto(BaixarContaAReceberParcela parcela, EmpresaLocal empresaLocal)
        {
            var camposParcelaEnvioDeEmail = ObterCamposDaParcelaEValor(parcela, empresaLocal);
            // The subject is the company's EmailAssuntoCustomizado filled with instalment and
            // company values, or "Sem Assunto" when that is null.
            return _todasAsTemplateDeString.ObterTemplateDaString(camposParcelaEnvioDeEmail, empresaLocal?.EmailAssuntoCustomizado ?? "Sem Assunto");
        }

        /// <summary>
        /// Sends one e-mail per instalment and returns copies of the failed ones with LogErro set.
        /// Instalments are processed per company code; a problem with a company (not linked to the
        /// template, sending disabled, invalid e-mail settings) throws out of the method and stops
        /// the remaining groups, while a problem with one instalment is collected. progressoArgs
        /// receives the count processed so far and a status text.
        /// </summary>
        public List<BaixarContaAReceberParcela> EnviarEmail(List<BaixarContaAReceberParcela> parcelas, TemplateEmail templateEmail, EmpresaLocal empresaLocal, Action<int, string> progressoArgs = null)
        {
            // A null template also fails this test and throws.
            if (templateEmail?.TipoEnum != TemplateEmailTipoEnum.ContaAReceber)
                throw new Exception("Nenhum template para o tipo Contas a Receber configurado");

            var empresasLocais = _servicoDeEmpresaLocal.ObterPor(templateEmail.TemplateEmailVinculoEmpresas.Select(c => c.EmpresaId).ToList());
            var parcelaComErro = new List<BaixarContaAReceberParcela>();

            var parceiroParcelas = parcelas.GroupBy(c => c.CodigoParceiro);

            // Partners are loaded once, from the database of the company passed in, for every
            // partner code in the batch.
            var parceiros = _todosOsParceiros.ObterTodosPor(parceiroParcelas.Select(c => c.Key).ToList(), empresaLocal.BancoDeDados);

            var totalDeParcela = 0;
            progressoArgs?.Invoke(totalDeParcela, $"Preparando para enviar e-mail");

            foreach (var grupoEmpresaParcelas in parcelas.GroupBy(c=>c.EmpresaId))
            {
                // The company must be among those linked to the template; instalments whose
                // EmpresaId was left at 0 throw here unless a linked company has code 0.
                var empresa = empresasLocais.FirstOrDefault(e => e.Codigo == grupoEmpresaParcelas.Key) ?? throw new Exception($"Empresa [{grupoEmpresaParcelas.Key}] não vinculada ao template [{templateEmail.Codigo} - {templateEmail.Descricao}]");

                // Built once per company group and reused, with only Mensagem changing per
                // instalment; building it also copies the template's custom texts onto the company
                // and validates its e-mail settings.
                var parametroEmail = ObterParametroEmail(templateEmail, empresa);

                // Checked after ObterParametroEmail, so invalid settings raise a validation error
                // before this one.
                if (!empresa.EnviarEmail)
                {
                    string erro = $"Envio de email desabilitado para a empresa [{empresa.NomeDaEmpresa}]";
                    throw new Exception(erro);
                }

                foreach (var parcela in grupoEmpresaParcelas.ToList())
                {
                    try
                    {
                        // A missing partner makes PreencherEmailPara throw, and that is recorded
                        // as this instalment's error.
                        var parceiro = parceiros.FirstOrDefault(c => c.Codigo == parcela.CodigoParceiro);
                        parametroEmail.Mensagem = ObterMensagemEmail(parcela, parceiro, empresa, templateEmail);
                        progressoArgs?.Invoke(totalDeParcela, $"Enviando Email para o parceiro [{parcela.CodigoParceiro} - {parcela.NomeParceiro}]");
                        _todosOsEnvioDeEmail.EnviarEmail(parametroEmail);
                    }
                    catch (Exception ex)
                    {
                        var parcelaComLog = parcela.Copy();
                        parcelaComLog.LogErro = ex.Message;
                        parcelaComErro.Add(parcelaComLog);
                    }
                    finally
                    {
                        // Failed instalments are counted too, so the progress number reflects
                        // instalments processed, not sent.
                        totalDeParcela++;
                    }
                }
            }

            return parcelaComErro;
        }

        /// <summary>
        /// The rule set name depends on ehTeste; the only call in this file uses the default.
        /// </summary>
        private void ValidarConfiguracaoDeEmailDaEmpresa(EmpresaLocal empresaLocal, bool ehTeste = false)
        {
            _validadorDeEmpresaLocal.ValidateAndThrow(empresaLocal, ehTeste ? "Validar Teste de Email" : "Validar envio de Email");
        }

        /// <summary>
        /// The template's non-empty custom subject and message overwrite the company's, changing
        /// the company object passed in; user, port, password, host and TLS flag come from the
        /// company.
        /// </summary>
        private ParametroEmail ObterParametroEmail(TemplateEmail templateEmail, EmpresaLocal empresaLocal)
        {
            if (!string.IsNullOrEmpty(templateEmail?.EmailMensagemCustomizada))
                empresaLocal.EmailMensagemCustomizada = templateEmail?.EmailMensagemCustomizada;

            if (!string.IsNullOrEmpty(templateEmail?.EmailAssuntoCustomizado))
                empresaLocal.EmailAssuntoCustomizado = templateEmail?.EmailAssuntoCustomizado;

            var parametroEmail = new ParametroEmail()
            {
                Usuario = empresaLocal.EmailUsuario,
                Porta = empresaLocal.EmailPorta,
                Senha = empresaLocal.EmailSenha,
                Smtp = empresaLocal.EmailSmtp,
                UsaTsl = empresaLocal.EmailHabilitaTls
            };

            // Validation runs last, after the overrides above were applied to the company.
            ValidarConfiguracaoDeEmailDaEmpresa(empresaLocal);
            return parametroEmail;
        }

        /// <summary>
        /// Unlike ObterParametroEmail, this copies the template subject and message onto the
        /// company even when they are null, and null ones then fall back to the fixed default texts
        /// when filled.
        /// </summary>
        private MensagemEmail ObterMensagemEmail(BaixarContaAReceberParcela parcela, Parceiro parceiro, EmpresaLocal empresaLocal, TemplateEmail templateEmail)
        {
            empresaLocal.EmailAssuntoCustomizado = templateEmail.EmailAssuntoCustomizado;
            empresaLocal.EmailMensagemCustomizada = templateEmail.EmailMensagemCustomizada;

            var mensagemEmail = new MensagemEmail()
            {
                Assunto = ObterAssunto(parcela, empresaLocal),
                CorpoDaMensagem = ObterMensagem(parcela, empresaLocal),
                De = ObterRemetenteEmail(empresaLocal),
                EmHtml = true,
            };

            // Recipients are added first, then blind copies.
            PreencherEmailPara(parceiro, parcela, mensagemEmail, empresaLocal);
            PreencherEmailCopia(empresaLocal, mensagemEmail);

            return mensagemEmail;
        }

        /// <summary>
        /// Throws when the partner is missing or has no e-mail. Addresses are split on commas and
        /// semicolons; each piece is checked after removing accents and lowercasing, but the
        /// original piece is added, with the partner name as display name. Invalid pieces are
        /// skipped without error. Contact e-mails are added too when the company enables
        /// EnviarEmailContato.
        /// </summary>
        private void PreencherEmailPara(Parceiro parceiro, BaixarContaAReceberParcela parcela, MensagemEmail mensagemEmail, EmpresaLocal empresaLocal)
        {
            if (string.IsNullOrEmpty(parceiro?.Email))
                throw new Exception($"Parceiro [{parcela.CodigoParceiro} - {parcela.NomeParceiro}] não tem um email configurado!");

            var emailsResultado = ObterEmails(parceiro.Email);
            foreach (var email in emailsResultado)
                if (EhUmEmailValido(email != null ? ConvertExtentions.NoAccents(email)?.ToLower() : null))
                    mensagemEmail.Para.Add(ObterEnderecoDeEmail(email, parcela.NomeParceiro));

            if (!empresaLocal.EnviarEmailContato)
                return;

            var parceiroContatos = _todosOsParceiroContato.ObterTodosPor(new List<string>() { parcela.CodigoParceiro }, false, empresaLocal.BancoDeDados);

            foreach (var parceiroContato in parceiroContatos)
            {
                var emailsContatoResultado = ObterEmails(parceiroContato.Email);

                if (emailsContatoResultado == null)
                    continue;

                foreach (var email in emailsContatoResultado)
                    if (EhUmEmailValido(email != null ? ConvertExtentions.NoAccents(email)?.ToLower() : null))
                        mensagemEmail.Para.Add(ObterEnderecoDeEmail(email, parcela.NomeParceiro));
            }
        }

        /// <summary>
        /// The sender is the company's e-mail with the company name as display name.
        /// </summary>
        private EnderecoEmail ObterRemetenteEmail(EmpresaLocal empresaLocal)
        {
            return ObterEnderecoDeEmail(empresaLocal.Email, empresaLocal.NomeDaEmpresa);
        }

        private string ObterMensagem(BaixarContaAReceberParcela parcela, EmpresaLocal empresaLocal)
        {
            var camposParcelaEnvioDeEmail = ObterCamposDaParcelaEValor(parcela, empresaLocal);
            // The body template is EmailMensagemCustomizada, with a fixed default text when that
            // is null.
            return _todasAsTemplateDeString.ObterTemplateDaString(camposParcelaEnvioDeEmail, empresaLocal?.EmailMensagemCustomizada ?? "Por favor, não responda este e-mail.");
        }

        /// <summary>
        /// EmailCc addresses go to the blind-copy list without validation or trimming, each with an
        /// empty display name.
        /// </summary>
        private void PreencherEmailCopia(EmpresaLocal empresaLocal, MensagemEmail mensagem)
        {
            if (string.IsNullOrEmpty(empresaLocal.EmailCc))
                return;

            var emailsResultado = ObterEmails(empresaLocal.EmailCc);
            
            emailsResultado?.ForEach(e =>
            {
                mensagem.CopiaOculta.Add(ObterEnderecoDeEmail(e.ToString(), string.Empty));
            });
        }

        private List<string> ObterEmails(string email)
        {
            return email?.Replace(",", "#")?.Replace(";", "#")?.Split('#')?.ToList();
        }

        /// <summary>
        /// Spaces are removed, and commas, slashes and backslashes become separators. Each piece is
        /// tested against the pattern, and every piece must match.
        /// </summary>
        private bool EhUmEmailValido(string email)
        {
            var valido = !string.IsNullOrEmpty(email);

            if (!valido)
                return false;

            var tratarEmail = email.Replace(" ", "").Replace(",", ";").Replace("/", ";").Replace(@"\", ";");
            var emails = tratarEmail.Split(';');
            foreach (var e in emails)
            {
                var expression = @"^(?("")("".+?(?<!\\)""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z-])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9][\-a-z0-9]{0,22}[a-z0-9]))$";

                // Each piece is trimmed before matching; once one piece fails the result stays
                // false for the rest of the loop, and an empty piece never matches.
                valido = valido && Regex.IsMatch(e.Trim(), expression);
            }

            if (valido && !string.IsNullOrEmpty(email))
            {
                return true;
            }

            return valido;
        }

        private EnderecoEmail ObterEnderecoDeEmail(string email, string nome)
        {
            return new EnderecoEmail()
            {
                Email = email,
                Nome = nome
            };
        }

        /// <summary>
        /// Fills empty cheque fields from a scanned bar code and leaves filled ones alone. Codes
        /// shorter than 34 characters after trimming, or without '&lt;', are ignored. Bank (three
        /// characters from index 1), agency (four from 4), cheque number (six from 13) and account
        /// (seven from 25) are read from the untrimmed string.
        /// </summary>
        public void PrencherDadosChequeComCodigoDeBarra(BaixarContaAReceberCheque cheque, string codigoDeBarraCheque)
        {
            if (string.IsNullOrEmpty(codigoDeBarraCheque))
                return;

            if (codigoDeBarraCheque.Trim().Length < 34 || !codigoDeBarraCheque.Contains("<"))
                return;

            string banco = codigoDeBarraCheque.Substring(1, 3);
            string agencia = codigoDeBarraCheque.Substring(4, 4);
            string numero = codigoDeBarraCheque.Substring(13, 6);
            string contaCorrente = codigoDeBarraCheque.Substring(25, 7);

            if (string.IsNullOrEmpty(cheque.Banco))
            {
                cheque.Banco = banco;
                // Bank name and country come from the bank registry and become empty when the code
                // is not found.
                var bancoResultado = _todosOsBancos.ObterPor(banco);
                cheque.BancoNome = bancoResultado?.Nome ?? string.Empty;
                cheque.Pais = bancoResultado?.Pais ?? string.Empty;
            }

            if (string.IsNullOrEmpty(cheque.Agencia))
                cheque.Agencia = agencia;

            if (string.IsNullOrEmpty(cheque.ContaCorrente))
                cheque.ContaCorrente = contaCorrente;

            // Only a zero or negative cheque number is replaced, with the six characters converted
            // to int.
            if (cheque.NumeroDoCheque <= 0)
                cheque.NumeroDoCheque = ConvertExtentions.To<int>(numero);
        }

        /// <summary>
        /// Uses the cheque-receipt account of the latest account-determination period; returns null
        /// when there is no period or no account set, otherwise that account's record.
        /// </summary>
        public ContaContabilDoSap ObterContaContabilChequePadrao()
        {
            var contaDeterminacaoRazaoSap = _todasAsContaDeteminacaoRazaoSap.ObterUltimoPeriodo();
            var contaContabil = contaDeterminacaoRazaoSap?.ContaRebimentoCheque;

            if (string.IsNullOrEmpty(contaContabil))
                return null;

            return _todasAsContaContabilDoSap.ObterPor(contaContabil);
        }

        /// <summary>
        /// Fills display labels on every instalment in place. All lookup lists are loaded once up
        /// front and each instalment is matched in memory, a missing match giving an empty label.
        /// Nothing runs when the list is empty or preencher is false.
        /// </summary>
        public void PreencherCombos(List<BaixarContaAReceberParcela> parcelas, bool preencher)
        {
            if (!parcelas.Any() || !preencher)
                return;

            var enumerador = _todosOsEnumeradores.ObterTodos<TipoDeDocumentoDeBoletoEnum>();
            var tiposDeDocumento = enumerador.Select(t => new KeyValuePair<int, string>(Convert.ToInt32(t.ID), t.Description)).ToList();
            // Credit notes are appended to the document-type labels taken from the enumeration.
            tiposDeDocumento.Add(new KeyValuePair<int, string>(Convert.ToInt32(ObjetoDeDocumentoEnum.oCreditNotes), TipoDeObjetosDoSapExtencao.ObterNome(ObjetoDeDocumentoEnum.oCreditNotes)));
            var todosOsContratos = _todosOsContratoBancario.ObterTodos();
            var formasDePagamento = _todasAsFormasDePagamento.ObterPorTipo(TiposDaFormaDePagamento.Recebimento);
            var statusDeBoleto = _todosOsEnumeradores.ObterTodos<StatusDeBoletoEnum>();
            var situacoesBoleto = _todasAsBoletoDeCobrancaSituacao.ObterTodos();
            // Adds a "Não Informado" entry under the id of StatusDeBoletoEnum.Nenhum, so
            // instalments whose situation id equals it still get a label.
            situacoesBoleto.Add(new BoletoDeCobrancaSituacao() { Id = StatusDeBoletoEnum.Nenhum.To<int>(), Descricao = "Não Informado" });
            var listaDeFiliais = _todasAsFiliais.ObterTodas();
            var projetosDaEmpresa = _todosOsSboProjeto.ObterTodosPor();
            var modelosDeDocumento = _todosOsModeloDeDocumentoDoSap.ObterTodosPor();
            var listaEstadosSbo = _todosOsSboEstado.ObterTodosPor();
            var listaMunicipiosSbo = _todoOsSboMunicipio.ObterTodosPor();
            var vendedoresLista = _todosOsVendedoresSap.ObterTodos();

            parcelas.ForEach(parcela =>
            {
                var tipoDeDocumento = tiposDeDocumento.FirstOrDefault(t => t.Key == parcela.TipoDocumento);
                var contrato = todosOsContratos.FirstOrDefault(c => c.Codigo == parcela.ContratoId);
                var formaDePagamento = formasDePagamento.FirstOrDefault(c => c.Codigo == parcela.FormaDePagamento);
                var status = statusDeBoleto.FirstOrDefault(c => c.ID.To<int>() == parcela.StatusBoletoId);
                var situacao = situacoesBoleto.FirstOrDefault(c => c.Id == parcela.SituacaoBoletoId);
                var filial = listaDeFiliais.FirstOrDefault(c => c.Codigo == parcela.FilialId);
                var projeto = projetosDaEmpresa.FirstOrDefault(c => c.PrjCode == parcela.Projeto);
                var modelo = modelosDeDocumento.FirstOrDefault(m => m.ModeloId == parcela.ModeloId);
                var uf = listaEstadosSbo.FirstOrDefault(s => s.Codigo == parcela.EstadoCodigo);
                // Municipality codes are compared as text because the instalment holds the code as
                // a string.
                var municipio = listaMunicipiosSbo.FirstOrDefault(c => c.Codigo.ToString() == parcela.MunicipoCodigo);
                var vendedor = vendedoresLista.FirstOrDefault(v => v.Codigo == parcela.CodigoVendedor);

                // A missing type yields a default pair whose Value is null, hence the fallback to
                // an empty string.
                parcela.TipoDocumentoCombo = tipoDeDocumento.Value ?? string.Empty;
                parcela.ContratoCombo = contrato != null ? $"{contrato.Codigo} - {contrato.Descricao}" : string.Empty;
                parcela.FormaDePagamentoCombo = formaDePagamento != null ? $"{formaDePagamento.Codigo} - {formaDePagamento.Descricao}" : string.Empty;
                parcela.StatusBoletoCombo = status?.Description ?? string.Empty;
                parcela.SituacaoBoletoCombo = situacao?.Descricao ?? string.Empty;
                parcela.FilialCombo = filial != null ? $"{filial.Codigo} - {filial.NomeDaEmpresa}" : string.Empty;
                parcela.ProjetoCombo = projeto != null ? $"{projeto.PrjCode} {projeto.PrjName}" : string.Empty;
                parcela.ModeloCombo = modelo?.Descricao ?? string.Empty;
                parcela.UfCobrancaCombo = uf?.Nome ?? string.Empty;
                parcela.MunicipioCobrancaCombo = municipio?.Nome ?? string.Empty;
                parcela.VendedorCombo = vendedor?.Nome ?? string.Empty;
            });
        }
    }
}
