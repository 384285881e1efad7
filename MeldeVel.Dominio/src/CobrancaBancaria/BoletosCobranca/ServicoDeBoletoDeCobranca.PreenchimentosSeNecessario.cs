/*
 * Fill-in steps of the boleto charge service that change a DocumentoCobranca, a BoletoDeCobranca
 * or a ContratoBancario only when contract flags, the run mode (EhRemessa, EhRecalculo, printing,
 * e-mail sending) and the boleto status call for it. Contract data is loaded from repositories
 * (branch companies, client-in-bank identifiers), and later steps read it: the credit split looks
 * companies up in contrato.Empresas, which PreencherEmpresaDoContratoSeNecessario loads in remessa
 * mode. The money steps derive the acquisition value, the contractual interest and fine, and the
 * overdue interest and fine from the document value and dates, using the business-day service.
 * Most methods return early when their condition fails and leave their inputs unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Comum.VencimentosEmDiaUtils;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using ConfiguracaoGeral = MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral.ConfiguracaoGeral;
using DocumentoCobranca = MeldeVel.Infra.Arquivos.CobrancaBancaria.DocumentoCobranca;
using DocumentoRateio = MeldeVel.Infra.Arquivos.CobrancaBancaria.DocumentoRateio;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
    {
        /// <summary>
        /// Adds one DocumentoRateio per company other than the contract's own, holding the sum of
        /// that company's parcels, so the credit is split between branches. Example: with contract
        /// company 1 and parcels company 1: 100, company 2: 50 and 70, one rateio of 120 is added
        /// for company 2.
        /// </summary>
        private void PreencherRateioDeCreditoSeNecessario(ContratoBancario contrato, DocumentoCobranca documento, BoletoDeCobranca boletoDeCobranca)
        {
            if (!contrato.UtilizarRateioCreditoEntreFilial) return;
            if (!boletoDeCobranca.ParcelasAgrupadas) return;

            // Grouping by EmpresaId gives one group per company. The early return below stops the
            // method when every parcel belongs to the contract's own company.
            var grupoPorEmpresa = boletoDeCobranca.Parcelas.GroupBy(x => x.EmpresaId).ToList();
            var empresasCodigos = grupoPorEmpresa.Where(x => x.Key != contrato.EmpresaId).Select(x => x.Key).ToList();

            if (!empresasCodigos.Any()) return;


            // Only groups of other companies are looped over, so inside the loop the key always
            // differs from contrato.EmpresaId and agency and account always come from the
            // configured company.
            var grupoPorEmpresaOutrasEmpresas = grupoPorEmpresa.Where(x => x.Key != contrato.EmpresaId).ToList(); ;
            foreach (var grupoEmpresa in grupoPorEmpresaOutrasEmpresas)
            {
                // contrato.Empresas must already be loaded (see
                // PreencherEmpresaDoContratoSeNecessario). A company with parcels but no entry in
                // the contract stops the whole fill with an exception.
                var empresa = contrato.Empresas.FirstOrDefault(e => e.EmpresaCodigo == grupoEmpresa.Key);
                if (empresa == null && grupoEmpresa.Key != contrato.EmpresaId)
                    throw new Exception($"Não configurada a empresa [{grupoEmpresa.Key}] no contrato [{contrato.Codigo}-{contrato.Descricao}] para rateio de crédito!");

                // NoSimbols is applied to the company's bank data, while the comparison below
                // strips only hyphens from the contract's data.
                var agencia = grupoEmpresa.Key != contrato.EmpresaId ? empresa?.AgenciaBanco?.NoSimbols() : contrato.Agencia.NoSimbols();
                var conta = grupoEmpresa.Key != contrato.EmpresaId ? empresa?.ContaBanco?.NoSimbols() : contrato.Conta.NoSimbols();

                // Since && binds tighter than ||, a company is skipped when both agency and
                // account are empty, or when both equal the contract's own agency and account,
                // because crediting the same account needs no split.
                if (string.IsNullOrEmpty(agencia) && string.IsNullOrEmpty(conta) || agencia == contrato.Agencia.Replace("-", "") && conta == contrato.Conta.Replace("-", ""))
                {
                    continue;
                }

                // ValoRateio sums ValorDaParcela of this company's parcels only.
                var rateio = new DocumentoRateio()
                {
                    Agencia = agencia,
                    ContaBancaria = conta,
                    ValoRateio = grupoEmpresa.Sum(x => x.ValorDaParcela)
                };

                documento.DocumentosRateio.Add(rateio);
            }
        }
        /// <summary>
        /// Replaces contrato.Empresas with the companies stored for the contract code, and only in
        /// remessa mode with inter-branch credit split on. In any other case the list keeps
        /// whatever it held before.
        /// </summary>
        private void PreencherEmpresaDoContratoSeNecessario(ContratoBancario contrato)
        {
            if (!contrato.UtilizarRateioCreditoEntreFilial || !EhRemessa) return;

            // Must run before PreencherRateioDeCreditoSeNecessario, which looks each company up in
            // this list.
            contrato.Empresas = _todosOsContratoBancarioEmpresa.ObterTodosPor(contrato.Codigo);

        }

        /// <summary>
        /// Sets ValorAquisicao by discounting ValorDocumento at the rate in OutrasInformacoes2 over
        /// the business days until maturity. This happens only in remessa mode and only for the
        /// bank accounts matched below.
        /// </summary>
        private void AtribuirValorAquisicaoCasoNecessario(DocumentoCobranca documento, IContaCorrenteCobranca contaCorrente)
        {
            if (!EhRemessa) return;

            // The step applies when the bank code starts with the prefix shown or when the
            // contract service reports the bank and layout pair as qualifying.
            if (!contaCorrente.Banco.StartsWith("10006") &&
                !_servicoDeContratoBancario.EhBancoFromtisComoCorrespondenteItau(contaCorrente.Banco, contaCorrente.LayoutDeCobranca)) return;

            string jurosTaxa = contaCorrente.OutrasInformacoes2;

            // Normalizes the rate text to comma decimals: with both separators, dots are thousands
            // marks and are removed ("1.234,5" becomes "1234,5"); otherwise a dot is taken as the
            // decimal mark ("0.1" becomes "0,1"). Text that still fails to parse throws.
            if (contaCorrente.OutrasInformacoes2.Contains(",") && contaCorrente.OutrasInformacoes2.Contains("."))
            {
                jurosTaxa = jurosTaxa.Replace(".", "");
            }
            else
            {
                jurosTaxa = jurosTaxa.Replace(".", ",");
            }

            decimal taxaJuros;
            var conseguiu = decimal.TryParse(jurosTaxa, out taxaJuros);
            if (!conseguiu)
                throw new Exception("Taxa de juros inválida!");

            // DC counts the business days from today to the due date, and the exponent is DC / 252
            // computed in double.
            int DU = 252;
            int DC = _servicoVencimentoDiaUtil.ObterDiasUtil(DateTime.Today, documento.DataVencimento);
            decimal baseValor = taxaJuros + 1;
            double pow = DC / DU.To<double>();
            // Example: value 1000, rate 0.1, DC = 126, so exponent = 0.5 and ValorAquisicao = 1000
            // / 1.1^0.5 ≈ 953.46.
            decimal valorCorrigido = (decimal)(documento.ValorDocumento.To<double>() / Math.Pow(baseValor.To<double>(), pow));
            documento.ValorAquisicao = valorCorrigido;
        }

        /// <summary>
        /// Sets MultaContratual and JurosContratual on the boleto from the contract, only for
        /// boletos still chargeable (open, overdue, registration pending or not authorized) and
        /// when the contract has a positive fine or interest.
        /// </summary>
        private void PreencherJurosMultaContratualCasoNecessario(BoletoDeCobranca boletoDeCobranca, ContratoBancario contrato, DocumentoCobranca documentoDeCobranca)
        {

            // Returns only when neither value is positive, so a contract with just a fine still
            // gets its interest computed (possibly zero).
            if (contrato.Juros <= 0 && contrato.Multa <= 0) return;

            var statusParaAplicar = new List<StatusDeBoletoEnum>() { StatusDeBoletoEnum.EmAberto, StatusDeBoletoEnum.Vencido, StatusDeBoletoEnum.RegistroPendente, StatusDeBoletoEnum.RegistroNaoAutorizado };
            if (!statusParaAplicar.Contains(boletoDeCobranca.StatusEnum)) return;

            // A percentual fine is taken from the boleto's ValorDocumento, so 2% of 1000 gives 20.
            // Otherwise the fine is the fixed amount.
            boletoDeCobranca.MultaContratual = contrato.MultaEmPercentual ? boletoDeCobranca.ValorDocumento * contrato.Multa / 100M : contrato.Multa;

            int diasNoMes = 30;
            // The interest branch is keyed on MultaEmPercentual. Daily percent interest is Juros%
            // of the document value, e.g. 1% of 1000 = 10.
            if (contrato.MultaEmPercentual && !contrato.UsarTaxaJurosMensal)
            {
                boletoDeCobranca.JurosContratual = (contrato.Juros / 100m) * documentoDeCobranca.ValorDocumento;
                return;
            }

            if (contrato.MultaEmPercentual && contrato.UsarTaxaJurosMensal)
            {
                boletoDeCobranca.JurosContratual = ((contrato.Juros / diasNoMes) / 100) * documentoDeCobranca.ValorDocumento;
                return;
            }


            // Without a percentual fine, interest stays an amount: a monthly rate is divided by 30
            // days (3 becomes 0.1), otherwise it is used as is.
            boletoDeCobranca.JurosContratual = contrato.UsarTaxaJurosMensal ? contrato.Juros / diasNoMes : contrato.Juros;
        }

        /// <summary>
        /// Copies the partner's CPF/CNPJ onto the boleto only when a general configuration exists
        /// and the condition below holds. A null configuration never fills it.
        /// </summary>
        private void PreencherDadosInscricaoParceiroCasoNecessario(Parceiro parceiroCompleto, BoletoDeCobranca boletoDeCobranca)
        {
            // Fills unless the document's address and fiscal data are used without the
            // consolidator as payer. DefinirDadosPagadorDoBoletoNoEnderecoPn forces filling in
            // every case.
            var preencherDados = _configuracaoGeral != null && (
                !(_configuracaoGeral.UsarEnderecoEDadosFiscaisDoDocumento && !_configuracaoGeral.UsarConsolidadorDocumentoComoPagadorBoleto)
                || _configuracaoGeral.DefinirDadosPagadorDoBoletoNoEnderecoPn);

            if (!preencherDados) return;
            boletoDeCobranca.InscricaoParceiro = parceiroCompleto.CpfCnpj;
        }

        /// <summary>
        /// Collects the descriptions of discount messages meant for boleto printing, with or
        /// without barcode.
        /// </summary>
        private string ObterMensagemDesconto(DocumentoCobranca documento)
        {
            var tiposDeMensagensValidas = new List<TipoMensagemEnum>() { TipoMensagemEnum.Desconto };
            var destinosDeMensagensValidos = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.ImpressaoBoletoCodigoDeBarras, DestinoMensagenEnum.ImpressaoBoletoSemCodigoDeBarras };

            var mensagens = documento.Mensagens.Where(c => destinosDeMensagensValidos.Contains(c.DestinoEnum) && tiposDeMensagensValidas.Contains(c.TipoEnum)).ToList().Select(x => x.Descricao).ToList();

            if (!mensagens.Any()) return string.Empty;

            // Each message goes on its own line, and a leading line break separates the block from
            // the text it is appended to. With no messages the result is empty, so nothing is
            // appended.
            return "\n" + string.Join("\n", mensagens);
        }

        /// <summary>
        /// When printing an overdue, still chargeable boleto, adds the fine and the interest
        /// accrued up to today to ValorCobrado and moves the due date to today. This runs only if
        /// the contract asks for overdue updating and has fine or interest messages.
        /// </summary>
        private void AtualizarJurosMultaBoletoVencidoSeNecessario(bool ehImpressao, DocumentoCobranca documentoDeCobranca, ContratoBancario contrato, BoletoDeCobranca boletoDeCobranca)
        {
            if (!ehImpressao) return;
            if (!contrato.AtualizarBoletoVencidoJuroMulta) return;
            if (!contrato.MensagemDeJuros && !contrato.MensagemDeMulta) return;

            var statusParaEmitir = new List<StatusDeBoletoEnum>() { StatusDeBoletoEnum.EmAberto, StatusDeBoletoEnum.Vencido, StatusDeBoletoEnum.RegistroPendente, StatusDeBoletoEnum.RegistroNaoAutorizado };

            if (!statusParaEmitir.Contains(boletoDeCobranca.StatusEnum)) return;

            // Fine and interest start the given number of days after the due date. When both start
            // dates are still in the future the document is left untouched.
            var vencimentoMulta = documentoDeCobranca.DataVencimento.AddDays(contrato.AplicarMultaAposDiaDoVencimento);
            var vencimentoJuros = documentoDeCobranca.DataVencimento.AddDays(contrato.AplicarJurosAposDiaDoVencimento);

            if (vencimentoMulta > DateTime.Today && vencimentoJuros > DateTime.Today) return;

            decimal valorAMais = default(decimal);
            var mensagemMulta = documentoDeCobranca.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa);
            // Each start date is pushed to the next business day, and a charge applies only if
            // that adjusted date is before today.
            var vencimentoComPossilidadeDeDiferirPorFeriado = _servicoVencimentoDiaUtil.ObterProximoVencimentoDiaUtil(vencimentoMulta);

            if (mensagemMulta != null &&
                vencimentoComPossilidadeDeDiferirPorFeriado < DateTime.Today)
            {
                valorAMais += mensagemMulta.CodigoInstrucao.To<int>() == TipoMultaEnum.Percentual.To<int>() ? (documentoDeCobranca.ValorDocumento * mensagemMulta.Percentual / 100) : mensagemMulta.Valor;
            }

            var mensagemJuros = documentoDeCobranca.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros);
            var vencimentoJurosComPossilidadeDeDiferirPorFeriado = _servicoVencimentoDiaUtil.ObterProximoVencimentoDiaUtil(vencimentoJuros);

            if (mensagemJuros != null && vencimentoJurosComPossilidadeDeDiferirPorFeriado < DateTime.Today)
            {
                //EFETUA O CALCULO CONTANDO COM 30 DIAS NO MÊS
                var diaASerConsideradoNoCalculo = vencimentoJuros;
                // With a one-day grace, interest counts from the due date itself. Example: due on
                // the 10th, today the 20th: 10 days; 3% monthly on 1000 gives (3/30)/100*1000*10 =
                // 10, plus a 2% fine of 20, so ValorCobrado = 1030.
                if (contrato.AplicarJurosAposDiaDoVencimento == 1) diaASerConsideradoNoCalculo = vencimentoJuros.AddDays(-1);
                var diasPassados = (DateTime.Today - diaASerConsideradoNoCalculo).TotalDays.To<int>();
                var diasNoMes = 30;
                // Percentual interest is a monthly percent spread over 30 days. An amount is split
                // over 30 days only when the contract uses a monthly rate, and otherwise is
                // charged per day.
                var valorJurosEmPercentual = mensagemJuros.CodigoInstrucao.To<int>() == TipoJurosPorAtrasoEnum.Percentual.To<int>()
                    ? ((mensagemJuros.Percentual / diasNoMes) / 100) * documentoDeCobranca.ValorDocumento * diasPassados
                    : contrato.UsarTaxaJurosMensal ? (mensagemJuros.Valor / diasNoMes) * diasPassados : mensagemJuros.Valor * diasPassados;
                valorAMais += valorJurosEmPercentual;

            }
            if (valorAMais > 0)
            {
                documentoDeCobranca.ValorMoraMulta = valorAMais;
                documentoDeCobranca.ValorCobrado = (documentoDeCobranca.ValorDocumento + documentoDeCobranca.ValorMoraMulta);
            }
            // The due date moves to today even when no charge was added, as long as the early
            // returns above were passed.
            documentoDeCobranca.DataVencimento = DateTime.Today;
        }

        /// <summary>
        /// Used only when called by the e-mail sending service (otherwise it returns true): checks
        /// the partner's fiscal data, then the payment address. A failure is logged, the boleto is
        /// marked as an e-mail error, and false is returned.
        /// </summary>
        private bool ValidaDadosFiscaisOuEnderecosParaEnviarEmail(Parceiro parceiroCompleto, BoletoDeCobranca boletoDeCobranca)
        {
            if (!ChamadoPeloServicoDeEnvioDeEmail) return true;
            var dadosFiscais = parceiroCompleto.DadosFiscais;
            try
            {
                ValidarDadosFiscaisParceiro(dadosFiscais, parceiroCompleto);
            }
            catch (Exception e)
            {
                LogDeErroServico?.Invoke($"Erro: O Parceiro de Negócio [{parceiroCompleto.Codigo} - {parceiroCompleto.RazaoSocial}] está sem dados fiscais!", e);
                _todosOsBoletosDeCobranca.AtualizarBoletoComoErroNoEnvioDoEmail(new List<int>() { boletoDeCobranca.Codigo });
                return false;
            }

            // Reached only if the fiscal data passed, so at most one error is logged and marked
            // per boleto.
            try
            {
                ValidarEnderecoDePagamentoDoParceiro(parceiroCompleto.EnderecoPadraoPagamento, parceiroCompleto);
            }
            catch (Exception e)
            {
                LogDeErroServico?.Invoke($"Erro: O Parceiro de Negócio [{parceiroCompleto.Codigo} - {parceiroCompleto.RazaoSocial}] está sem endereço de cobrança!", e);
                _todosOsBoletosDeCobranca.AtualizarBoletoComoErroNoEnvioDoEmail(new List<int>() { boletoDeCobranca.Codigo });
                return false;
            }
            return true;

        }

        /// <summary>
        /// Sets the contract's client-in-bank identifiers, only for remessa runs whose upper-cased
        /// remessa layout contains SufixoLayoutDebito, and never during recalculation.
        /// </summary>
        private void PreencherIdentificacaoClienteNoBancoDoContrato(ContratoBancario contrato, List<BoletoDeCobranca> boletosDeCobranca)
        {
            if (EhRecalculo) return;
            // The flag chooses the source: identifiers read from document user fields, or the ones
            // stored for the contract code.
            if (!EhRemessa || !contrato.LayoutDeRemessa.ToUpper().Contains(SufixoLayoutDebito)) return;

            if (contrato.BuscarIdentificacaoClienteNoBancoNoDocumento)
            {
                PreencherIdentificacaoClienteNoBancoDoDocumento(contrato, boletosDeCobranca);
                return;
            }

            contrato.IdentificacoesClienteNoBanco = _todosOsContratoBancarioIdentificacaoClienteNoBanco.ObterTodosPor(contrato.Codigo);
        }

        /// <summary>
        /// Builds one client-in-bank identifier per matching boleto from the two user fields of its
        /// source documents, and replaces contrato.IdentificacoesClienteNoBanco with the result.
        /// </summary>
        private void PreencherIdentificacaoClienteNoBancoDoDocumento(ContratoBancario contrato, List<BoletoDeCobranca> boletosDeCobranca)
        {
            // Manual journal entries are left out. Ungrouped boletos give their own document id
            // and type, with duplicates merged by the grouping.
            var documentosIds = boletosDeCobranca.Where(x => x.TipoDeDocumentoEnum != TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual && !x.ParcelasAgrupadas)
                .GroupBy(x => new { x.DocumentoId, x.TipoDeDocumento }).Select(d => new IdDoDocumento { DocumentoId = d.Key.DocumentoId, TipoDoDocumento = d.Key.TipoDeDocumento }).ToList();
            var documentoParcelasAgrupadasIdsBoletos = boletosDeCobranca.Where(x => x.TipoDeDocumentoEnum != TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual && x.ParcelasAgrupadas)
                .Select(x => x.Codigo).ToList();

            if (documentoParcelasAgrupadasIdsBoletos.Any())
            {
                // Grouped boletos take their document ids from their parcels, loaded by boleto
                // code.
                var boletoDeCobrancaParcelas = _todosOsBoletoDeCobrancaParcela.ObterPor(documentoParcelasAgrupadasIdsBoletos);

                documentosIds.AddRange(boletoDeCobrancaParcelas.GroupBy(x => new { x.DocumentoId, x.TipoDocumento })
                    .Select(d => new IdDoDocumento { DocumentoId = d.Key.DocumentoId, TipoDoDocumento = d.Key.TipoDocumento }).ToList());

                // Every boleto in the list gets its Parcelas reassigned from the loaded parcels,
                // so an ungrouped boleto ends up with an empty list.
                boletosDeCobranca.ForEach(b =>
                {
                    b.Parcelas = boletoDeCobrancaParcelas.Where(p => p.BoletoId == b.Codigo).ToList();
                });
            }


            // Documents are fetched with both user fields, and only those that carry at least one
            // of them are kept.
            var camposDeUsuarios = new List<string>() { "U_DAClienteEmpresa", "U_DAClienteBanco" };
            var documentosDoSap = _todosOsDocumentosDoSap.ObterComCampoDeUsuario(contrato.EmpresaLocal, documentosIds, camposDeUsuarios.ToArray());

            var documentosDoSapComIds = documentosDoSap.Where(x => x.CamposDeUsuario.Any(c => camposDeUsuarios.Contains(c.Key))).ToList();

            var identificacaoClienteNoBancos = new List<ContratoBancarioIdentificacaoClienteNoBanco>();
            documentosDoSapComIds.ForEach(d =>
            {
                var clienteEmpresa = d.CamposDeUsuario.FirstOrDefault(c => c.Key == "U_DAClienteEmpresa");
                var clienteBanco = d.CamposDeUsuario.FirstOrDefault(c => c.Key == "U_DAClienteBanco");
                // A document missing either value produces no identifier.
                if (clienteEmpresa.Value == null || clienteBanco.Value == null) return;

                // Because && binds tighter than ||, a boleto matches either by its own non-manual
                // document id or by any parcel from that document. A boleto matching several
                // documents gets several identifiers.
                var boletos = boletosDeCobranca.Where(x => x.DocumentoId == d.DocumentoId && x.TipoDeDocumentoEnum != TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual ||
                x.Parcelas.Any(p => p.DocumentoId == d.DocumentoId)).ToList();

                boletos.ForEach(b =>
                {
                    var identificador = new ContratoBancarioIdentificacaoClienteNoBanco
                    {
                        ContratoId = contrato.Codigo,
                        Excluido = false,
                        ParceiroCodigo = d.ParceiroCodigo,
                        ClienteNaEmpresa = clienteEmpresa.Value.ToString(),
                        ClienteNoBanco = clienteBanco.Value.ToString(),
                        NomeDoCliente = d.ParceiroNome,
                        BoletoId = b.Codigo,
                    };
                    identificacaoClienteNoBancos.Add(identificador);
                });
            });

            // The whole list is replaced, so an empty result clears any identifiers loaded
            // earlier.
            contrato.IdentificacoesClienteNoBanco = identificacaoClienteNoBancos;
        }

        /// <summary>
        /// Renders a contract template field for printing. It returns empty when the template is
        /// empty, during recalculation, or outside printing.
        /// </summary>
        private string ObterStringTemplateCampoContrato(string template, EmpresaLocal empresaLocal, BoletoDeCobranca boletoDeCobranca,
            bool ehImpressao = false, List<BoletoDeCobrancaParcela> parcelasBoleto = null)
        {
            var naoRetornar = string.IsNullOrEmpty(template) || EhRecalculo;
            if (naoRetornar || !ehImpressao) return string.Empty;

            // Runs before the field values are collected, and old field names in the template are
            // converted before the values are substituted.
            PreencherObservacaoAberturaEncerramentoSeNecessario(template, empresaLocal, boletoDeCobranca, parcelasBoleto);
            var campos = ObterCamposDoBoletoEValor(boletoDeCobranca, empresaLocal);

            return _todasAsTemplateDeString.ObterTemplateDaString(campos, _todasAsTemplateDeString.ObterConversaoDeTemplateDeCamposAntigos(template));

        }
    }
}
