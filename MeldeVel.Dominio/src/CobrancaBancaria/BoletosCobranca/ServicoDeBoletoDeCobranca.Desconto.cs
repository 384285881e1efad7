/*
 * Builds the early-payment discount instructions on a boleto's collection document, and also fills
 * in its document number, write-off/return instructions, an operation-type field and the payer
 * data. VerificaDescontoAvancado1 picks a discount source from the contract's advanced-discount
 * type, gets a percentage or an amount from one of the Obter helpers, and passes it to Desconto1,
 * which turns it into a message on documentoDeCobranca.Mensagens. Desconto2 does the same for the
 * second slot and also adds custom fields. When the general configuration asks to store the
 * conditional discount on the boleto, a positive stored value is reused instead of being
 * recalculated. During generation (EhGeracao), Desconto1 and Desconto2 write the computed amount
 * back to the boleto, so a later non-generation run finds that stored value.
 */
using System;
using System.Globalization;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.CondicoesDePagamento;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca
{
    public partial class ServicoDeBoletoDeCobranca : IServicoDeBoletoDeCobranca
    {
        /// <summary>
        /// Adds the second discount slot. descontoPorcento is a percentage of ValorDocumento unless
        /// descontoEmValor is true, in which case it is already a currency amount. A zero or
        /// negative input returns before the document or the boleto is touched.
        /// </summary>
        private void Desconto2(BoletoDeCobranca boletoDeCobranca, DocumentoCobranca documentoDeCobranca, decimal descontoPorcento, int diasVencimento, ContratoBancario contrato, bool descontoEmValor = false)
        {
            if (descontoPorcento <= 0M)
                return;

            var descontoPorDiaDeAntecipacao = contrato.DescontoPorDiaDeAntecipacao;

            // The contract's per-day flag selects the instruction code for both the message and
            // the CodigoDesconto2 custom field.
            var instrucao = descontoPorDiaDeAntecipacao ? TipoDescontoGenericoEnum.Desconto3PorDiaDeAntecipacao.To<int>().ToString() : TipoDescontoGenericoEnum.Desconto1ValorFixoAteAData.To<int>().ToString();

            // Example: 5 (percent) on a ValorDocumento of 1000.00 gives 50.000000, rounded to 6
            // places. With descontoEmValor set, 5 is kept as an amount of 5.
            var descontoValor = descontoEmValor ? descontoPorcento : Math.Round((descontoPorcento * boletoDeCobranca.ValorDocumento) / 100M, 6);
            // The limit date is diasVencimento days before the due date. With 0 it is the due date
            // itself, and a negative value moves it past the due date.
            var dataDesconto = boletoDeCobranca.DataVencimento.AddDays(-diasVencimento);

            // Codigo and Ordem 2 keep this message apart from Desconto1's message, which uses 1
            // for both.
            var desconto = new Mensagem
            {
                Codigo = 2,
                Ordem = 2,
                CodigoInstrucao = instrucao,
                DestinoEnum = DestinoMensagenEnum.FichaCompensacao,
                TipoEnum = TipoMensagemEnum.DescontosDeAntecipacao,
                Data = dataDesconto,
                DiasAplicar = diasVencimento,
                Valor = descontoPorDiaDeAntecipacao ? descontoValor / 30 : descontoValor
            };

            // Called after Valor, Data and CodigoInstrucao are set, because the custom fields are
            // copied from them. Descricao is not used by the custom fields.
            AdicionarMeusCampoDesconto2(documentoDeCobranca, desconto);

            desconto.Descricao = FormatarMensagenDeDesconto(dataDesconto, desconto.Valor, descontoPorcento, boletoDeCobranca.ValorDocumento, descontoEmValor, contrato);

            documentoDeCobranca.Mensagens.Add(desconto);

            // Stores descontoValor, the full amount before the per-day division, so a per-day
            // contract still records 50 rather than 1.67.
            if (_configuracaoGeral != null && _configuracaoGeral.GravarValorDoDescontoCondicionalNoBoleto && EhGeracao)
            {
                boletoDeCobranca.Desconto2 = descontoValor;
            }
        }

        /// <summary>
        /// Adds three name/value custom fields: instruction code, amount and limit date. "N2" and
        /// the "/" in "dd/MM/yyyy" follow the current culture, so 1666.5 prints as "1,666.50" or
        /// "1.666,50" depending on the thread culture.
        /// </summary>
        private static void AdicionarMeusCampoDesconto2(DocumentoCobranca documentoDeCobranca, Mensagem mensagem)
        {
            var meusCampoDesconto2 = new MeusCampos
            {
                Nome = "CodigoDesconto2",
                Valor = mensagem.CodigoInstrucao
            };
            documentoDeCobranca.MeusCampos.Add(meusCampoDesconto2);

            var meusCampoDesconto2Valor = new MeusCampos
            {
                Nome = "ValorDesconto2",
                Valor = mensagem.Valor.ToString("N2")
            };
            documentoDeCobranca.MeusCampos.Add(meusCampoDesconto2Valor);

            var meusCampoDesconto2DataLimite = new MeusCampos
            {
                Nome = "DataLimiteDesconto2",
                Valor = mensagem.Data.ToString("dd/MM/yyyy")
            };
            documentoDeCobranca.MeusCampos.Add(meusCampoDesconto2DataLimite);
        }

        /// <summary>
        /// Throws for an enum value not handled here. NaoAplicarPorAntecipacao adds no discount at
        /// all.
        /// </summary>
        private void VerificaDescontoAvancado1(ContratoBancario contrato, BoletoDeCobranca boletoDeCobranca, DocumentoCobranca documentoDeCobranca, EmpresaLocal empresaLocal)
        {
            switch (contrato.DescontoAvancado1Enum)
            {
                case TipoDeDescontoAvancadoEnum.Percentual:
                    // The stored Desconto is reused only outside generation, when the
                    // configuration is present and its flag is on. It is passed as an amount
                    // (true), and the inner break leaves the switch so the contract percentage is
                    // skipped.
                    if (!EhGeracao && _configuracaoGeral != null && _configuracaoGeral.GravarValorDoDescontoCondicionalNoBoleto)
                    {
                        if (boletoDeCobranca.Desconto > 0)
                        {
                            Desconto1(boletoDeCobranca, documentoDeCobranca, boletoDeCobranca.Desconto, contrato.DescontoAvancado1DiasVencimento, contrato, true);
                            break;
                        }
                    }
                    // Fallback in every other case: the contract's fixed percentage, applied to
                    // ValorDocumento inside Desconto1.
                    Desconto1(boletoDeCobranca, documentoDeCobranca, contrato.DescontoAvancado1Percentual, contrato.DescontoAvancado1DiasVencimento, contrato);
                    break;
                case TipoDeDescontoAvancadoEnum.PorCampoDeUsuarioParcela:
                    // The user-field, partner and user-document helpers return currency amounts
                    // that already include the percentage, so these calls pass descontoEmValor as
                    // true.
                    var valor = ObterDescontoPorCampoUsuarioParcela(boletoDeCobranca, contrato.DescontoAvancado1CampoDeUsuario, empresaLocal, "Desconto");
                    Desconto1(boletoDeCobranca, documentoDeCobranca, valor, contrato.DescontoAvancado1DiasVencimento, contrato, true);
                    break;
                case TipoDeDescontoAvancadoEnum.PorParceiro:
                    var percentualParceiro = ObterDescontoPorPercentualNoParceiro(boletoDeCobranca, empresaLocal, "Desconto");
                    Desconto1(boletoDeCobranca, documentoDeCobranca, percentualParceiro, contrato.DescontoAvancado1DiasVencimento, contrato, true);
                    break;
                case TipoDeDescontoAvancadoEnum.PorCondicaoDePagamento:
                    // The payment condition gives a percentage, so this call leaves
                    // descontoEmValor false and Desconto1 applies it to ValorDocumento.
                    var percentualCondicaoDePagamento = ObterDescontoPorPercentualNaCondicaoDePagamento(boletoDeCobranca, empresaLocal);
                    Desconto1(boletoDeCobranca, documentoDeCobranca, percentualCondicaoDePagamento, contrato.DescontoAvancado1DiasVencimento, contrato);
                    break;
                case TipoDeDescontoAvancadoEnum.PorCampoDeUsuarioDocumento:
                    var valorDoDocumento = ObterDescontoPorCampoUsuarioDocumento(boletoDeCobranca, contrato.DescontoAvancado1CampoDeUsuario, empresaLocal, "Desconto");
                    Desconto1(boletoDeCobranca, documentoDeCobranca, valorDoDocumento, contrato.DescontoAvancado1DiasVencimento, contrato, true);
                    break;
                case TipoDeDescontoAvancadoEnum.NaoAplicarPorAntecipacao:
                    break;
                default:
                    throw new Exception("[Desconto por antecipação/ Contrato bancário] Não foi possivel identificar o tipo do desconto.");
            }
        }

        /// <summary>
        /// A payment condition that is not found yields 0, which Desconto1 treats as no discount.
        /// </summary>
        private decimal ObterDescontoPorPercentualNaCondicaoDePagamento(BoletoDeCobranca boletoDeCobranca, EmpresaLocal empresaLocal)
        {
            var condicaoDePagamento = _todasAsSboCondicaoDePagamento.ObterPor(boletoDeCobranca.CondicaoDePagamentoCodigo, empresaLocal.BancoDeDados);

            if (condicaoDePagamento == null)
                return 0M;

            return condicaoDePagamento.PercentualDesconto;
        }

        /// <summary>
        /// Returns a currency amount. The stored-value shortcut runs in both generation and
        /// non-generation modes. campoDesconto picks the boleto slot to read, and an unrecognised
        /// name skips the shortcut.
        /// </summary>
        private decimal ObterDescontoPorCampoUsuarioParcela(BoletoDeCobranca boletoDeCobranca, string campoDeUsuario, EmpresaLocal empresaLocal, string campoDesconto)
        {
            if (_configuracaoGeral != null && _configuracaoGeral.GravarValorDoDescontoCondicionalNoBoleto)
            {
                switch (campoDesconto)
                {
                    case "Desconto":
                        if (boletoDeCobranca.Desconto > 0)
                            return boletoDeCobranca.Desconto;
                        break;
                    case "Desconto2":
                        if (boletoDeCobranca.Desconto2 > 0)
                            return boletoDeCobranca.Desconto2;
                        break;
                    case "Desconto3":
                        if (boletoDeCobranca.Desconto3 > 0)
                            return boletoDeCobranca.Desconto3;
                        break;
                }
            }

            // Standalone boletos have no source document to read user fields from, so they get no
            // discount.
            if (boletoDeCobranca.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.BoletoAvulso)
                return 0;

            // The user field is looked up with a "U_" prefix: for example "Desc" becomes "U_Desc".
            campoDeUsuario = "U_" + campoDeUsuario;

            decimal percentual;
            decimal valor = 0.00M;

            // For manual journal entries the user field holds an amount, not a percentage. It is
            // summed per line with no percentage applied.
            if (boletoDeCobranca.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual)
            {
                if (boletoDeCobranca.ParcelasAgrupadas)
                {
                    // Grouped boletos read every parcel linked to the boleto code. An empty list
                    // yields 0.
                    var parcelas = _todosOsBoletoDeCobrancaParcela.ObterPor(boletoDeCobranca.Codigo);

                    foreach (var parcela in parcelas)
                    {
                        percentual = BuscaValorDoDescontoPorLinhaDoLcm(parcela.DocumentoId, parcela.Parcela, empresaLocal, campoDeUsuario);
                        valor = valor + percentual;
                    }

                    return valor;
                }
                else
                {
                    valor = BuscaValorDoDescontoPorLinhaDoLcm(boletoDeCobranca.DocumentoId, boletoDeCobranca.ParcelaId,
                        empresaLocal, campoDeUsuario);
                    return valor;
                }
            }
            
            if (boletoDeCobranca.ParcelasAgrupadas)
            {
                var parcelas = _todosOsBoletoDeCobrancaParcela.ObterPor(boletoDeCobranca.Codigo);

                foreach (var parcela in parcelas)
                {
                    percentual = BuscaPercentualDescontoPorParcela(parcela.DocumentoId, parcela.Parcela, boletoDeCobranca.TipoDeDocumento, empresaLocal, campoDeUsuario);
                    // Each parcel's own percentage is applied to that parcel's value. Example:
                    // parcels of 300 at 10% and 700 at 5% give 30 + 35 = 65.
                    valor = valor + (parcela.ValorDaParcela * (percentual / 100));
                }

                return valor;
            }


            percentual = BuscaPercentualDescontoPorParcela(boletoDeCobranca.DocumentoId, boletoDeCobranca.ParcelaId, boletoDeCobranca.TipoDeDocumento, empresaLocal, campoDeUsuario);
            // A single parcel uses the boleto's whole ValorDocumento. Example: 1000 at 2.5 gives
            // 25. No rounding is done here.
            valor = boletoDeCobranca.ValorDocumento * (percentual / 100);
            return valor;
        }

        /// <summary>
        /// Same flow as the parcel variant, except in the non-journal branches. There the
        /// percentage is read from the document header and the parcel id is ignored, so grouped
        /// parcels of one document all use the same rate.
        /// </summary>
        private decimal ObterDescontoPorCampoUsuarioDocumento(BoletoDeCobranca boletoDeCobranca, string campoDeUsuario, EmpresaLocal empresaLocal, string campoDesconto)
        {
            if (_configuracaoGeral != null && _configuracaoGeral.GravarValorDoDescontoCondicionalNoBoleto)
            {
                switch (campoDesconto)
                {
                    case "Desconto":
                        if (boletoDeCobranca.Desconto > 0)
                            return boletoDeCobranca.Desconto;
                        break;
                    case "Desconto2":
                        if (boletoDeCobranca.Desconto2 > 0)
                            return boletoDeCobranca.Desconto2;
                        break;
                    case "Desconto3":
                        if (boletoDeCobranca.Desconto3 > 0)
                            return boletoDeCobranca.Desconto3;
                        break;
                }
            }

            if (boletoDeCobranca.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.BoletoAvulso)
                return 0;

            campoDeUsuario = "U_" + campoDeUsuario;

            decimal percentual;
            decimal valor = 0.00M;

            if (boletoDeCobranca.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.LancamentoContabilManual)
            {
                if (boletoDeCobranca.ParcelasAgrupadas)
                {
                    var parcelas = _todosOsBoletoDeCobrancaParcela.ObterPor(boletoDeCobranca.Codigo);

                    foreach (var parcela in parcelas)
                    {
                        percentual = BuscaValorDoDescontoPorLinhaDoLcm(parcela.DocumentoId, parcela.Parcela, empresaLocal, campoDeUsuario);
                        valor = valor + percentual;
                    }

                    return valor;
                }
                else
                {
                    valor = BuscaValorDoDescontoPorLinhaDoLcm(boletoDeCobranca.DocumentoId, boletoDeCobranca.ParcelaId,
                        empresaLocal, campoDeUsuario);
                    return valor;
                }
            }

            if (boletoDeCobranca.ParcelasAgrupadas)
            {
                var parcelas = _todosOsBoletoDeCobrancaParcela.ObterPor(boletoDeCobranca.Codigo);

                foreach (var parcela in parcelas)
                {
                    // The same document-level percentage is applied to each grouped parcel's own
                    // value.
                    percentual = BuscaPercentualDescontoPorDocumento(parcela.DocumentoId, boletoDeCobranca.TipoDeDocumento, empresaLocal, campoDeUsuario);
                    valor = valor + (parcela.ValorDaParcela * (percentual / 100));
                }

                return valor;
            }


            percentual = BuscaPercentualDescontoPorDocumento(boletoDeCobranca.DocumentoId, boletoDeCobranca.TipoDeDocumento, empresaLocal, campoDeUsuario);
            valor = boletoDeCobranca.ValorDocumento * (percentual / 100);
            return valor;
        }

        /// <summary>
        /// Applies the partner's discount percentage to the boleto's value and returns an amount.
        /// The stored-value shortcut comes first, as in the user-field helpers.
        /// </summary>
        private decimal ObterDescontoPorPercentualNoParceiro(BoletoDeCobranca boletoDeCobranca, EmpresaLocal empresaLocal, string campoDesconto)
        {
            if (_configuracaoGeral != null && _configuracaoGeral.GravarValorDoDescontoCondicionalNoBoleto)
            {
                switch (campoDesconto)
                {
                    case "Desconto":
                        if (boletoDeCobranca.Desconto > 0)
                            return boletoDeCobranca.Desconto;
                        break;
                    case "Desconto2":
                        if (boletoDeCobranca.Desconto2 > 0)
                            return boletoDeCobranca.Desconto2;
                        break;
                    case "Desconto3":
                        if (boletoDeCobranca.Desconto3 > 0)
                            return boletoDeCobranca.Desconto3;
                        break;
                }
            }

            decimal percentual;
            decimal valor = 0.00M;

            // The partner is loaded once. A partner that is not found gives a 0 percentage and
            // therefore a 0 amount.
            var parceiro = _todosOsParceiros.ObterPor(boletoDeCobranca.ParceiroCodigo, empresaLocal.BancoDeDados);

            if (boletoDeCobranca.ParcelasAgrupadas)
            {
                var parcelas = _todosOsBoletoDeCobrancaParcela.ObterPor(boletoDeCobranca.Codigo);

                foreach (var parcela in parcelas)
                {
                    percentual = parceiro?.PercentualDeDesconto ?? 0M;
                    // Every grouped parcel uses the same partner rate. Example: parcels of 400 and
                    // 600 at 3% give 12 + 18 = 30.
                    valor = valor + (parcela.ValorDaParcela * (percentual / 100));
                }

                return valor;
            }

            percentual = parceiro?.PercentualDeDesconto ?? 0M;
            valor = boletoDeCobranca.ValorDocumento * (percentual / 100);
            return valor;
        }

        /// <summary>
        /// Reads the user field on the matching journal-entry line. A missing line, a missing value
        /// or an empty value gives 0. Otherwise the value goes through Convert.ToDecimal, which
        /// parses strings with the current culture and throws on text that is not numeric.
        /// </summary>
        private decimal BuscaValorDoDescontoPorLinhaDoLcm(int documentoId, int parcelaId, EmpresaLocal empresaLocal, string campoDeUsuario)
        {
            var linha = _todosOsLancamentoContabilLinhaDoSap.ObterComCampoDeUsuario(empresaLocal, documentoId, parcelaId, campoDeUsuario);
            var valor = linha?.CamposDeUsuario[campoDeUsuario];

            return string.IsNullOrEmpty(valor?.ToString()) ? 0.00M : Convert.ToDecimal(valor);
        }

        /// <summary>
        /// Same read-and-convert rule as the journal-line lookup, but the value comes from the
        /// parcel identified by document id, document type and parcel id.
        /// </summary>
        private decimal BuscaPercentualDescontoPorParcela(int parcelaDocumentoId, int parcelaId, int tipoDeDocumento, EmpresaLocal empresaLocal, string campoDeUsuario)
        {
            var idDoDocumento = new IdDoDocumento
            {
                DocumentoId = parcelaDocumentoId,
                TipoDoDocumento = tipoDeDocumento
            };

            var parcela = _todasAsParcelasDosDocumentosDoSap.ObterComCampoDeUsuario(empresaLocal, idDoDocumento, parcelaId, campoDeUsuario);
            var valor = parcela?.CamposDeUsuario[campoDeUsuario];

            return string.IsNullOrEmpty(valor?.ToString()) ? 0.00M : Convert.ToDecimal(valor);
        }

        /// <summary>
        /// Same read-and-convert rule, applied to the document header identified by id and type,
        /// with no parcel involved.
        /// </summary>
        private decimal BuscaPercentualDescontoPorDocumento(int documentoId, int tipoDeDocumento, EmpresaLocal empresaLocal, string campoDeUsuario)
        {
            var idDoDocumento = new IdDoDocumento
            {
                DocumentoId = documentoId,
                TipoDoDocumento = tipoDeDocumento
            };

            var documento = _todosOsDocumentosDoSap.ObterComCampoDeUsuario(empresaLocal, idDoDocumento, campoDeUsuario);
            var valor = documento?.CamposDeUsuario[campoDeUsuario];

            return string.IsNullOrEmpty(valor?.ToString()) ? 0.00M : Convert.ToDecimal(valor);
        }

        /// <summary>
        /// Adds the first discount slot. The instruction code here is the fixed-value-until-date
        /// type whatever the contract's per-day flag says, and the amount is never divided by 30.
        /// </summary>
        private void Desconto1(BoletoDeCobranca boletoDeCobranca, DocumentoCobranca documentoDeCobranca, decimal descontoPorcento, int diasVencimento, ContratoBancario contrato, bool descontoEmValor = false)
        {
            if (descontoPorcento <= 0M) 
                return;

            var dataDesconto = boletoDeCobranca.DataVencimento.AddDays(-diasVencimento);

            var desconto = new Mensagem
            {
                Codigo = 1,
                Ordem = 1,
                CodigoInstrucao = TipoDescontoGenericoEnum.Desconto1ValorFixoAteAData.To<int>().ToString(),
                DestinoEnum = DestinoMensagenEnum.FichaCompensacao,
                TipoEnum = TipoMensagemEnum.DescontosDeAntecipacao,
                Data = dataDesconto,
                DiasAplicar = diasVencimento,
                Valor = descontoEmValor ? descontoPorcento : Math.Round((descontoPorcento * boletoDeCobranca.ValorDocumento) / 100M, 6)
            };

            desconto.Descricao = FormatarMensagenDeDesconto(dataDesconto, desconto.Valor, descontoPorcento, boletoDeCobranca.ValorDocumento, descontoEmValor, contrato);
            documentoDeCobranca.Mensagens.Add(desconto);

            if (_configuracaoGeral != null && _configuracaoGeral.GravarValorDoDescontoCondicionalNoBoleto && EhGeracao)
            {
                // Only during generation is the amount written to Desconto. The Percentual case in
                // VerificaDescontoAvancado1 and the user-field and partner helpers later read it
                // back when it is positive.
                boletoDeCobranca.Desconto = desconto.Valor;
            }
        }

        /// <summary>
        /// Builds the slip's discount text in one of three ways. Percentage wording is used only
        /// when the contract shows percentages, the percentage is positive and the contract is not
        /// per-day. Otherwise a per-day or until-date wording is used, and either one is empty when
        /// the amount is zero.
        /// </summary>
        private string FormatarMensagenDeDesconto(DateTime dataDesconto, decimal valorDesconto, decimal percetualDesconto, decimal valorDocumento, bool descontoEmValor, ContratoBancario contrato)
        {
            string resultado;

            if (contrato.ExibirPercentualDeJurosEMultaNoBoleto && percetualDesconto > 0 && !contrato.DescontoPorDiaDeAntecipacao)
            {
                // For amount inputs the percentage is derived back from the amount. Example: 65 on
                // 1000 gives 6.5, which prints as "6.500000", while a whole value such as 5 prints
                // as "5".
                var valorPercentual = descontoEmValor ? (valorDesconto / valorDocumento) * 100 : percetualDesconto;
                var valorFormatado = valorPercentual % 1 != 0 ? $"{valorPercentual:n6}" : $"{valorPercentual.To<int>()}";
            
                return $"Conceder desconto de {valorFormatado}%  no valor de R$ {valorDesconto:n2} até o dia {dataDesconto:dd/MM/yyyy}";
            }

            resultado = contrato.DescontoPorDiaDeAntecipacao
                ? valorDesconto > 0M ? $"Desconto de R$ {valorDesconto:n2} por dia de antecipação" : string.Empty
                : valorDesconto > 0M ? $"Até o dia {dataDesconto:dd/MM/yyyy} aplicar desconto de R$ {valorDesconto:n2}" : string.Empty;

            return resultado;
        }

        /// <summary>
        /// Grouped boletos, and contracts set to use the boleto number, get the boleto code in
        /// invariant format. Every other case goes through the contract's document-number rules.
        /// </summary>
        private string ChecaBoletosAgrupadosUsuarioDoNumeroDeDocumento(ContratoBancario contrato, BoletoDeCobranca boletoDeCobranca, EmpresaLocal empresaLocal)
        {
            if (boletoDeCobranca.ParcelasAgrupadas || contrato.OrigemNrDocumentoEnum == OrigemNrDocumentoEnum.UsarNumeroDoBoleto)
                return boletoDeCobranca.Codigo.ToString(CultureInfo.InvariantCulture);

            return ObterNumeroDoDocumento(empresaLocal, contrato, boletoDeCobranca);
        }

        /// <summary>
        /// Rules are checked in order. First the service invoice number, when configured and
        /// present, followed by the parcel when ParcelaId is positive: "123 2" or just "123". Next,
        /// outside the customized process: advance payments as "DocumentoId ParcelaId", standalone
        /// boletos as "Codigo ParcelaId", and everything else as "SerialDaNf ParcelaId".
        /// </summary>
        private string ObterNumeroDoDocumento(EmpresaLocal empresaLocal, ContratoBancario contrato, BoletoDeCobranca boletoDeCobranca)
        {
            var usarProcessoCustomizado = contrato.OrigemNrDocumentoEnum == OrigemNrDocumentoEnum.UsarProcessoCustomizado;

            // Under UsarNumeroNfse with an empty number, the method falls through to the
            // type-based formats below, because usarProcessoCustomizado is false then.
            if (contrato.OrigemNrDocumentoEnum == OrigemNrDocumentoEnum.UsarNumeroNfse && !string.IsNullOrEmpty(boletoDeCobranca.NumeroNfse))
            {
                return boletoDeCobranca.ParcelaId > 0
                    ? $"{boletoDeCobranca.NumeroNfse} {boletoDeCobranca.ParcelaId}"
                    : boletoDeCobranca.NumeroNfse;
            }

            if (boletoDeCobranca.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.AdiantamentoDeCliente && !usarProcessoCustomizado)
                return $"{boletoDeCobranca.DocumentoId} {boletoDeCobranca.ParcelaId}";

            if (boletoDeCobranca.TipoDeDocumentoEnum == TipoDeDocumentoDeBoletoEnum.BoletoAvulso && !usarProcessoCustomizado)
                return $"{boletoDeCobranca.Codigo} {boletoDeCobranca.ParcelaId}";

            if (!usarProcessoCustomizado)
                return $"{boletoDeCobranca.SerialDaNf} {boletoDeCobranca.ParcelaId}";

            // Only the customized process reaches the seven-argument overload.
            return ObterNumeroDoDocumento(empresaLocal, contrato, boletoDeCobranca.SerialDaNf, boletoDeCobranca.TipoDeDocumento, boletoDeCobranca.DocumentoId, boletoDeCobranca.ParcelaId, boletoDeCobranca.NumeroNfse);
        }

        /// <summary>
        /// The contract's write-off/return code is copied unless it is NaoInformado. The day count
        /// and the instructions are filled only for BaixarDevolver.
        /// </summary>
        private void AtribuirCodigoParaBaixaDevolucao(ContratoBancario contrato, DocumentoCobranca documentoDeCobranca, IContaCorrenteCobranca contaCorrente)
        {
            if (contrato.CodigoDeBaixaERetornoEnum != CodigoDeBaixaNoRetornoEnum.NaoInformado)
                documentoDeCobranca.CodigoBaixaDevolucao = contrato.CodigoDeBaixaERetorno;

            if (contrato.CodigoDeBaixaERetornoEnum != CodigoDeBaixaNoRetornoEnum.BaixarDevolver)
                return;

            documentoDeCobranca.DiasParaBaixaDevolucao = contrato.DiasParaBaixaOuDevolucao;

            // For the bank matched by this check, the day count goes into ValorInstrucao1 and
            // instruction 3 is left untouched. Every other bank gets the code in Instrucao3 and
            // the days in ValorInstrucao3.
            if (_servicoDeContratoBancario.EhSantander(contaCorrente.Banco))
            {
                documentoDeCobranca.ValorInstrucao1 = contrato.DiasParaBaixaOuDevolucao;
                return;
            }

            documentoDeCobranca.Instrucao3 = contrato.CodigoDeBaixaERetorno.ToString();
            documentoDeCobranca.ValorInstrucao3 = contrato.DiasParaBaixaOuDevolucao;
        }

        private void AtribuirTipoDeOperacaoParaBancoDoNordeste(IContaCorrenteCobranca contaCorrente, DocumentoCobranca documentoCobranca)
        {
            // Adds the TipoOperacao custom field only when the bank check passes and the wallet
            // code is exactly "4". The comparison is ordinal and case-sensitive.
            if (!_servicoDeContratoBancario.EhBancoDoNordeste(contaCorrente.Banco) || !contaCorrente.Carteira.Codigo.Equals("4"))
                return;

            var meusCampoTipoOperacao = new MeusCampos
            {
                Nome = "TipoOperacao",
                Valor = "21"
            };
            documentoCobranca.MeusCampos.Add(meusCampoTipoOperacao);
        }

        /// <summary>
        /// Builds the payer from the partner's tax data and default payment address, then adds an
        /// external credential id when one is found for the contract's API version and company.
        /// </summary>
        private void PreencherDadosDoSacado(ContratoBancario contrato, bool ehRemessa, Parceiro parceiro, DocumentoCobranca documentoDeCobranca)
        {
            var dadosFiscais = parceiro.DadosFiscais;
            var endereco = parceiro.EnderecoPadraoPagamento;
            var credenciamento = _todosOsCredenciamentoExterno.ObterPorParceiroItemExterno(parceiro.Codigo, contrato.VersaoApi, contrato.EmpresaId);

            var sacado = ObterEntidadeParaParceiro(contrato, ehRemessa, parceiro, dadosFiscais, endereco);

            if (credenciamento != null)
                sacado.IdCredenciamento = credenciamento.IdExterno;

            AtribuirEnderecoDeEmailParaSacado(contrato, parceiro, documentoDeCobranca, sacado);
            // Sacado is assigned before the early return below, so every call sets it whether or
            // not a guarantor follows.
            documentoDeCobranca.Sacado = sacado;

            // A separate guarantor is built only when the configuration option is on and the
            // partner has a linked partner. That linked partner becomes SacadorAvalista, built the
            // same way as the payer.
            if (!_configuracaoGeral.UsarConsolidadorDocumentoComoPagadorBoleto || parceiro.ParceiroVinculado == null)
                return;

            var parceiroVinculado = parceiro.ParceiroVinculado;
            var dadosFiscaisDoVinculado = parceiroVinculado?.DadosFiscais;
            endereco = parceiroVinculado?.EnderecoPadraoPagamento;

            var sacadorAvalista = ObterEntidadeParaParceiro(contrato, ehRemessa, parceiroVinculado, dadosFiscaisDoVinculado, endereco);
            documentoDeCobranca.SacadorAvalista = sacadorAvalista;

            // The linked partner's email is copied only when it is not blank after trimming.
            // Otherwise the guarantor keeps whatever ObterEntidadeParaParceiro set.
            if (string.IsNullOrEmpty(parceiroVinculado?.Email?.Trim()))
                return;

            sacadorAvalista.EnderecoDeEmail = parceiroVinculado.Email;
        }
    }
}
