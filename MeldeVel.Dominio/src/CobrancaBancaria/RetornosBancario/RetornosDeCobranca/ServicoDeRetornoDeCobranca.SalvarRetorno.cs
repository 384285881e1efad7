/*
 * Builds and persists bank collection return data. ObterNovaOcorrencia turns one parsed
 * OcorrenciaCobranca into a RetornoCobrancaOcorrencia: it copies the values, parses the dates in
 * pt-BR format, applies mappings from bank fields to properties, filters the reason codes, and
 * applies rules for specific banks and for discounted duplicates. SalvarRetorno then writes a
 * RetornoCobranca inside one transaction: first the return, then its occurrences, then their
 * reasons and credit allocations, which are linked by the codes of the occurrences as read back
 * after insertion. PreencherCentroDeCustoPeloContrato copies the contract's profit centers onto
 * the return when cost centers are enabled.
 */
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.Bancos;
using MeldeVel.Dominio.Sbo.CentrosDeCusto;
using MeldeVel.Dominio.CobrancaBancaria.BancoCamposDaOcorrencia;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ModalidadesDoBanco;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
namespace MeldeVel.Dominio.CobrancaBancaria.RetornosBancario.RetornosDeCobranca
{
    public partial class ServicoDeRetornoDeCobranca : IServicoDeRetornoDeCobranca
    {
        /// <summary>
        /// Copies each of the five profit centers separately. A value is copied only when the
        /// contract enables cost centers, the dimension whose Codigo equals the matching DimensaoId
        /// exists and is active, and the contract's value is not blank. Otherwise the return's
        /// field keeps what it had.
        /// </summary>
        private void PreencherCentroDeCustoPeloContrato(RetornoCobranca retornoCobranca, ContratoBancario contratoBancario)
        {
            if (!contratoBancario.HabilitaCentroDeCusto) return;

            // All dimensions of the contract's company are fetched once and then searched in
            // memory for each of the five configured ids.
            var todasDimensoes = _servicoDeSboCentroDeCusto.ObterTodasDimensaoPor(contratoBancario.EmpresaLocal);

            var dimensao1 = todasDimensoes.FirstOrDefault(d => d.Codigo == _servicoDeSboCentroDeCusto.DimensaoId1);
            var dimensao2 = todasDimensoes.FirstOrDefault(d => d.Codigo == _servicoDeSboCentroDeCusto.DimensaoId2);
            var dimensao3 = todasDimensoes.FirstOrDefault(d => d.Codigo == _servicoDeSboCentroDeCusto.DimensaoId3);
            var dimensao4 = todasDimensoes.FirstOrDefault(d => d.Codigo == _servicoDeSboCentroDeCusto.DimensaoId4);
            var dimensao5 = todasDimensoes.FirstOrDefault(d => d.Codigo == _servicoDeSboCentroDeCusto.DimensaoId5);

            if (dimensao1 != null && dimensao1.EhAtivo && !string.IsNullOrWhiteSpace(contratoBancario.CentroDeLucro))
                retornoCobranca.CentroDeLucro = contratoBancario.CentroDeLucro;

            if (dimensao2 != null && dimensao2.EhAtivo && !string.IsNullOrWhiteSpace(contratoBancario.CentroDeLucro2))
                retornoCobranca.CentroDeLucro2 = contratoBancario.CentroDeLucro2;

            if (dimensao3 != null && dimensao3.EhAtivo && !string.IsNullOrWhiteSpace(contratoBancario.CentroDeLucro3))
                retornoCobranca.CentroDeLucro3 = contratoBancario.CentroDeLucro3;

            if (dimensao4 != null && dimensao4.EhAtivo && !string.IsNullOrWhiteSpace(contratoBancario.CentroDeLucro4))
                retornoCobranca.CentroDeLucro4 = contratoBancario.CentroDeLucro4;

            if (dimensao5 != null && dimensao5.EhAtivo && !string.IsNullOrWhiteSpace(contratoBancario.CentroDeLucro5))
                retornoCobranca.CentroDeLucro5 = contratoBancario.CentroDeLucro5;
        }

        /// <summary>
        /// The order is required: the return must be inserted first to get its id, and the
        /// occurrences must exist before their reasons and allocations can point to them. Complete
        /// is reached only after all four inserts, so an exception in any of them skips it.
        /// </summary>
        private void SalvarRetorno(RetornoCobranca retornoCobranca)
        {
            using (var controleDaTransacao = _controleDeTransacao.Crie())
            {
                var retornoId = _todosOsRetornoCobranca.Incluir(retornoCobranca);

                // Each occurrence gets the new return id as its foreign key before the batch
                // insert.
                retornoCobranca.Ocorrencias.ForEach(o => o.RetornoId = retornoId);

                _todosOsRetornoCobrancaOcorrencia.Incluir(retornoCobranca.Ocorrencias);

                // The occurrences are read back for this return because the in-memory objects
                // carry no Codigo. The reloaded list supplies the Codigo that reasons and
                // allocations store as their foreign key.
                var ocorrencias = ObterOcorrencias(retornoId, false);
                var motivosOcorrencias = new List<RetornoCobrancaOcorrenciaMotivo>();

                foreach (var ocorrencia in retornoCobranca.Ocorrencias)
                {
                    if (!ocorrencia.Motivos.Any())
                        continue;

                    // A reloaded row is matched on control number, NossoNumero and occurrence code
                    // with leading zeros ignored, so "06" matches "6". If several rows match, the
                    // first one wins.
                    var ocorrenciaDoBanco = ocorrencias.FirstOrDefault(o => o.NumeroControle == ocorrencia.NumeroControle &&
                                                                     o.NossoNumero == ocorrencia.NossoNumero &&
                                                                     o.OcorrenciaCodigo.TrimStart('0') == ocorrencia.OcorrenciaCodigo.TrimStart('0'));

                    // Reasons of an occurrence with no matching saved row are dropped and never
                    // inserted.
                    if (ocorrenciaDoBanco == null) 
                        continue;

                    ocorrencia.Motivos.ForEach(m => m.OcorrenciaId = ocorrenciaDoBanco.Codigo);

                    motivosOcorrencias.AddRange(ocorrencia.Motivos);
                }

                var rateios = new List<RetornoCobrancaOcorrenciaRateioCredito>();

                foreach (var ocorrencia in retornoCobranca.Ocorrencias)
                {
                    if (!ocorrencia.RateiosCredito.Any()) 
                        continue;

                    // Same matching rule as for reasons. Credit allocations use the matched Codigo
                    // through their own OcorrenciaCodigo property.
                    var ocorrenciaDoBanco = ocorrencias.FirstOrDefault(o => o.NumeroControle == ocorrencia.NumeroControle &&
                                                                            o.NossoNumero == ocorrencia.NossoNumero &&
                                                                            o.OcorrenciaCodigo.TrimStart('0') == ocorrencia.OcorrenciaCodigo.TrimStart('0'));

                    // Allocations with no matching saved row are dropped, just like unmatched
                    // reasons.
                    if (ocorrenciaDoBanco == null)
                        continue;

                    ocorrencia.RateiosCredito.ForEach(m => m.OcorrenciaCodigo = ocorrenciaDoBanco.Codigo);

                    rateios.AddRange(ocorrencia.RateiosCredito);
                }

                // Both lists can be empty when no occurrence had reasons or allocations, or when
                // none matched.
                _todosOsRetornoCobrancaOcorrenciaMotivo.Incluir(motivosOcorrencias);
                _todosOsRetornoCobrancaOcorrenciaRateioCredito.Incluir(rateios);

                controleDaTransacao.Complete();
            }
        }

        /// <summary>
        /// The result depends on step order. Plain values are copied first, then the bank field
        /// mappings may overwrite properties by name. Payment, modality, reason and discount rules
        /// run after that on the merged values. The method may return early from either discount
        /// branch.
        /// </summary>
        private RetornoCobrancaOcorrencia ObterNovaOcorrencia(OcorrenciaCobranca ocorrencia, ContratoBancario contratoBancario, List<BancoCampoDaOcorrencia> camposDoBanco, IContaCorrenteCobranca conta, List<ModalidadeDoBanco> modalidadesDoBanco, Banco banco)
        {
            // Leading zeros are stripped from the code, so "06" becomes "6" and a null code stays
            // null. Later comparisons with "47", "2" and the configured constants rely on this
            // trimmed form.
            var novaOcorrencia = new RetornoCobrancaOcorrencia
            {
                OcorrenciaCodigo = ocorrencia.OcorrenciaCodigo?.TrimStart('0'),
                NossoNumeroCorrespondente = ocorrencia.NossoNumeroCorrespondente,
                CancelarAbatimento = ocorrencia.CancelarAbatimento,
                NaoAtualizarDadosCobranca = ocorrencia.NaoAtualizarDadosCobranca
            };

            PrencherRateiosCredito(ocorrencia, novaOcorrencia);

            DateTime dataOcorrencia;
            var cultura = new CultureInfo("pt-BR");

            //Quando dataOcorrencia não pode ser convertida
            //Verificado que o valor deve ser vazio em caso de dataCredito e dataOcorrencia serem inválidas
            var dataOcorrenciaInvalida = !DateTime.TryParse(ocorrencia.DataOcorrencia, cultura, DateTimeStyles.None, out dataOcorrencia)
                                        && !DateTime.TryParse(ocorrencia.DataCredito, cultura, DateTimeStyles.None, out _);
            // The current time is used only when neither date parses. If only DataOcorrencia fails
            // while DataCredito parses, the out value from the failed parse is kept, which is
            // default(DateTime).
            novaOcorrencia.DataOcorrencia = dataOcorrenciaInvalida ? DateTime.Now : dataOcorrencia;

            var dataVencimentoTitulo = new DateTime();
            var existeDataVencimentoTitulo = DateTime.TryParse(ocorrencia.DataVencimentoTitulo
                                                                    , cultura, DateTimeStyles.None, out dataVencimentoTitulo);

            // If the due date does not parse, the property is left as it was.
            if (existeDataVencimentoTitulo)
                novaOcorrencia.DataVencimentoTitulo = dataVencimentoTitulo;

            novaOcorrencia.UsarDataCreditoParaBaixa = contratoBancario.TipoDataBaixaRetornoEnum == TipoDataBaixaRetornoEnum.DataDoCredito;

            novaOcorrencia.Pago = ocorrencia.Pagamento;
            novaOcorrencia.Processado = false;
            novaOcorrencia.Banco = ocorrencia.Banco;
            novaOcorrencia.Agencia = ocorrencia.Agencia;
            novaOcorrencia.ContaBancaria = ocorrencia.ContaBancaria;
            novaOcorrencia.NossoNumero = ocorrencia.NossoNumero;
            novaOcorrencia.NumeroControle = ocorrencia.NumeroControle;
            novaOcorrencia.Documento = ocorrencia.NumeroDocumento;
            novaOcorrencia.Desconto = ocorrencia.ValorDesconto;
            novaOcorrencia.ValorAbatimento = ocorrencia.ValorAbatimento;

            AtualizarValorDoCredito(ocorrencia, novaOcorrencia);

            novaOcorrencia.Juros = ocorrencia.ValorJurosPago;
            novaOcorrencia.Multa = ocorrencia.ValorMultaPaga;
            novaOcorrencia.TaxaBancaria = ocorrencia.ValorTaxaCobranca;
            novaOcorrencia.ValorPago = ocorrencia.ValorPago;
            novaOcorrencia.OutrasTaxas = ocorrencia.ValorOutrosAcrescimos;
            novaOcorrencia.IofDoDesconto = ocorrencia.ValorIof;
            novaOcorrencia.JurosDoDesconto = ocorrencia.JurosDoDesconto;
            novaOcorrencia.QrCodePix = ocorrencia.QrCodePix;
            novaOcorrencia.LinkUrlPix = ocorrencia.LinkUrlPix;
            novaOcorrencia.TxIdPix = ocorrencia.TxIdPix;

            // When other charges equal the fine, they are treated as the same amount and other
            // charges are zeroed. Example: OutrasTaxas 3.50 and Multa 3.50 gives OutrasTaxas 0.
            novaOcorrencia.OutrasTaxas = novaOcorrencia.OutrasTaxas != novaOcorrencia.Multa ? novaOcorrencia.OutrasTaxas : decimal.Zero;

            // A parsed modality id of zero or less never overwrites the property's existing value.
            if (ocorrencia.ModalidadeId > 0)
            {
                novaOcorrencia.ModalidadeId = ocorrencia.ModalidadeId;
            }

            // Computed once, since it depends only on the account's bank and the contract, not on
            // each data item.
            var correspondenteSicrediBradesco = _servicoDeContratoBancario.EhSifraCorrespondenteBradesco(conta.BancoNumero, contratoBancario);

            foreach (var dadoOcorrencia in ocorrencia.DadosOcorrencia)
            {
                DefinirRetornoDoBancoCifra(correspondenteSicrediBradesco, dadoOcorrencia, novaOcorrencia);

                // For Itau, an occurrence with the write-off code is marked paid when the
                // liquidation code is "CC" and the contract opts to treat check-paid write-offs as
                // paid.
                if (dadoOcorrencia.Nome == "CÓD. DE LIQUIDAÇÃO" && dadoOcorrencia.ValorTexto == "CC" && novaOcorrencia.OcorrenciaCodigo == CodigoOcorrenciaBaixaItau && contratoBancario.ConsiderarComoPagoDocumentoBaixaPagoComCheque && _servicoDeContratoBancario.EhBancoItau(conta.BancoNumero))
                    novaOcorrencia.Pago = true;


                // Data items whose name has no configured field mapping, or whose target property
                // does not exist on the occurrence, are skipped.
                var campoDoBanco = camposDoBanco.FirstOrDefault(p => p.CampoDoBanco == dadoOcorrencia.Nome);

                if (campoDoBanco == null)
                    continue;

                var propriedade = novaOcorrencia.GetType().GetProperty(campoDoBanco.CampoDaOcorrencia);

                if (propriedade == null)
                    continue;

                // A negative numeric value marks a text field, so the text is assigned. Otherwise
                // the decimal is assigned. The configured property must accept the type that gets
                // chosen.
                if (dadoOcorrencia.ValorNumerico < decimal.Zero)
                    propriedade.SetValue(novaOcorrencia, dadoOcorrencia.ValorTexto);
                else
                    propriedade.SetValue(novaOcorrencia, dadoOcorrencia.ValorNumerico);
            }

            // The credit date is resolved after the mapping loop because Pago may have been set by
            // the Itau rule or by a mapped field.
            if (novaOcorrencia.Pago)
            {
                novaOcorrencia.DataCredito = ObterDataDeCredito(ocorrencia);
            }

            // TipoDeCobranca comes from the parsed values, usually through the field mappings, and
            // is matched as an integer against the bank's modalities. With no match,
            // ModalidadeEnum is left unchanged.
            var modalidadeDoBanco = modalidadesDoBanco
                .FirstOrDefault(c => c.TipoDeCobranca == novaOcorrencia.TipoDeCobranca.To<int>());

            if (modalidadeDoBanco != null)
                novaOcorrencia.ModalidadeEnum = modalidadeDoBanco.ModalidadeEnum;

            // For Itau, a fine equal to the interest is taken as a repeat of the interest and is
            // zeroed.
            if (_servicoDeContratoBancario.EhBancoItau(conta.BancoNumero) && novaOcorrencia.Multa == novaOcorrencia.Juros)
            {
                novaOcorrencia.Multa = decimal.Zero;
            }

            // Marks Itau CNAB400 occurrences with code "47". The check uses the trimmed code.
            var ocorrenciaCapa398 = _servicoDeContratoBancario.EhCnab400(contratoBancario.LayoutDeRetorno)
                                     && _servicoDeContratoBancario.EhBancoItau(novaOcorrencia.Banco)
                                     && novaOcorrencia.OcorrenciaCodigo == "47";

            //Capa de lote 398 não traz a modalidade do documento, logo manualmente é definida como 'tipo cobrança escritural'
            if (novaOcorrencia.ModalidadeEnum == ModalidadeDeBoletoEnum.TipoCobrancaNaoCadastrado
                && ocorrenciaCapa398)
            {
                novaOcorrencia.ModalidadeEnum = ModalidadeDeBoletoEnum.TipoCobrancaEscritural;
            }


            // Only a non-empty, non-zero previous charge type is looked up. ModalidadeAnterior
            // gets the matching modality's id, or 0 when none matches.
            if (!string.IsNullOrEmpty(novaOcorrencia.TipoDeCobrancaAnterior)
                && novaOcorrencia.TipoDeCobrancaAnterior.To<int>() != Zero)
            {
                novaOcorrencia.ModalidadeAnterior = modalidadesDoBanco
                    .FirstOrDefault(c => c.TipoDeCobranca == novaOcorrencia.TipoDeCobrancaAnterior.To<int>())?.ModalidadeId ?? 0;

                if (novaOcorrencia.ModalidadeAnterior == null)
                    throw new Exception("Não encontrado modalidade anterior com o tipo de cobrança [{0}]."
                                                                .Fmt(novaOcorrencia.TipoDeCobrancaAnterior));
            }

            // ultimoCodigo starts as a blank so the first "00" reason is never mistaken for a
            // repeat.
            var motivos = new List<RetornoCobrancaOcorrenciaMotivo>();
            var ultimoCodigo = " ";
            var primeiro = true;

            var estaNoBancoSantander = _servicoDeContratoBancario.EhSantander(ocorrencia.Banco);

            var configuracoes = _servicoDeRetornoBancoConfiguracao.ObterPor(contratoBancario.BancoId);

            foreach (var motivoOcorrencia in ocorrencia.MotivosOcorrencia)
            {
                // The configuration lookup depends only on the occurrence code, so every reason
                // gets the same config. The reason code then picks the configured description.
                var config = configuracoes.FirstOrDefault(c => c.OcorrenciaCodigo.TrimStart('0') == ocorrencia.OcorrenciaCodigo.TrimStart('0'));
                var motivo = config?.Motivos.FirstOrDefault(c => c.MotivoCodigo == motivoOcorrencia.Codigo);
                // The description is "occurrence name - reason description" when both are
                // configured, the occurrence name alone when only the config exists, and otherwise
                // the parsed reason's own description.
                var descricao = config != null && motivo != null
                                    ? config.OcorrenciaNome?.Trim() + " - " + motivo.MotivoDescricao.Trim() : config?.OcorrenciaNome;

                var retornoCobrancaOcorrenciaMotivo = new RetornoCobrancaOcorrenciaMotivo
                {
                    Motivo = motivoOcorrencia.Codigo,
                    Descricao = descricao ?? motivoOcorrencia.Descricao
                };

                // A "00" reason is kept when it comes first or right after another "00". Otherwise
                // it is dropped. Example: codes 00, 05, 00 keep the first two; codes 00, 00 keep
                // both, and grouping later merges them.
                if (!ultimoCodigo.Equals("00") &&
                    motivoOcorrencia.Codigo.Equals("00") &&
                    !primeiro) continue;

                // For Santander, reasons whose parsed description reports reason 000 as not found
                // are discarded.
                if (estaNoBancoSantander &&
                    motivoOcorrencia.Descricao.Contains("com Motivo 000 não encontrado"))
                {
                    continue;
                }

                motivos.Add(retornoCobrancaOcorrenciaMotivo);

                // The first kept reason's description becomes the occurrence description.
                if (primeiro)
                    novaOcorrencia.OcorrenciaDescricao = retornoCobrancaOcorrenciaMotivo.Descricao;

                primeiro = false;

                if (ultimoCodigo == null || ultimoCodigo != motivoOcorrencia.Codigo)
                    ultimoCodigo = motivoOcorrencia.Codigo;
            }

            // Falls back to the Banco property on the new occurrence, which the field mappings may
            // have filled.
            var codigoDoBanco = ocorrencia.Banco ?? novaOcorrencia.Banco;

            //Itau 399 gera retorno com motivos duplicados
            //entao optei por remover todos eles
            if (_servicoDeContratoBancario.EhBancoItau(codigoDoBanco))
                motivos = motivos.Where(x => !x.Motivo.Equals(0m.ToString("00"))).ToList();
            
            // Groups by reason code so each code appears once, keeping the description of its
            // first occurrence.
            novaOcorrencia.Motivos = motivos
                .GroupBy(c => c.Motivo)
                .Select(c => new RetornoCobrancaOcorrenciaMotivo {Motivo = c.Key, Descricao = c.First().Descricao})
                .ToList();

            var motivosDoBanco = new List<RetornoBancoConfiguracao>();

            // Unregistered boletos skip the bank configuration lookup. Registered ones are looked
            // up as debit-in-account when the upper-cased layout contains the debit suffix, and as
            // escritural otherwise.
            if (novaOcorrencia.ModalidadeEnum != ModalidadeDeBoletoEnum.NaoRegistrada)
            {
                motivosDoBanco = _servicoDeRetornoBancoConfiguracao.ObterPor(banco.Id, novaOcorrencia.OcorrenciaCodigo, contratoBancario.LayoutDeRetorno.ToUpper().Contains(SufixoLayoutDebito) ? ModalidadeDeBoletoEnum.DebitoEmConta : ModalidadeDeBoletoEnum.TipoCobrancaEscritural);
            }

            var configuracoesDoBanco = motivosDoBanco.FirstOrDefault();
            // Looks for an escritural reason configured with the special-operations status inside
            // the first configuration returned.
            var motivoConfiguracao = configuracoesDoBanco?.Motivos?.FirstOrDefault(x => x.ModalidadeEnum == ModalidadeDeBoletoEnum.TipoCobrancaEscritural && x.BoletoStatusEnum == StatusDeBoletoEnum.EmOperacoesEspeciais);

            // Marks Banco do Brasil returns in the CBR643 layout. These are kept out of the
            // special-operations branch and handled by the code-72 rule below.
            var capaALote = contratoBancario.LayoutDeRetorno.Trim().Equals(LayoutCbr643)
                            && _servicoDeContratoBancario.EhBancoDoBrasil(novaOcorrencia.Banco);

            if ((motivoConfiguracao != null || (configuracoesDoBanco != null && configuracoesDoBanco.BoletoStatusEnum == StatusDeBoletoEnum.EmOperacoesEspeciais)) && !capaALote)
            {
                // An occurrence that already has a posting value is returned untouched, so this
                // branch fills the value only once.
                if (novaOcorrencia.ValorDeLancamento != decimal.Zero)
                    return novaOcorrencia;

                // Without a matching boleto there is nothing to take the value from, so the
                // occurrence is returned as built.
                var boleto = ObterBoletoPelaOcorrencia(contratoBancario, novaOcorrencia);

                if(boleto == null)
                    return novaOcorrencia;

                // Except for code "2", the modality is switched from the boleto's: escritural
                // becomes descontada, and any other modality becomes escritural.
                if (!novaOcorrencia.OcorrenciaCodigo.Equals("2"))
                    novaOcorrencia.ModalidadeEnum = boleto.ModalidadeEnum == ModalidadeDeBoletoEnum.TipoCobrancaEscritural ? ModalidadeDeBoletoEnum.TipoCobrancaDescontada : ModalidadeDeBoletoEnum.TipoCobrancaEscritural;
                
                if (ocorrencia.ValoresDescontoDuplicataVemDoLayout)
                {
                    // The posting value is the credit plus the fee, but never less than the amount
                    // paid. Example: credit 95 and fee 5 give 100. With 102 paid the result is
                    // 102; with 98 paid it stays 100.
                    var valorDeLancamento = ocorrencia.ValorCredito + ocorrencia.ValorTaxaCobranca;
                    novaOcorrencia.ValorDeLancamento = valorDeLancamento <= ocorrencia.ValorPago ? ocorrencia.ValorPago : valorDeLancamento;
                }
                else
                {
                    // When the layout gives no values, the boleto's document value is used as the
                    // amount credited, paid and posted. The occurrence date becomes the credit
                    // date.
                    novaOcorrencia.ValorCredito = boleto.ValorDocumento;
                    novaOcorrencia.ValorPago = boleto.ValorDocumento;
                    novaOcorrencia.Pago = true;
                    novaOcorrencia.DataCredito = novaOcorrencia.DataOcorrencia;
                    novaOcorrencia.ValorDeLancamento = boleto.ValorDocumento;
                    // Discount interest falls back to the fine paid when no interest came and a
                    // fine did. The fine is then zeroed so the amount is not counted twice.
                    novaOcorrencia.JurosDoDesconto = ocorrencia.JurosDoDesconto == 0 && ocorrencia.ValorMultaPaga > 0 ? ocorrencia.ValorMultaPaga.To<decimal>() : ocorrencia.JurosDoDesconto;
                    novaOcorrencia.Multa = 0;
                }

                return novaOcorrencia;
            }

            // Sicredi CNAB400 discount occurrence, identified by a specific occurrence code
            // together with a specific reason among the grouped reasons.
            var ocorrenciaSicredi33 = _servicoDeContratoBancario.EhCnab400(contratoBancario.LayoutDeRetorno)
                                                  && _servicoDeContratoBancario.EhBancoSicredi(novaOcorrencia.Banco)
                                                  && novaOcorrencia.OcorrenciaCodigo == NumeroDaOcorrenciaDeDescontoParaBancoSicredi
                                                  && novaOcorrencia.Motivos.Exists(x => x.Motivo == CodigoDoMotivoDeDescontoParaBancoSicredi);


            // Bradesco CNAB400 discount occurrence, identified the same way with its own
            // occurrence and reason codes.
            var ocorrenciaBradesco10 = _servicoDeContratoBancario.EhCnab400(contratoBancario.LayoutDeRetorno)
                                               && _servicoDeContratoBancario.EhBradesco(novaOcorrencia.Banco)
                                               && novaOcorrencia.OcorrenciaCodigo == NumeroDaOcorrenciaDeDescontoParaBancoBradesco
                                               && novaOcorrencia.Motivos.Exists(x => x.Motivo == CodigoDoMotivoDeDescontoParaBancoBradesco);

            // Banco do Brasil CBR643 occurrence with the discount code.
            var ocorrenciaBancoDoBrasil72 = capaALote
                                            && novaOcorrencia.OcorrenciaCodigo == NumeroDaOcorrenciaDeDescontoParaBancoDoBrasil72;

            // Applies only while the modality is still unregistered. The occurrence is set to
            // escritural and gets the same value rules as the special-operations branch.
            if (novaOcorrencia.ModalidadeEnum == ModalidadeDeBoletoEnum.TipoCobrancaNaoCadastrado
                && (ocorrenciaSicredi33 || ocorrenciaBradesco10 || ocorrenciaBancoDoBrasil72))
            {
                var boleto = ObterBoletoPelaOcorrencia(contratoBancario, novaOcorrencia);

                // If no boleto is found, the occurrence is returned without the modality being
                // changed.
                if(boleto == null)
                    return novaOcorrencia;

                novaOcorrencia.ModalidadeEnum = ModalidadeDeBoletoEnum.TipoCobrancaEscritural;

                if (ocorrencia.ValoresDescontoDuplicataVemDoLayout)
                {
                    // Same posting rule as above: credit plus fee, raised to the amount paid when
                    // that is larger.
                    var valorDeLancamento = ocorrencia.ValorCredito + ocorrencia.ValorTaxaCobranca;
                    novaOcorrencia.ValorDeLancamento = valorDeLancamento <= ocorrencia.ValorPago ? ocorrencia.ValorPago : valorDeLancamento;
                }
                else
                {
                    // Without layout values, the boleto's document value is used as the credit,
                    // paid and posting amount, and the occurrence date as the credit date.
                    novaOcorrencia.ValorCredito = boleto.ValorDocumento;
                    novaOcorrencia.ValorPago = boleto.ValorDocumento;
                    novaOcorrencia.Pago = true;
                    novaOcorrencia.DataCredito = novaOcorrencia.DataOcorrencia;
                    novaOcorrencia.ValorDeLancamento = boleto.ValorDocumento;
                    // When interest is zero, a positive fine paid becomes the discount interest,
                    // and the fine is then cleared.
                    novaOcorrencia.JurosDoDesconto = ocorrencia.JurosDoDesconto == 0 && ocorrencia.ValorMultaPaga > 0 ? ocorrencia.ValorMultaPaga.To<decimal>() : ocorrencia.JurosDoDesconto;
                    novaOcorrencia.Multa = 0;
                }

                return novaOcorrencia;
            }

            // Occurrences that match neither discount branch return with the values set so far.
            return novaOcorrencia;
        }
    }
}
